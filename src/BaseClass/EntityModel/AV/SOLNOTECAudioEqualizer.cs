/*
 * Models an equalizer as a list of named presets. supportedPresets holds the choices and preset
 * holds the one in use. RecallPreset passes the requested name, with onRecallPreset, to the
 * inherited run.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// An audio equalizer: its presets and the one in use.
  /// </summary>
  public class SOLNOTECAudioEqualizer : SOLNOTECCapability {
    #region Attribute

    public bool hasPreset = true;
    public bool hasRecallPreset = true;

    public List<string> supportedPresets;
    public string preset;

    public Action<string> onRecallPreset;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult RecallPreset(string value) { return run(onRecallPreset, value); }

    #endregion Functions
  }
}
