/*
 * Gathers one optional field per capability type for a device. A field left null means the device
 * lacks that capability. SOLNOTECBaseDevice creates one instance per device, and subclasses such
 * as the Blu-ray player fill in the fields they support in their constructors. Code that reads a
 * field without a null check relies on that constructor having set it.
 */
using SOLNOTEC.BaseClass.EntityModel.AV;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The capabilities of a device, one per type. A device sets those it has; the others stay null.
  /// </summary>
  public class SOLNOTECCapabilities {
    #region Attribute

    public SOLNOTECAudioCompressor audioCompressor;
    public SOLNOTECAudioDrc audioDrc;
    public SOLNOTECAudioEqualizer audioEqualizer;
    public SOLNOTECAudioLevel audioLevel;
    public SOLNOTECAudioLevelConfiguration audioLevelConfiguration;
    public SOLNOTECAudioLimiter audioLimiter;
    public SOLNOTECAudioLowCut audioLowCut;
    public SOLNOTECAudioMixer audioMixer;
    public SOLNOTECAudioOutputMonitoring audioOutputMonitoring;
    public SOLNOTECAudioStereoBalance audioStereoBalance;
    public SOLNOTECAudioSurround audioSurround;
    public SOLNOTECAudioTone audioTone;
    public SOLNOTECMicrophonePosition microphonePosition;
    public SOLNOTECSpeakerProtection speakerProtection;
    public SOLNOTECConsumable consumable;
    public SOLNOTECMediaBridging mediaBridging;
    public SOLNOTECMediaChannel mediaChannel;
    /// <summary>
    /// The Blu-ray entity reads this in Link outside any try block, so a player whose field is null
    /// throws there.
    /// </summary>
    public SOLNOTECMediaDevice mediaDevice;
    public SOLNOTECMediaMenuButton mediaMenuButton;
    public SOLNOTECMediaPlayback mediaPlayback;
    public SOLNOTECRadioTuner radioTuner;
    public SOLNOTECVideoContent videoContent;
    public SOLNOTECVoiceControl voiceControl;
    public SOLNOTECSecuritySystemZone securitySystemZone;
    public SOLNOTECControlPanel controlPanel;
    /// <summary>
    /// The Blu-ray entity reads state from this on every Update. If the field is null, Update
    /// catches the exception and reports it through onException.
    /// </summary>
    public SOLNOTECDevicePower devicePower;
    public SOLNOTECImageConfiguration imageConfiguration;
    public SOLNOTECPowerMeter powerMeter;
    public SOLNOTECPowerBank powerBank;
    public SOLNOTECShadeAdvancedMotorControls shadeAdvancedMotorControls;
    public SOLNOTECSceneController sceneController;
    public SOLNOTECMenuButton menuButton;

    #endregion Attribute
  }
}
