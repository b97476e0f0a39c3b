namespace SOLNOTEC.SDK.Host {
  /// <summary>
  /// What a driver is and offers. licenseKey is the product id its licence is checked under.
  /// </summary>
  public class CPLLCSDKDeviceSettings {
    public bool isExtension;
    public bool isDevice;
    public bool hasActions;
    public bool hasEvents;
    public bool hasEnableDisable;
    public bool useSaveState;
    public bool promptPolling;
    public bool hasUi = true;
    public bool isTesting;
    public string licenseKey;
  }
}
