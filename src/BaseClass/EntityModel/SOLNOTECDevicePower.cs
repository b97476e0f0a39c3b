using System;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The power of a device and the commands that switch it.
  /// </summary>
  public class SOLNOTECDevicePower {
    #region Attribute

    public bool hasOff = true;
    public bool hasOn = true;
    public bool hasToggle = true;

    public SOLNOTECDevicePowerState state;

    public Action onOff;
    public Action onOn;
    public Action onToggle;

    #endregion Attribute
  }

  public enum SOLNOTECDevicePowerState { Off, On }
}
