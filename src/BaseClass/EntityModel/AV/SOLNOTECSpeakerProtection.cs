/*
 * Holds whether speaker protection is on. Off and On pass their handler to the base run, which
 * answers Failure when the handler is unset and otherwise calls it and returns null.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The protection of a speaker, on or off.
  /// </summary>
  public class SOLNOTECSpeakerProtection : SOLNOTECCapability {
    #region Attribute

    public bool hasIsOn = true;
    public bool hasOff = true;
    public bool hasOn = true;

    public bool isOn;

    public Action onOff;
    public Action onOn;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult Off() { return run(onOff); }

    public DriverEntityCommandResult On() { return run(onOn); }

    #endregion Functions
  }
}
