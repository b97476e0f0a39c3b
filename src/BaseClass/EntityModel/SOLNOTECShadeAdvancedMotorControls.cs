
namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The advanced motor controls of a shade: its tilt position and tilt limits.
  /// </summary>
  public class SOLNOTECShadeAdvancedMotorControls {
    #region Attribute

    public bool hasTiltPosition = true;
    public bool hasTiltLimitSettings = true;

    public SOLNOTECShadeTiltPosition tiltPosition;
    public SOLNOTECShadeTiltLimitSettings tiltLimitSettings;

    #endregion Attribute
  }
}
