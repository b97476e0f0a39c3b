/*
 * Models the menu buttons of a media source. There are thirteen buttons, and each has a has flag,
 * an on* handler taking a SOLNOTECCommandFunction, and a command method. Every command method
 * takes the host's argument map, passes it with its handler to the inherited press, and returns
 * the result. The class holds no state, so nothing is reported back between presses.
 */
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The menu buttons of a media source.
  /// </summary>
  public class SOLNOTECMediaMenuButton : SOLNOTECCapability {
    #region Attribute

    /// <summary>
    /// One flag for each button, in the same order as the handlers and methods below, and all of
    /// them start true.
    /// </summary>
    public bool hasAudio = true;
    public bool hasColorButtonBlue = true;
    public bool hasColorButtonGreen = true;
    public bool hasColorButtonRed = true;
    public bool hasColorButtonYellow = true;
    public bool hasGuide = true;
    public bool hasLetterButtonA = true;
    public bool hasLetterButtonB = true;
    public bool hasLetterButtonC = true;
    public bool hasLetterButtonD = true;
    public bool hasOnDemand = true;
    public bool hasSubtitle = true;
    public bool hasVideo = true;

    /// <summary>
    /// Each handler takes a SOLNOTECCommandFunction rather than the raw map, so the driver sees
    /// only what press hands it.
    /// </summary>
    public Action<SOLNOTECCommandFunction> onAudio;
    public Action<SOLNOTECCommandFunction> onColorButtonBlue;
    public Action<SOLNOTECCommandFunction> onColorButtonGreen;
    public Action<SOLNOTECCommandFunction> onColorButtonRed;
    public Action<SOLNOTECCommandFunction> onColorButtonYellow;
    public Action<SOLNOTECCommandFunction> onGuide;
    public Action<SOLNOTECCommandFunction> onLetterButtonA;
    public Action<SOLNOTECCommandFunction> onLetterButtonB;
    public Action<SOLNOTECCommandFunction> onLetterButtonC;
    public Action<SOLNOTECCommandFunction> onLetterButtonD;
    public Action<SOLNOTECCommandFunction> onOnDemand;
    public Action<SOLNOTECCommandFunction> onSubtitle;
    public Action<SOLNOTECCommandFunction> onVideo;

    #endregion Attribute

    #region Functions

    /// <summary>
    /// Method names are lower case and match the handler names without the on prefix. A new button
    /// needs a flag, a handler and a method of this shape.
    /// </summary>
    public DriverEntityCommandResult audio(IDictionary<string, DriverEntityValue> input) { return press(onAudio, input); }

    public DriverEntityCommandResult colorButtonBlue(IDictionary<string, DriverEntityValue> input) { return press(onColorButtonBlue, input); }

    public DriverEntityCommandResult colorButtonGreen(IDictionary<string, DriverEntityValue> input) { return press(onColorButtonGreen, input); }

    public DriverEntityCommandResult colorButtonRed(IDictionary<string, DriverEntityValue> input) { return press(onColorButtonRed, input); }

    public DriverEntityCommandResult colorButtonYellow(IDictionary<string, DriverEntityValue> input) { return press(onColorButtonYellow, input); }

    public DriverEntityCommandResult guide(IDictionary<string, DriverEntityValue> input) { return press(onGuide, input); }

    public DriverEntityCommandResult letterButtonA(IDictionary<string, DriverEntityValue> input) { return press(onLetterButtonA, input); }

    public DriverEntityCommandResult letterButtonB(IDictionary<string, DriverEntityValue> input) { return press(onLetterButtonB, input); }

    public DriverEntityCommandResult letterButtonC(IDictionary<string, DriverEntityValue> input) { return press(onLetterButtonC, input); }

    public DriverEntityCommandResult letterButtonD(IDictionary<string, DriverEntityValue> input) { return press(onLetterButtonD, input); }

    /// <summary>
    /// onDemand is the method and onOnDemand is the handler; the doubled prefix keeps the two names
    /// apart.
    /// </summary>
    public DriverEntityCommandResult onDemand(IDictionary<string, DriverEntityValue> input) { return press(onOnDemand, input); }

    public DriverEntityCommandResult subtitle(IDictionary<string, DriverEntityValue> input) { return press(onSubtitle, input); }

    public DriverEntityCommandResult video(IDictionary<string, DriverEntityValue> input) { return press(onVideo, input); }

    #endregion Functions
  }
}
