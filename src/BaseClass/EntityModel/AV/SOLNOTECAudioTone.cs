/*
 * Models tone control. Bass and treble are each held in decibels and as a relative value, each
 * form with its own range. There is also a named profile chosen from supportedProfiles, plus two
 * switches for tone control and loudness. A driver fills the fields and assigns the on* handlers.
 * Every command method, including the Set ones, passes its parameterless handler to the inherited
 * run and returns the result. ToDictionary gathers the seven values the commands change, keyed by
 * field name, for the host.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// Bass and treble, in decibels and relative, the tone profile, tone control and loudness.
  /// </summary>
  public class SOLNOTECAudioTone : SOLNOTECCapability {
    #region Attribute

    /// <summary>
    /// The flags come in groups that match the fields and commands below: level values, their
    /// setters, profile, switches, then the step, reset and toggle commands. All of them start
    /// true.
    /// </summary>
    public bool hasBassDecibels = true;
    public bool hasBassRelative = true;
    public bool hasTrebleDecibels = true;
    public bool hasTrebleRelative = true;
    public bool hasSetBassDecibels = true;
    public bool hasSetBassRelative = true;
    public bool hasSetTrebleDecibels = true;
    public bool hasSetTrebleRelative = true;
    public bool hasActiveProfile = true;
    public bool hasSetProfile = true;
    public bool hasIsControlOn = true;
    public bool hasIsLoudnessOn = true;
    public bool hasControlOff = true;
    public bool hasControlOn = true;
    public bool hasLoudnessOff = true;
    public bool hasLoudnessOn = true;
    public bool hasLowerBass = true;
    public bool hasLowerTreble = true;
    public bool hasRaiseBass = true;
    public bool hasRaiseTreble = true;
    public bool hasSetBassToDefault = true;
    public bool hasSetTrebleToDefault = true;
    public bool hasToggleControl = true;
    public bool hasToggleLoudness = true;

    /// <summary>
    /// One range for each level value, in this order: bassDecibels, bassRelative, trebleDecibels,
    /// trebleRelative.
    /// </summary>
    public SOLNOTECRange bassDecibelRange;
    public SOLNOTECRange bassRelativeRange;
    public SOLNOTECRange trebleDecibelRange;
    public SOLNOTECRange trebleRelativeRange;
    /// <summary>
    /// activeProfile is a plain string and is not checked against this list here.
    /// </summary>
    public List<string> supportedProfiles;
    public string activeProfile;
    /// <summary>
    /// The decibel and relative forms of bass are separate fields, as are those of treble, and
    /// nothing here converts one to the other.
    /// </summary>
    public double bassDecibels;
    public double bassRelative;
    public double trebleDecibels;
    public double trebleRelative;
    public bool isControlOn;
    public bool isLoudnessOn;

    public Action onControlOff;
    public Action onControlOn;
    public Action onLoudnessOff;
    public Action onLoudnessOn;
    public Action onLowerBass;
    public Action onLowerTreble;
    public Action onRaiseBass;
    public Action onRaiseTreble;
    /// <summary>
    /// The Set handlers take no argument, so the value to set does not pass through this class.
    /// </summary>
    public Action onSetBassDecibels;
    public Action onSetBassRelative;
    public Action onSetTrebleDecibels;
    public Action onSetTrebleRelative;
    public Action onSetProfile;
    public Action onSetBassToDefault;
    public Action onSetTrebleToDefault;
    public Action onToggleControl;
    public Action onToggleLoudness;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult ControlOff() { return run(onControlOff); }

    public DriverEntityCommandResult ControlOn() { return run(onControlOn); }

    public DriverEntityCommandResult LoudnessOff() { return run(onLoudnessOff); }

    public DriverEntityCommandResult LoudnessOn() { return run(onLoudnessOn); }

    public DriverEntityCommandResult LowerBass() { return run(onLowerBass); }

    public DriverEntityCommandResult LowerTreble() { return run(onLowerTreble); }

    public DriverEntityCommandResult RaiseBass() { return run(onRaiseBass); }

    public DriverEntityCommandResult RaiseTreble() { return run(onRaiseTreble); }

    public DriverEntityCommandResult SetBassDecibels() { return run(onSetBassDecibels); }

    public DriverEntityCommandResult SetBassRelative() { return run(onSetBassRelative); }

    public DriverEntityCommandResult SetTrebleDecibels() { return run(onSetTrebleDecibels); }

    public DriverEntityCommandResult SetTrebleRelative() { return run(onSetTrebleRelative); }

    public DriverEntityCommandResult SetProfile() { return run(onSetProfile); }

    public DriverEntityCommandResult SetBassToDefault() { return run(onSetBassToDefault); }

    public DriverEntityCommandResult SetTrebleToDefault() { return run(onSetTrebleToDefault); }

    public DriverEntityCommandResult ToggleControl() { return run(onToggleControl); }

    public DriverEntityCommandResult ToggleLoudness() { return run(onToggleLoudness); }

    /// <summary>
    /// The values that change with its commands, by the names the host shows.
    /// </summary>
    public Dictionary<string, object> ToDictionary() {
      // Built fresh on each call. The doubles and bools are boxed copies, and the profile is an
      // immutable string, so the result is a snapshot of the current values.
      return new Dictionary<string, object> {
        { "activeProfile", activeProfile },
        { "bassDecibels", bassDecibels },
        { "bassRelative", bassRelative },
        { "isControlOn", isControlOn },
        { "isLoudnessOn", isLoudnessOn },
        { "trebleDecibels", trebleDecibels },
        { "trebleRelative", trebleRelative }
      };
    }

    #endregion Functions
  }
}
