using SOLNOTEC.BaseClass.EntityModel;
using SOLNOTEC.BaseClass.EntityModel.AV;

namespace SOLNOTEC.BaseClass {
  /// <summary>
  /// A Blu-ray player: power, a media device and playback.
  /// </summary>
  public class SOLNOTECBluRayPlayerDevice : SOLNOTECBaseDevice {
    public SOLNOTECBluRayPlayerDevice() {
      Capabilities.devicePower = new SOLNOTECDevicePower();
      Capabilities.mediaDevice = new SOLNOTECMediaDevice();
      Capabilities.mediaPlayback = new SOLNOTECMediaPlayback();
    }
  }
}
