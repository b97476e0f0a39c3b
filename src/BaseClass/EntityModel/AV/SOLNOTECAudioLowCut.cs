/*
 * Models a low-cut filter as a single switch. isOn holds the reported state. Off, On and Toggle
 * each pass their handler to the inherited run and return its result. Toggle passes no target
 * state.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// An audio low-cut filter, on or off.
  /// </summary>
  public class SOLNOTECAudioLowCut : SOLNOTECCapability {
    #region Attribute

    public bool hasIsOn = true;
    public bool hasOff = true;
    public bool hasOn = true;
    public bool hasToggle = true;

    public bool isOn;

    public Action onOff;
    public Action onOn;
    public Action onToggle;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult Off() { return run(onOff); }

    public DriverEntityCommandResult On() { return run(onOn); }

    public DriverEntityCommandResult Toggle() { return run(onToggle); }

    #endregion Functions
  }
}
