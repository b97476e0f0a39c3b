/*
 * Holds a radio tuner's band, frequency, supported bands and numbered presets, with one handler
 * per command. It does not derive from the capability base and has no command methods. Code that
 * runs a command must invoke the on... delegate itself, and invoking one left null throws
 * NullReferenceException. Every has... flag starts true.
 */
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// A radio tuner: its band and frequency, and its numbered presets by number.
  /// </summary>
  public class SOLNOTECRadioTuner {
    #region Attribute

    public bool hasRecallPreset = true;
    public bool hasBand = true;
    public bool hasFrequency = true;
    public bool hasSupportedBands = true;
    public bool hasCycleBand = true;
    public bool hasFrequencyDown = true;
    public bool hasFrequencyUp = true;
    public bool hasPresetDown = true;
    public bool hasPresetUp = true;
    public bool hasSavePreset = true;
    public bool hasSeekDown = true;
    public bool hasSeekUp = true;
    public bool hasSetFrequency = true;
    public bool hasSetFrequencyBand = true;
    public bool hasToggleSeekDown = true;
    public bool hasToggleSeekUp = true;

    public SOLNOTECRadioTunerFrequencyBand band;
    public string frequency;
    public List<SOLNOTECRadioTunerFrequencyBand> supportedBands;
    /// <summary>
    /// Keyed by preset number, which is the same int type that onRecallPreset and onSavePreset
    /// take.
    /// </summary>
    public Dictionary<int, string> numberedPresets;

    public Action onCycleBand;
    public Action onFrequencyDown;
    public Action onFrequencyUp;
    public Action onPresetDown;
    public Action onPresetUp;
    public Action onSeekDown;
    public Action onSeekUp;
    public Action onToggleSeekDown;
    public Action onToggleSeekUp;
    public Action<int> onRecallPreset;
    public Action<int> onSavePreset;
    public Action<string> onSetFrequency;
    public Action<SOLNOTECRadioTunerFrequencyBand> onSetFrequencyBand;

    #endregion Attribute
  }

  /// <summary>
  /// These two values are the only bands that band, supportedBands and onSetFrequencyBand can hold.
  /// </summary>
  public enum SOLNOTECRadioTunerFrequencyBand { AM, FM }
}
