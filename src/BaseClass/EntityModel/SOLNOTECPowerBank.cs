/*
 * Holds whether a bank of outlets is on, with four command handlers. Callers invoke these
 * delegates directly, and every has... flag starts true.
 */
using System;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// A bank of switched power outlets.
  /// </summary>
  public class SOLNOTECPowerBank {
    #region Attribute

    public bool hasCyclePower = true;
    public bool hasOff = true;
    public bool hasOn = true;
    public bool hasToggle = true;
    public bool hasIsOn = true;

    public bool isOn;

    public Action onCyclePower;
    public Action onOff;
    public Action onOn;
    public Action onToggle;

    #endregion Attribute
  }
}
