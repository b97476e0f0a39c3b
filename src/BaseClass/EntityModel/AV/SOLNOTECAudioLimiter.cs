/*
 * Models an audio limiter. isEnabled and isLimiting are reported state, and Disable and Enable
 * each pass their handler to the inherited run. No command here changes isLimiting; it only
 * reports.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// An audio limiter: whether it is enabled and whether it is limiting.
  /// </summary>
  public class SOLNOTECAudioLimiter : SOLNOTECCapability {
    #region Attribute

    public bool hasIsEnabled = true;
    public bool hasIsLimiting = true;
    public bool hasDisable = true;
    public bool hasEnable = true;

    public bool isEnabled;
    public bool isLimiting;

    public Action onDisable;
    public Action onEnable;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult Disable() { return run(onDisable); }

    public DriverEntityCommandResult Enable() { return run(onEnable); }

    #endregion Functions
  }
}
