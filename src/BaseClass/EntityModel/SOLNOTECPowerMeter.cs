using System;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// A power meter whose energy count can be reset.
  /// </summary>
  public class SOLNOTECPowerMeter {
    #region Attribute

    public bool hasResetEnergy = true;

    public Action onResetEnergy;

    #endregion Attribute
  }
}
