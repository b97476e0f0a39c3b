namespace SOLNOTEC.SDK.Extension {
  /// <summary>
  /// A configuration value as the driver last applied it. Changed is set when the last apply
  /// gave it a different value.
  /// </summary>
  public class CPLLCSDKAttribute {
    public string Value;
    public bool Changed;
  }
}
