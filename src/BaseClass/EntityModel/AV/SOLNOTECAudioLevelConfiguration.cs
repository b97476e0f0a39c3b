/*
 * Models the configured limits of an audio level: maximum, minimum and startup. Each is held both
 * as a relative value and in decibels, and each form has its own range. A driver fills these
 * fields and assigns the on* handlers. Every command passes its handler to the inherited run and
 * returns the result, and the six Set commands that take a value pass it along. The relative and
 * decibel forms of one setting are separate fields, and nothing here derives one from the other.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The maximum, minimum and startup of an audio level, each relative and in decibels.
  /// </summary>
  public class SOLNOTECAudioLevelConfiguration : SOLNOTECCapability {
    #region Attribute

    /// <summary>
    /// One flag for each value and command below, grouped by kind, and all of them start true.
    /// </summary>
    public bool hasMaximum = true;
    public bool hasMinimum = true;
    public bool hasStartup = true;
    public bool hasMaximumDecibels = true;
    public bool hasMinimumDecibels = true;
    public bool hasStartupDecibels = true;
    public bool hasSetMaximum = true;
    public bool hasSetMinimum = true;
    public bool hasSetStartup = true;
    public bool hasSetMaximumDecibels = true;
    public bool hasSetMinimumDecibels = true;
    public bool hasSetStartupDecibels = true;
    public bool hasLowerMaximum = true;
    public bool hasLowerMinimum = true;
    public bool hasLowerStartup = true;
    public bool hasRaiseMaximum = true;
    public bool hasRaiseMinimum = true;
    public bool hasRaiseStartup = true;
    public bool hasSetMaximumToDefault = true;
    public bool hasSetMinimumToDefault = true;
    public bool hasSetStartupToDefault = true;

    /// <summary>
    /// Six ranges, one for each value field in the same order: the relative maximum, minimum and
    /// startup, then the same three in decibels.
    /// </summary>
    public SOLNOTECRange maximumRange;
    public SOLNOTECRange minimumRange;
    public SOLNOTECRange startupRange;
    public SOLNOTECRange maximumDecibelRange;
    public SOLNOTECRange minimumDecibelRange;
    public SOLNOTECRange startupDecibelRange;
    /// <summary>
    /// Each of these is set on its own, and the class applies no ordering between minimum, startup
    /// and maximum.
    /// </summary>
    public double maximum;
    public double minimum;
    public double startup;
    public double maximumDecibels;
    public double minimumDecibels;
    public double startupDecibels;

    /// <summary>
    /// The step and reset commands take no value, so their handler decides the new setting.
    /// </summary>
    public Action onLowerMaximum;
    public Action onLowerMinimum;
    public Action onLowerStartup;
    public Action onRaiseMaximum;
    public Action onRaiseMinimum;
    public Action onRaiseStartup;
    public Action onSetMaximumToDefault;
    public Action onSetMinimumToDefault;
    public Action onSetStartupToDefault;
    /// <summary>
    /// These six handlers receive the requested value unchanged from the matching Set methods
    /// below.
    /// </summary>
    public Action<double> onSetMaximum;
    public Action<double> onSetMinimum;
    public Action<double> onSetStartup;
    public Action<double> onSetMaximumDecibels;
    public Action<double> onSetMinimumDecibels;
    public Action<double> onSetStartupDecibels;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult LowerMaximum() { return run(onLowerMaximum); }

    public DriverEntityCommandResult LowerMinimum() { return run(onLowerMinimum); }

    public DriverEntityCommandResult LowerStartup() { return run(onLowerStartup); }

    public DriverEntityCommandResult RaiseMaximum() { return run(onRaiseMaximum); }

    public DriverEntityCommandResult RaiseMinimum() { return run(onRaiseMinimum); }

    public DriverEntityCommandResult RaiseStartup() { return run(onRaiseStartup); }

    public DriverEntityCommandResult SetMaximumToDefault() { return run(onSetMaximumToDefault); }

    public DriverEntityCommandResult SetMinimumToDefault() { return run(onSetMinimumToDefault); }

    public DriverEntityCommandResult SetStartupToDefault() { return run(onSetStartupToDefault); }

    public DriverEntityCommandResult SetMaximum(double value) { return run(onSetMaximum, value); }

    public DriverEntityCommandResult SetMinimum(double value) { return run(onSetMinimum, value); }

    public DriverEntityCommandResult SetStartup(double value) { return run(onSetStartup, value); }

    public DriverEntityCommandResult SetMaximumDecibels(double value) { return run(onSetMaximumDecibels, value); }

    public DriverEntityCommandResult SetMinimumDecibels(double value) { return run(onSetMinimumDecibels, value); }

    public DriverEntityCommandResult SetStartupDecibels(double value) { return run(onSetStartupDecibels, value); }

    #endregion Functions
  }
}
