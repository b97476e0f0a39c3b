/*
 * Models an audio compressor as reported state plus commands. A driver sets isEnabled and
 * threshold and assigns the on* handlers. Each command method passes its handler, with the new
 * threshold for SetThreshold, to the inherited run and returns its result.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// An audio compressor: whether it is enabled and its threshold in decibels.
  /// </summary>
  public class SOLNOTECAudioCompressor : SOLNOTECCapability {
    #region Attribute

    /// <summary>
    /// One flag for each state value and each command below, and all of them start true.
    /// </summary>
    public bool hasIsEnabled = true;
    public bool hasThreshold = true;
    public bool hasDisable = true;
    public bool hasEnable = true;
    public bool hasSetThreshold = true;

    public bool isEnabled;
    public double threshold;

    public Action onDisable;
    public Action onEnable;
    public Action<double> onSetThreshold;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult Disable() { return run(onDisable); }

    public DriverEntityCommandResult Enable() { return run(onEnable); }

    public DriverEntityCommandResult SetThreshold(double value) { return run(onSetThreshold, value); }

    #endregion Functions
  }
}
