/*
 * Models an audio level that the host can read and change. A driver fills decibels, relative,
 * isMuted and mode, and assigns the on* handlers; decibelRange and relativeRange bound the two
 * level values. Each command method passes its handler to the inherited run and returns the
 * result. SetDecibels, SetRelative and SetMode also pass their value. Lower and Raise carry no
 * step size, so the handler alone decides how far the level moves.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// An audio level in decibels and as a relative value from 0 to 1, its mute and its mode.
  /// </summary>
  public class SOLNOTECAudioLevel : SOLNOTECCapability {
    #region Attribute

    public bool hasDecibels = true;
    public bool hasSetDecibels = true;
    public bool hasRelative = true;
    public bool hasSetRelative = true;
    public bool hasIsMuted = true;
    public bool hasMinIsNegativeInfinity = true;
    public bool hasMode = true;
    public bool hasLower = true;
    public bool hasMute = true;
    public bool hasRaise = true;
    public bool hasSetMode = true;
    public bool hasSetToDefault = true;
    public bool hasToggleMute = true;
    public bool hasUnmute = true;

    /// <summary>
    /// Neither SetDecibels nor SetRelative checks its value against these ranges here; the value
    /// reaches the handler as given.
    /// </summary>
    public SOLNOTECRange decibelRange;
    public SOLNOTECRange relativeRange;
    public double decibels;
    public bool isMuted;
    public bool minIsNegativeInfinity;
    public SOLNOTECAudioLevelMode mode;
    public double relative;

    public Action onLower;
    public Action onMute;
    public Action onRaise;
    public Action onSetToDefault;
    public Action onToggleMute;
    public Action onUnmute;
    public Action<double> onSetDecibels;
    public Action<SOLNOTECAudioLevelMode> onSetMode;
    public Action<double> onSetRelative;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult Lower() { return run(onLower); }

    public DriverEntityCommandResult Mute() { return run(onMute); }

    public DriverEntityCommandResult Raise() { return run(onRaise); }

    public DriverEntityCommandResult SetToDefault() { return run(onSetToDefault); }

    public DriverEntityCommandResult ToggleMute() { return run(onToggleMute); }

    public DriverEntityCommandResult Unmute() { return run(onUnmute); }

    public DriverEntityCommandResult SetDecibels(double value) { return run(onSetDecibels, value); }

    public DriverEntityCommandResult SetMode(SOLNOTECAudioLevelMode value) { return run(onSetMode, value); }

    public DriverEntityCommandResult SetRelative(double value) { return run(onSetRelative, value); }

    #endregion Functions
  }

  /// <summary>
  /// The two values of mode; SetMode passes one of them to onSetMode.
  /// </summary>
  public enum SOLNOTECAudioLevelMode { Fixed, Variable }
}
