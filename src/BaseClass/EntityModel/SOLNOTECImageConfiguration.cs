/*
 * Holds whether auto white balance is enabled, with three command handlers. There are no command
 * methods and no capability base, so callers invoke the on... delegates directly. Every has...
 * flag starts true.
 */
using System;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The white balance of a camera image.
  /// </summary>
  public class SOLNOTECImageConfiguration {
    #region Attribute

    public bool hasDisableAutoWhiteBalance = true;
    public bool hasEnableAutoWhiteBalance = true;
    public bool hasTriggerWhiteBalance = true;
    public bool hasIsAutoWhiteBalanceEnabled = true;

    public bool isAutoWhiteBalanceEnabled;

    public Action onDisableAutoWhiteBalance;
    public Action onEnableAutoWhiteBalance;
    public Action onTriggerWhiteBalance;

    #endregion Attribute
  }
}
