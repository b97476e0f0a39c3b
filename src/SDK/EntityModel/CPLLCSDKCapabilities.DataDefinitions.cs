/*
 * Registers, for several capability objects, what the host can read and call, and the current
 * values behind those names. Each capability has a pair of overloads. PopulateSDKCapabilities adds
 * typed data definitions, some with units or a named range, and actions; PopulateSDKValues writes
 * the object's current fields under the same names. Every entry is gated by a has... flag, so a
 * device hides a property or command by clearing that flag. Both methods of a pair test the same
 * flags, so each captured value has a matching definition. A property that names a range or value
 * list is defined only under a flag test that also adds that range first.
 */
using System;
using System.Collections.Generic;
using SOLNOTEC.BaseClass.EntityModel.AV;
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;

namespace SOLNOTEC.SDK.EntityModel
{
    public partial class CPLLCSDKCapabilities : IDisposable
    {
        #region Capabilities
        /// <summary>
        /// Defines the mixer's gain range, its negative-infinity flag and its node map, then five
        /// actions.
        /// </summary>
        private void PopulateSDKCapabilities(SOLNOTECAudioMixer audioMixerInterface)
        {
            // Logs progress only when onConsole has a listener. The null-conditional call makes an
            // unset onConsole a no-op.
            onConsole?.Invoke("Setting up Data Definations for (" + Name + ": Audio Mixer)");
            if (audioMixerInterface.hasSetCrosspointGain)
            {
                // Gated by hasSetCrosspointGain, the same flag as the setCrosspointGain action
                // below, so a device that cannot set crosspoint gain publishes no gain range. The
                // gainRange reference is read at this call, so the device must have set it
                // beforehand.
                AddGainDataDefinition("gainRange", audioMixerInterface.gainRange);
            }
            if (audioMixerInterface.hasMinIsNegativeInfinity)
            {
                AddDataDefinition<Boolean>("minIsNegativeInfinity");
            }
            if (audioMixerInterface.hasNodes)
            {
                // The values method fills this name from the mixer's nodes field under the same
                // hasNodes flag.
                AddDataDefinition<Dictionary<string, SOLNOTECAudioMixerNode>>("nodes");
            }

            // Mixer actions use a two-delegate form: the first delegate runs the mixer command and
            // the second returns the mixer's ToDictionary(). The null-first form used elsewhere in
            // this file puts the command call in the second delegate instead.
            if (audioMixerInterface.hasDisableAutoMix)
                AddDataAction("disableAutoMix",
                                         (o) => audioMixerInterface.DisableAutoMix(),
                                         (parameters) => audioMixerInterface.ToDictionary());

            if (audioMixerInterface.hasDisableMixChannel)
                AddDataAction("disableMixChannel",
                                         (o) => audioMixerInterface.DisableMixChannel(),
                                         (parameters) => audioMixerInterface.ToDictionary());

            if (audioMixerInterface.hasEnableAutoMix)
                AddDataAction("enableAutoMix",
                                         (o) => audioMixerInterface.EnableAutoMix(),
                                         (parameters) => audioMixerInterface.ToDictionary());

            if (audioMixerInterface.hasEnableMixChannel)
                AddDataAction("enableMixChannel",
                                         (o) => audioMixerInterface.EnableMixChannel(),
                                         (parameters) => audioMixerInterface.ToDictionary());

            // Shares its flag with the gainRange definition above, so this action and its range
            // appear or vanish together.
            if (audioMixerInterface.hasSetCrosspointGain)
                AddDataAction("setCrosspointGain",
                                         (o) => audioMixerInterface.SetCrosspointGain(),
                                         (parameters) => audioMixerInterface.ToDictionary());
        }
        /// <summary>
        /// Writes the mixer's current values under the names defined above. Each is behind the same
        /// flag test as its definition, so no captured name lacks a definition.
        /// </summary>
        private void PopulateSDKValues(SOLNOTECAudioMixer audioMixerInterface)
        {
            onConsole?.Invoke("Setting up Data Captures for (" + Name + ": Audio Mixer)");

            if (audioMixerInterface.hasSetCrosspointGain)
            {
                // Goes through AddGainCaptureValue rather than AddValue, pairing with the
                // AddGainDataDefinition call for the same gainRange name.
                AddGainCaptureValue("gainRange", audioMixerInterface.gainRange);
            }
            if (audioMixerInterface.hasMinIsNegativeInfinity)
            {
                AddValue("minIsNegativeInfinity",
                                    audioMixerInterface.minIsNegativeInfinity);
            }
            if (audioMixerInterface.hasNodes)
            {
                AddValue("nodes",
                                    audioMixerInterface.nodes);
            }
        }
        /// <summary>
        /// Defines six properties, five of them with a unit, and the two load-monitoring commands.
        /// No range or value list is involved, so each property depends on its own flag alone.
        /// </summary>
        private void PopulateSDKCapabilities(SOLNOTECAudioOutputMonitoring audioOutputMonitoringInterface)
        {
            onConsole?.Invoke("Setting up Data Definations for (" + Name + ": Audio Output Monitoring)");
            if (audioOutputMonitoringInterface.hasImpedance)
            {
                // Units are passed by name: impedance in ohms, the two load limits and rmsPower in
                // watts, and rmsVoltage in volts. The values method passes the fields on without
                // conversion, so a device must hold them in these units already.
                AddDataDefinition<double>("impedance",
                                    unit: "ohms");
            }
            if (audioOutputMonitoringInterface.hasIsLoadMonitoringEnabled)
            {
                AddDataDefinition<Boolean>("isLoadMonitoringEnabled");
            }
            if (audioOutputMonitoringInterface.hasLoadMonitorHighLimit)
            {
                AddDataDefinition<double>("loadMonitorHighLimit",
                                    unit: "watts");
            }
            if (audioOutputMonitoringInterface.hasLoadMonitorLowLimit)
            {
                AddDataDefinition<double>("loadMonitorLowLimit",
                                    unit: "watts");
            }
            if (audioOutputMonitoringInterface.hasRmsPower)
            {
                AddDataDefinition<double>("rmsPower",
                                    unit: "watts");
            }
            if (audioOutputMonitoringInterface.hasRmsVoltage)
            {
                AddDataDefinition<double>("rmsVoltage",
                                    unit: "volts");
            }

            // Uses the null-first form: the second delegate calls DisableLoadMonitoring and its
            // result is that call's result. enableLoadMonitoring below uses the same form.
            if (audioOutputMonitoringInterface.hasDisableLoadMonitoring)
                AddDataAction("disableLoadMonitoring",
                                         null,
                                         (parameters) => audioOutputMonitoringInterface.DisableLoadMonitoring());

            if (audioOutputMonitoringInterface.hasEnableLoadMonitoring)
                AddDataAction("enableLoadMonitoring",
                                         null,
                                         (parameters) => audioOutputMonitoringInterface.EnableLoadMonitoring());
        }
        /// <summary>
        /// Captures the six monitoring fields as they are, with no conversion or bounds check,
        /// under the same flags as their definitions.
        /// </summary>
        private void PopulateSDKValues(SOLNOTECAudioOutputMonitoring audioOutputMonitoringInterface)
        {
            onConsole?.Invoke("Setting up Data Captures for (" + Name + ": Audio Output Monitoring)");
            if (audioOutputMonitoringInterface.hasImpedance)
            {
                AddValue("impedance",
                                    audioOutputMonitoringInterface.impedance);
            }
            if (audioOutputMonitoringInterface.hasIsLoadMonitoringEnabled)
            {
                AddValue("isLoadMonitoringEnabled",
                                    audioOutputMonitoringInterface.isLoadMonitoringEnabled);
            }
            if (audioOutputMonitoringInterface.hasLoadMonitorHighLimit)
            {
                AddValue("loadMonitorHighLimit",
                                    audioOutputMonitoringInterface.loadMonitorHighLimit);
            }
            if (audioOutputMonitoringInterface.hasLoadMonitorLowLimit)
            {
                AddValue("loadMonitorLowLimit",
                                    audioOutputMonitoringInterface.loadMonitorLowLimit);
            }
            if (audioOutputMonitoringInterface.hasRmsPower)
            {
                AddValue("rmsPower",
                                    audioOutputMonitoringInterface.rmsPower);
            }
            if (audioOutputMonitoringInterface.hasRmsVoltage)
            {
                AddValue("rmsVoltage",
                                    audioOutputMonitoringInterface.rmsVoltage);
            }
        }
        /// <summary>
        /// Defines the balance range, the balance and mono state, and seven actions.
        /// </summary>
        private void PopulateSDKCapabilities(SOLNOTECAudioStereoBalance audioStereoBalanceInterface)
        {
            onConsole?.Invoke("Setting up Data Definations for (" + Name + ": Audio Stereo Balance)");
            // balanceRange is added when either the balance property or the setBalance command
            // exists. For example, with hasBalance false and hasSetBalance true, the range is
            // still defined for setBalance, but balance itself is not.
            if (audioStereoBalanceInterface.hasBalance || audioStereoBalanceInterface.hasSetBalance)
            {
                AddBalanceDataDefinition("balanceRange", audioStereoBalanceInterface.balanceRange);
            }
            if (audioStereoBalanceInterface.hasBalance)
            {
                // Declared as Int64, unlike the double tone and monitoring values. The second
                // argument names the range added just above, which always exists when this branch
                // runs.
                AddDataDefinition<Int64>("balance",
                                    "balanceRange");
            }
            if (audioStereoBalanceInterface.hasIsMono)
            {
                AddDataDefinition<Boolean>("isMono");
            }

            // balanceLeft, balanceRight and setBalance use the command-then-ToDictionary form.
            // monoOff, monoOn, setBalanceToCenter and toggleMono use the null-first form, in which
            // the command runs in the second delegate.
            if (audioStereoBalanceInterface.hasBalanceLeft)
                AddDataAction("balanceLeft",
                                         (o) => audioStereoBalanceInterface.BalanceLeft(),
                                         (parameters) => audioStereoBalanceInterface.ToDictionary());

            if (audioStereoBalanceInterface.hasBalanceRight)
                AddDataAction("balanceRight",
                                         (o) => audioStereoBalanceInterface.BalanceRight(),
                                         (parameters) => audioStereoBalanceInterface.ToDictionary());

            if (audioStereoBalanceInterface.hasMonoOff)
                AddDataAction("monoOff",
                                         null,
                                         (parameters) => audioStereoBalanceInterface.MonoOff());

            if (audioStereoBalanceInterface.hasMonoOn)
                AddDataAction("monoOn",
                                         null,
                                         (parameters) => audioStereoBalanceInterface.MonoOn());

            if (audioStereoBalanceInterface.hasSetBalance)
                AddDataAction("setBalance",
                                         (o) => audioStereoBalanceInterface.SetBalance(),
                                         (parameters) => audioStereoBalanceInterface.ToDictionary());

            if (audioStereoBalanceInterface.hasSetBalanceToCenter)
                AddDataAction("setBalanceToCenter",
                                         null,
                                         (parameters) => audioStereoBalanceInterface.SetBalanceToCenter());

            if (audioStereoBalanceInterface.hasToggleMono)
                AddDataAction("toggleMono",
                                         null,
                                         (parameters) => audioStereoBalanceInterface.ToggleMono());
        }
        /// <summary>
        /// Captures balance before balanceRange, the reverse of the definition order. Each entry
        /// uses the same flag test as its definition.
        /// </summary>
        private void PopulateSDKValues(SOLNOTECAudioStereoBalance audioStereoBalanceInterface)
        {
            onConsole?.Invoke("Setting up Data Captures for (" + Name + ": Audio Stereo Balance)");
            if (audioStereoBalanceInterface.hasBalance)
            {
                AddValue("balance",
                                    audioStereoBalanceInterface.balance);
            }
            // Uses the same either-flag test as the definition, so the range value is sent
            // whenever the range was defined, even for a device with only setBalance.
            if (audioStereoBalanceInterface.hasBalance || audioStereoBalanceInterface.hasSetBalance)
            {
                AddBalanceCaptureValue("balanceRange",
                                    audioStereoBalanceInterface.balanceRange);
            }
            if (audioStereoBalanceInterface.hasIsMono)
            {
                AddValue("isMono",
                                    audioStereoBalanceInterface.isMono);
            }
        }
        /// <summary>
        /// Defines the list of supported surround modes, the current mode and the setMode action.
        /// </summary>
        private void PopulateSDKCapabilities(SOLNOTECAudioSurround audioSurroundInterface)
        {
            onConsole?.Invoke("Setting up Data Definations for (" + Name + ": Audio Surround)");
            if (audioSurroundInterface.hasMode || audioSurroundInterface.hasSetMode)
            {
                // Added under hasMode or hasSetMode, so the mode definition below never names a
                // list that was left undefined.
                AddModeDataDefinition("supportedModes", audioSurroundInterface.supportedModes);
            }
            if (audioSurroundInterface.hasMode)
            {
                // The list name goes in by the named argument capabilityValues, while balance and
                // the tone decibel values pass their range name positionally.
                AddDataDefinition<String>("mode",
                                    capabilityValues: "supportedModes");
            }

            if (audioSurroundInterface.hasSetMode)
                AddDataAction("setMode",
                                         (o) => audioSurroundInterface.SetMode(),
                                         (parameters) => audioSurroundInterface.ToDictionary());
        }
        /// <summary>
        /// Sends mode before supportedModes. The list follows the same either-flag test as its
        /// definition, so a device with only setMode still publishes its supported modes.
        /// </summary>
        private void PopulateSDKValues(SOLNOTECAudioSurround audioSurroundInterface)
        {
            onConsole?.Invoke("Setting up Data Captures for (" + Name + ": Audio Surround)");
            if (audioSurroundInterface.hasMode)
            {
                AddValue("mode",
                                    audioSurroundInterface.mode);
            }
            if (audioSurroundInterface.hasMode || audioSurroundInterface.hasSetMode)
            {
                AddModeCaptureValue("supportedModes",
                                    audioSurroundInterface.supportedModes);
            }

        }
        /// <summary>
        /// Defines the tone control in two passes. The four ranges and the profile list come first,
        /// each under a property-or-setter flag test, and then the properties that name them, so
        /// every referenced name is already defined. Bass and treble each have a decibel form and a
        /// relative form with their own range and setter.
        /// </summary>
        private void PopulateSDKCapabilities(SOLNOTECAudioTone audioToneInterface)
        {
            onConsole?.Invoke("Setting up Data Definations for (" + Name + ": Audio Tone)");
            if (audioToneInterface.hasBassDecibels || audioToneInterface.hasSetBassDecibels)
            {
                AddDecibelDataDefinition("bassDecibelRange",
                                         audioToneInterface.bassDecibelRange);
            }
            // A relative range exists when either the relative property or its setter does. The
            // same either-flag pattern covers supportedProfiles and the two treble ranges below.
            if (audioToneInterface.hasBassRelative || audioToneInterface.hasSetBassRelative)
            {
                AddRelativeDataDefinition("bassRelativeRange",
                                          audioToneInterface.bassRelativeRange);
            }
            if (audioToneInterface.hasActiveProfile || audioToneInterface.hasSetProfile)
            {
                AddModeDataDefinition("supportedProfiles",
                                    audioToneInterface.supportedProfiles);
            }
            if (audioToneInterface.hasTrebleDecibels || audioToneInterface.hasSetTrebleDecibels)
            {
                AddDecibelDataDefinition("trebleDecibelRange",
                                            audioToneInterface.trebleDecibelRange);
            }
            if (audioToneInterface.hasTrebleRelative || audioToneInterface.hasSetTrebleRelative)
            {
                AddRelativeDataDefinition("trebleRelativeRange",
                                            audioToneInterface.trebleRelativeRange);
            }
            if (audioToneInterface.hasActiveProfile)
            {
                AddDataDefinition<String>("activeProfile",
                                    capabilityValues: "supportedProfiles");
            }
            // Passes its range name as the second positional argument, the same way balance does.
            if (audioToneInterface.hasBassDecibels)
            {
                AddDataDefinition<double>("bassDecibels",
                                    "bassDecibelRange");
            }
            if (audioToneInterface.hasBassRelative)
            {
                // Puts the range name in the third positional argument rather than the second, and
                // adds a fixed range from CreateValueRange with bounds 0d and 1d. trebleRelative
                // below is built the same way.
                AddDataDefinition<double>("bassRelative",
                                    null,
                                    "bassRelativeRange",
                                    null,
                                    null,
                                    null,
                                    CreateValueRange(0d, 1d));
            }
            // isControlOn and isLoudnessOn name no range and depend only on their own flags.
            if (audioToneInterface.hasIsControlOn)
            {
                AddDataDefinition<Boolean>("isControlOn");
            }
            if (audioToneInterface.hasIsLoudnessOn)
            {
                AddDataDefinition<Boolean>("isLoudnessOn");
            }
            if (audioToneInterface.hasTrebleDecibels)
            {
                AddDataDefinition<double>("trebleDecibels",
                                    "trebleDecibelRange");
            }
            if (audioToneInterface.hasTrebleRelative)
            {
                AddDataDefinition<double>("trebleRelative",
                                    null,
                                    "trebleRelativeRange",
                                    null,
                                    null,
                                    null,
                                    CreateValueRange(0d, 1d));
            }

            // In the tone actions that follow, the on, off, toggle and to-default commands use the
            // null-first form. The raise, lower and set commands run in the first delegate and
            // return ToDictionary() from the second.
            if (audioToneInterface.hasControlOff)
                AddDataAction("controlOff",
                                         null,
                                         (parameters) => audioToneInterface.ControlOff());

            if (audioToneInterface.hasControlOn)
                AddDataAction("controlOn",
                                         null,
                                         (parameters) => audioToneInterface.ControlOn());

            if (audioToneInterface.hasLoudnessOff)
                AddDataAction("loudnessOff",
                                         null,
                                         (parameters) => audioToneInterface.LoudnessOff());

            if (audioToneInterface.hasLoudnessOn)
                AddDataAction("loudnessOn",
                                         null,
                                         (parameters) => audioToneInterface.LoudnessOn());

            if (audioToneInterface.hasLowerBass)
                AddDataAction("lowerBass",
                                         (o) => audioToneInterface.LowerBass(),
                                         (parameters) => audioToneInterface.ToDictionary());

            if (audioToneInterface.hasLowerTreble)
                AddDataAction("lowerTreble",
                                         (o) => audioToneInterface.LowerTreble(),
                                         (parameters) => audioToneInterface.ToDictionary());

            if (audioToneInterface.hasRaiseBass)
                AddDataAction("raiseBass",
                                         (o) => audioToneInterface.RaiseBass(),
                                         (parameters) => audioToneInterface.ToDictionary());

            if (audioToneInterface.hasRaiseTreble)
                AddDataAction("raiseTreble",
                                         (o) => audioToneInterface.RaiseTreble(),
                                         (parameters) => audioToneInterface.ToDictionary());

            // hasSetBassDecibels also guarantees that bassDecibelRange was defined above.
            // setBassRelative, setTrebleDecibels and setTrebleRelative have the same guarantee for
            // their own ranges.
            if (audioToneInterface.hasSetBassDecibels)
                AddDataAction("setBassDecibels",
                                         (o) => audioToneInterface.SetBassDecibels(),
                                         (parameters) => audioToneInterface.ToDictionary());

            if (audioToneInterface.hasSetBassRelative)
                AddDataAction("setBassRelative",
                                         (o) => audioToneInterface.SetBassRelative(),
                                         (parameters) => audioToneInterface.ToDictionary());

            if (audioToneInterface.hasSetBassToDefault)
                AddDataAction("setBassToDefault",
                                         null,
                                         (parameters) => audioToneInterface.SetBassToDefault());

            // hasSetProfile alone is enough to bring supportedProfiles, because that list is
            // defined under hasActiveProfile or hasSetProfile.
            if (audioToneInterface.hasSetProfile)
                AddDataAction("setProfile",
                                         (o) => audioToneInterface.SetProfile(),
                                         (parameters) => audioToneInterface.ToDictionary());

            if (audioToneInterface.hasSetTrebleDecibels)
                AddDataAction("setTrebleDecibels",
                                         (o) => audioToneInterface.SetTrebleDecibels(),
                                         (parameters) => audioToneInterface.ToDictionary());

            if (audioToneInterface.hasSetTrebleRelative)
                AddDataAction("setTrebleRelative",
                                         (o) => audioToneInterface.SetTrebleRelative(),
                                         (parameters) => audioToneInterface.ToDictionary());

            if (audioToneInterface.hasSetTrebleToDefault)
                AddDataAction("setTrebleToDefault",
                                         null,
                                         (parameters) => audioToneInterface.SetTrebleToDefault());

            if (audioToneInterface.hasToggleControl)
                AddDataAction("toggleControl",
                                         null,
                                         (parameters) => audioToneInterface.ToggleControl());

            if (audioToneInterface.hasToggleLoudness)
                AddDataAction("toggleLoudness",
                                         null,
                                         (parameters) => audioToneInterface.ToggleLoudness());

        }
        /// <summary>
        /// Captures the twelve tone entries under the same twelve flag tests as the definitions.
        /// Here each range sits next to its value instead of the ranges being grouped first.
        /// </summary>
        private void PopulateSDKValues(SOLNOTECAudioTone audioToneInterface)
        {
            onConsole?.Invoke("Setting up Data Captures for (" + Name + ": Audio Tone)");
            if (audioToneInterface.hasActiveProfile)
            {
                AddValue("activeProfile",
                                    audioToneInterface.activeProfile);
            }
            if (audioToneInterface.hasBassDecibels || audioToneInterface.hasSetBassDecibels)
            {
                // Decibel and relative ranges go through their own capture helpers, matching
                // AddDecibelDataDefinition and AddRelativeDataDefinition. supportedProfiles below
                // uses AddModeCaptureValue, like the surround modes.
                AddDecibelCaptureValue("bassDecibelRange",
                                    audioToneInterface.bassDecibelRange);
            }
            if (audioToneInterface.hasBassDecibels)
            {
                AddValue("bassDecibels",
                                    audioToneInterface.bassDecibels);
            }
            if (audioToneInterface.hasBassRelative)
            {
                AddValue("bassRelative",
                                    audioToneInterface.bassRelative);
            }
            if (audioToneInterface.hasBassRelative || audioToneInterface.hasSetBassRelative)
            {
                AddRelativeCaptureValue("bassRelativeRange",
                                    audioToneInterface.bassRelativeRange);
            }
            if (audioToneInterface.hasIsControlOn)
            {
                AddValue("isControlOn",
                                    audioToneInterface.isControlOn);
            }
            if (audioToneInterface.hasIsLoudnessOn)
            {
                AddValue("isLoudnessOn",
                                    audioToneInterface.isLoudnessOn);
            }
            if (audioToneInterface.hasActiveProfile || audioToneInterface.hasSetProfile)
            {
                AddModeCaptureValue("supportedProfiles",
                                    audioToneInterface.supportedProfiles);
            }
            if (audioToneInterface.hasTrebleDecibels || audioToneInterface.hasSetTrebleDecibels)
            {
                AddDecibelCaptureValue("trebleDecibelRange",
                                    audioToneInterface.trebleDecibelRange);
            }
            if (audioToneInterface.hasTrebleDecibels)
            {
                AddValue("trebleDecibels",
                                    audioToneInterface.trebleDecibels);
            }
            if (audioToneInterface.hasTrebleRelative)
            {
                AddValue("trebleRelative",
                                    audioToneInterface.trebleRelative);
            }
            if (audioToneInterface.hasTrebleRelative || audioToneInterface.hasSetTrebleRelative)
            {
                AddRelativeCaptureValue("trebleRelativeRange",
                                    audioToneInterface.trebleRelativeRange);
            }
        }
        /// <summary>
        /// Defines five position properties, typed as the list and single forms of the two
        /// coordinate classes, plus two commands. The commands use the null-first form. Their
        /// delegates return what DisableActivePositions and EnableActivePositions return: Failure
        /// when the matching handler is unset, otherwise the null that run gives after calling it.
        /// </summary>
        private void PopulateSDKCapabilities(SOLNOTECMicrophonePosition microphonePositionInterface)
        {
            onConsole?.Invoke("Setting up Data Definations for (" + Name + ": Microphone Position)");
            if (microphonePositionInterface.hasHorizontalActivePositions)
            {
                AddDataDefinition<List<SOLNOTECMicrophonePositionHorizontalCoordinates>>("horizontalActivePositions");
            }
            if (microphonePositionInterface.hasHorizontalPosition)
            {
                AddDataDefinition<SOLNOTECMicrophonePositionHorizontalCoordinates>("horizontalPosition");
            }
            if (microphonePositionInterface.hasIsActivePositionsEnabled)
            {
                AddDataDefinition<Boolean>("isActivePositionsEnabled");
            }
            if (microphonePositionInterface.hasRectangularActivePositions)
            {
                AddDataDefinition<List<SOLNOTECMicrophonePositionRectangularCoordinates>>("rectangularActivePositions");
            }
            if (microphonePositionInterface.hasRectangularPosition)
            {
                AddDataDefinition<SOLNOTECMicrophonePositionRectangularCoordinates>("rectangularPosition");
            }

            if (microphonePositionInterface.hasDisableActivePositions)
                AddDataAction("disableActivePositions",
                                         null,
                                         (parameters) => microphonePositionInterface.DisableActivePositions());

            if (microphonePositionInterface.hasEnableActivePositions)
                AddDataAction("enableActivePositions",
                                         null,
                                         (parameters) => microphonePositionInterface.EnableActivePositions());
        }
        /// <summary>
        /// Passes the lists and coordinate objects as they are. All the flags start true, so a
        /// device that leaves these fields null still has a null reference captured here unless it
        /// clears the flag.
        /// </summary>
        private void PopulateSDKValues(SOLNOTECMicrophonePosition microphonePositionInterface)
        {
            onConsole?.Invoke("Setting up Data Captures for (" + Name + ": Microphone Position)");
            if (microphonePositionInterface.hasHorizontalActivePositions)
            {
                AddValue("horizontalActivePositions",
                                    microphonePositionInterface.horizontalActivePositions);
            }
            if (microphonePositionInterface.hasHorizontalPosition)
            {
                AddValue("horizontalPosition",
                                    microphonePositionInterface.horizontalPosition);
            }
            if (microphonePositionInterface.hasIsActivePositionsEnabled)
            {
                AddValue("isActivePositionsEnabled",
                                    microphonePositionInterface.isActivePositionsEnabled);
            }
            if (microphonePositionInterface.hasRectangularActivePositions)
            {
                AddValue("rectangularActivePositions",
                                    microphonePositionInterface.rectangularActivePositions);
            }
            if (microphonePositionInterface.hasRectangularPosition)
            {
                AddValue("rectangularPosition",
                                    microphonePositionInterface.rectangularPosition);
            }
        }
        /// <summary>
        /// Defines isOn and two actions registered as "Off" and "On", capitalised as written. Their
        /// delegates return the result of Off() or On(), so an unset onOff or onOn gives Failure.
        /// </summary>
        private void PopulateSDKCapabilities(SOLNOTECSpeakerProtection speakerProtectionInterface)
        {
            onConsole?.Invoke("Setting up Data Definations for (" + Name + ": Speaker Protection)");
            if (speakerProtectionInterface.hasIsOn)
            {
                AddDataDefinition<Boolean>("isOn");
            }

            if (speakerProtectionInterface.hasOff)
                AddDataAction("Off",
                                         null,
                                         (parameters) => speakerProtectionInterface.Off());

            if (speakerProtectionInterface.hasOn)
                AddDataAction("On",
                                         null,
                                         (parameters) => speakerProtectionInterface.On());
        }
        /// <summary>
        /// Captures isOn only when hasIsOn is set, so clearing the flag drops both the definition
        /// and the value.
        /// </summary>
        private void PopulateSDKValues(SOLNOTECSpeakerProtection speakerProtectionInterface)
        {
            onConsole?.Invoke("Setting up Data Captures for (" + Name + ": Speaker Protection)");
            if (speakerProtectionInterface.hasIsOn)
            {
                AddValue("isOn",
                                    speakerProtectionInterface.isOn);
            }
        }
        #endregion
    }
}
