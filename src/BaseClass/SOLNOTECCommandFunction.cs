namespace SOLNOTEC.BaseClass {
  /// <summary>
  /// The edge of a button command: High when it is pressed, Low when it is released.
  /// </summary>
  public enum SOLNOTECCommandFunction { High, Low }
}
