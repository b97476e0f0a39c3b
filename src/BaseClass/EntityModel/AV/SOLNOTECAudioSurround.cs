using Crestron.DeviceDrivers.EntityModel;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// A surround mode chosen from the supported modes.
  /// </summary>
  public class SOLNOTECAudioSurround : SOLNOTECCapability {
    #region Attribute

    public bool hasMode = true;
    public bool hasSetMode = true;

    public List<string> supportedModes;
    public string mode;

    public Action onSetMode;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult SetMode() { return run(onSetMode); }

    /// <summary>
    /// The values that change with its commands, by the names the host shows.
    /// </summary>
    public Dictionary<string, object> ToDictionary() {
      return new Dictionary<string, object> {
        { "mode", mode }
      };
    }

    #endregion Functions
  }
}
