using SOLNOTEC.BaseClass.EntityModel;

namespace SOLNOTEC.BaseClass {
  /// <summary>
  /// A device a driver controls: what it is, whether it is available, and its capabilities.
  /// </summary>
  public class SOLNOTECBaseDevice {
    public string Name;
    public string Manufacturer;
    public string Model;
    public string URL;
    public bool isAvailable;
    public SOLNOTECCapabilities Capabilities = new SOLNOTECCapabilities();
  }
}
