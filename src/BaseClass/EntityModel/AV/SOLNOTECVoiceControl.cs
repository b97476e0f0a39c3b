using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// A voice control session: whether one can begin, the audio formats, and the audio sent.
  /// </summary>
  public class SOLNOTECVoiceControl {
    #region Attribute

    public bool hasIsReadyToBeginSession = true;
    public bool hasSupportedFormats = true;
    public bool hasBeginSession = true;
    public bool hasCancelSession = true;
    public bool hasEndSession = true;
    public bool hasSendAudio = true;

    public bool isReadyToBeginSession;
    public List<SOLNOTECVoiceControlFormat> supportedFormats;

    public Action<SOLNOTECVoiceControlFormat> onBeginSession;
    public Action onCancelSession;
    public Action onEndSession;
    public Action<byte[]> onSendAudio;

    #endregion Attribute
  }

  public enum SOLNOTECVoiceControlFormat { Pcm, Opus }
}
