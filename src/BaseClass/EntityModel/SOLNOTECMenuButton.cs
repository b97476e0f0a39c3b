namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The menu buttons of a device.
  /// </summary>
  public class SOLNOTECMenuButton { }
}
