/*
 * Models load monitoring on an audio output. impedance, rmsPower, rmsVoltage and the high and low
 * load limits are reported values, and isLoadMonitoringEnabled is the switch. Only
 * DisableLoadMonitoring and EnableLoadMonitoring act, and each passes its handler to the inherited
 * run.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The load monitoring of an audio output: impedance, limits, power and voltage.
  /// </summary>
  public class SOLNOTECAudioOutputMonitoring : SOLNOTECCapability {
    #region Attribute

    public bool hasImpedance = true;
    public bool hasIsLoadMonitoringEnabled = true;
    public bool hasLoadMonitorHighLimit = true;
    public bool hasLoadMonitorLowLimit = true;
    public bool hasRmsPower = true;
    public bool hasRmsVoltage = true;
    public bool hasDisableLoadMonitoring = true;
    public bool hasEnableLoadMonitoring = true;

    public double impedance;
    public bool isLoadMonitoringEnabled;
    /// <summary>
    /// No command here sets either limit; they change only by writing these public fields.
    /// </summary>
    public double loadMonitorHighLimit;
    public double loadMonitorLowLimit;
    public double rmsPower;
    public double rmsVoltage;

    public Action onDisableLoadMonitoring;
    public Action onEnableLoadMonitoring;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult DisableLoadMonitoring() { return run(onDisableLoadMonitoring); }

    public DriverEntityCommandResult EnableLoadMonitoring() { return run(onEnableLoadMonitoring); }

    #endregion Functions
  }
}
