/*
 * Models playback of a media source. status, position, chapterPosition, contentInfo, repeatMode
 * and shuffleMode describe what is playing, and supportedShuffleModes lists the shuffle choices.
 * Each of the twenty-seven transport commands takes the host's argument map and passes it, with a
 * handler taking a SOLNOTECCommandFunction, to the inherited press, returning its result. Commands
 * that pick a value, such as setRepeatMode, setShuffleMode and selectItem, use the same press
 * path. The chosen value therefore reaches the driver only through press, never as a typed
 * argument.
 */
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The playback of a media source: its status and position, and the transport commands.
  /// </summary>
  public class SOLNOTECMediaPlayback : SOLNOTECCapability {
    #region Attribute

    /// <summary>
    /// One flag for each state value and command. The first six cover state and the rest follow the
    /// commands in alphabetical order. All of them start true.
    /// </summary>
    public bool hasChapterPosition = true;
    public bool hasContentInfo = true;
    public bool hasPosition = true;
    public bool hasRepeatMode = true;
    public bool hasShuffleMode = true;
    public bool hasStatus = true;
    public bool hasEject = true;
    public bool hasFavorite = true;
    public bool hasFirst = true;
    public bool hasForwardScan = true;
    public bool hasForwardSkip = true;
    public bool hasLast = true;
    public bool hasLive = true;
    public bool hasNext = true;
    public bool hasNextDisc = true;
    public bool hasPause = true;
    public bool hasPlay = true;
    public bool hasPrevious = true;
    public bool hasPreviousDisc = true;
    public bool hasRecord = true;
    public bool hasRepeat = true;
    public bool hasReplay = true;
    public bool hasReverseScan = true;
    public bool hasReverseSkip = true;
    public bool hasSelectItem = true;
    public bool hasSetRepeatMode = true;
    public bool hasSetShuffleMode = true;
    public bool hasShuffle = true;
    public bool hasSpeedSlow = true;
    public bool hasStop = true;
    public bool hasTogglePlayPause = true;
    public bool hasUserFeedbackNegative = true;
    public bool hasUserFeedbackPositive = true;

    /// <summary>
    /// Both positions share one type, so the chapter position and the overall position have the
    /// same shape.
    /// </summary>
    public SOLNOTECMediaPlaybackPlaybackPosition chapterPosition;
    public SOLNOTECMediaPlaybackContentInfo contentInfo;
    public SOLNOTECMediaPlaybackPlaybackPosition position;
    /// <summary>
    /// repeatMode is an enum, but shuffleMode is a string that nothing here checks against
    /// supportedShuffleModes.
    /// </summary>
    public SOLNOTECMediaPlaybackRepeatMode repeatMode;
    public string shuffleMode;
    public SOLNOTECMediaPlaybackPlaybackStatus status;
    public List<string> supportedShuffleModes;

    /// <summary>
    /// Handlers get a SOLNOTECCommandFunction, not the raw map; the matching command method
    /// supplies the map to press.
    /// </summary>
    public Action<SOLNOTECCommandFunction> onEject;
    public Action<SOLNOTECCommandFunction> onFavorite;
    public Action<SOLNOTECCommandFunction> onFirst;
    public Action<SOLNOTECCommandFunction> onForwardScan;
    public Action<SOLNOTECCommandFunction> onForwardSkip;
    public Action<SOLNOTECCommandFunction> onLast;
    public Action<SOLNOTECCommandFunction> onLive;
    public Action<SOLNOTECCommandFunction> onNext;
    public Action<SOLNOTECCommandFunction> onNextDisc;
    public Action<SOLNOTECCommandFunction> onPause;
    public Action<SOLNOTECCommandFunction> onPlay;
    public Action<SOLNOTECCommandFunction> onPrevious;
    public Action<SOLNOTECCommandFunction> onPreviousDisc;
    public Action<SOLNOTECCommandFunction> onRecord;
    public Action<SOLNOTECCommandFunction> onRepeat;
    public Action<SOLNOTECCommandFunction> onReplay;
    public Action<SOLNOTECCommandFunction> onReverseScan;
    public Action<SOLNOTECCommandFunction> onReverseSkip;
    public Action<SOLNOTECCommandFunction> onSelectItem;
    public Action<SOLNOTECCommandFunction> onSetRepeatMode;
    public Action<SOLNOTECCommandFunction> onSetShuffleMode;
    public Action<SOLNOTECCommandFunction> onShuffle;
    public Action<SOLNOTECCommandFunction> onSpeedSlow;
    public Action<SOLNOTECCommandFunction> onStop;
    public Action<SOLNOTECCommandFunction> onTogglePlayPause;
    public Action<SOLNOTECCommandFunction> onUserFeedbackNegative;
    public Action<SOLNOTECCommandFunction> onUserFeedbackPositive;

    #endregion Attribute

    #region Functions

    /// <summary>
    /// Every command below has this form: the argument map and its handler go to press, and press's
    /// result is returned as is. Adding a command takes a flag, a handler and a method.
    /// </summary>
    public DriverEntityCommandResult eject(IDictionary<string, DriverEntityValue> input) { return press(onEject, input); }

    public DriverEntityCommandResult favorite(IDictionary<string, DriverEntityValue> input) { return press(onFavorite, input); }

    public DriverEntityCommandResult first(IDictionary<string, DriverEntityValue> input) { return press(onFirst, input); }

    /// <summary>
    /// forwardScan and forwardSkip are separate commands with separate handlers, and so are the
    /// reverse pair.
    /// </summary>
    public DriverEntityCommandResult forwardScan(IDictionary<string, DriverEntityValue> input) { return press(onForwardScan, input); }

    public DriverEntityCommandResult forwardSkip(IDictionary<string, DriverEntityValue> input) { return press(onForwardSkip, input); }

    public DriverEntityCommandResult last(IDictionary<string, DriverEntityValue> input) { return press(onLast, input); }

    public DriverEntityCommandResult live(IDictionary<string, DriverEntityValue> input) { return press(onLive, input); }

    public DriverEntityCommandResult next(IDictionary<string, DriverEntityValue> input) { return press(onNext, input); }

    public DriverEntityCommandResult nextDisc(IDictionary<string, DriverEntityValue> input) { return press(onNextDisc, input); }

    public DriverEntityCommandResult pause(IDictionary<string, DriverEntityValue> input) { return press(onPause, input); }

    /// <summary>
    /// play and pause are separate from togglePlayPause, each with its own handler and flag, so a
    /// driver can support any of the three.
    /// </summary>
    public DriverEntityCommandResult play(IDictionary<string, DriverEntityValue> input) { return press(onPlay, input); }

    public DriverEntityCommandResult previous(IDictionary<string, DriverEntityValue> input) { return press(onPrevious, input); }

    public DriverEntityCommandResult previousDisc(IDictionary<string, DriverEntityValue> input) { return press(onPreviousDisc, input); }

    public DriverEntityCommandResult record(IDictionary<string, DriverEntityValue> input) { return press(onRecord, input); }

    public DriverEntityCommandResult repeat(IDictionary<string, DriverEntityValue> input) { return press(onRepeat, input); }

    public DriverEntityCommandResult replay(IDictionary<string, DriverEntityValue> input) { return press(onReplay, input); }

    public DriverEntityCommandResult reverseScan(IDictionary<string, DriverEntityValue> input) { return press(onReverseScan, input); }

    public DriverEntityCommandResult reverseSkip(IDictionary<string, DriverEntityValue> input) { return press(onReverseSkip, input); }

    public DriverEntityCommandResult selectItem(IDictionary<string, DriverEntityValue> input) { return press(onSelectItem, input); }

    /// <summary>
    /// Sets a mode through press like a button, not through run with a typed value; neither
    /// repeatMode nor shuffleMode is written here.
    /// </summary>
    public DriverEntityCommandResult setRepeatMode(IDictionary<string, DriverEntityValue> input) { return press(onSetRepeatMode, input); }

    public DriverEntityCommandResult setShuffleMode(IDictionary<string, DriverEntityValue> input) { return press(onSetShuffleMode, input); }

    public DriverEntityCommandResult shuffle(IDictionary<string, DriverEntityValue> input) { return press(onShuffle, input); }

    public DriverEntityCommandResult speedSlow(IDictionary<string, DriverEntityValue> input) { return press(onSpeedSlow, input); }

    public DriverEntityCommandResult stop(IDictionary<string, DriverEntityValue> input) { return press(onStop, input); }

    public DriverEntityCommandResult togglePlayPause(IDictionary<string, DriverEntityValue> input) { return press(onTogglePlayPause, input); }

    /// <summary>
    /// The two feedback commands share only their form; each has its own handler and flag.
    /// </summary>
    public DriverEntityCommandResult userFeedbackNegative(IDictionary<string, DriverEntityValue> input) { return press(onUserFeedbackNegative, input); }

    public DriverEntityCommandResult userFeedbackPositive(IDictionary<string, DriverEntityValue> input) { return press(onUserFeedbackPositive, input); }

    #endregion Functions
  }

  /// <summary>
  /// The six states that status can hold. ForwardScan and ReverseScan are states of their own
  /// beside Play, Pause and Stop.
  /// </summary>
  public enum SOLNOTECMediaPlaybackPlaybackStatus { Play, Pause, Stop, ForwardScan, ReverseScan, NoMedia }

  /// <summary>
  /// The values repeatMode can take. Neither the repeat command nor setRepeatMode updates
  /// repeatMode here.
  /// </summary>
  public enum SOLNOTECMediaPlaybackRepeatMode { Off, One, All }

  public class SOLNOTECMediaPlaybackPlaybackPosition { }

  public class SOLNOTECMediaPlaybackContentInfo { }
}
