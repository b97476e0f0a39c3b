using System;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The panel lock of a control panel.
  /// </summary>
  public class SOLNOTECControlPanel {
    #region Attribute

    public bool hasDisablePanelLock = true;
    public bool hasEnablePanelLock = true;

    public Action onDisablePanelLock;
    public Action onEnablePanelLock;

    #endregion Attribute
  }
}
