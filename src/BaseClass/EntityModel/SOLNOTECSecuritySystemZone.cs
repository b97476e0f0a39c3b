namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// A zone of a security system.
  /// </summary>
  public class SOLNOTECSecuritySystemZone { }
}
