/*
 * Models dynamic range control. isDrcOn and nightMode hold the state a driver reports. DrcOff,
 * DrcOn, ToggleDrc and SetNightMode each pass the matching on* handler to the inherited run and
 * return what it gives back. SetNightMode also passes the chosen mode.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// Dynamic range control: on or off, and its night mode.
  /// </summary>
  public class SOLNOTECAudioDrc : SOLNOTECCapability {
    #region Attribute

    public bool hasIsDrcOn = true;
    public bool hasNightMode = true;
    public bool hasDrcOff = true;
    public bool hasDrcOn = true;
    public bool hasSetNightMode = true;
    public bool hasToggleDrc = true;

    public bool isDrcOn;
    public SOLNOTECAudioDrcNightMode nightMode;

    public Action onDrcOff;
    public Action onDrcOn;
    public Action onToggleDrc;
    public Action<SOLNOTECAudioDrcNightMode> onSetNightMode;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult DrcOff() { return run(onDrcOff); }

    public DriverEntityCommandResult DrcOn() { return run(onDrcOn); }

    public DriverEntityCommandResult ToggleDrc() { return run(onToggleDrc); }

    public DriverEntityCommandResult SetNightMode(SOLNOTECAudioDrcNightMode value) { return run(onSetNightMode, value); }

    #endregion Functions
  }

  /// <summary>
  /// The three settings that nightMode holds and SetNightMode sends. Auto is a third choice
  /// alongside off and on.
  /// </summary>
  public enum SOLNOTECAudioDrcNightMode { Off, On, Auto }
}
