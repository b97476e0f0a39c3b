/*
 * Binds one device's capabilities to its host entity, which is the only store these helpers write
 * to. Create declares a property or function for each capability the device has, Update publishes
 * their current values, and Dispose removes every function. Properties go into entity.Properties
 * and functions into entity.Functions, both keyed by name, so a later write to a name replaces the
 * earlier one. Capabilities are read again on each call, and a capability that is null at that
 * moment is skipped. Create must run before Update, because some properties and all handlers come
 * only from Create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.EntityModel.Extensions;
using Crestron.DeviceDrivers.SDK.EntityModel;
using SOLNOTEC.BaseClass;
using SOLNOTEC.BaseClass.EntityModel;
using SOLNOTEC.BaseClass.EntityModel.AV;

namespace SOLNOTEC.SDK.EntityModel
{
    /// <summary>
    /// The main part. Every helper of the partial files is a thin way into one store: the host
    /// entity of one device. A declared feedback, data definition, implemented value or property
    /// entity is a named property of the entity; an action, data action, implemented command or
    /// function entity is a named function that the host calls by name.
    /// </summary>
    public partial class CPLLCSDKCapabilities : IDisposable
    {
        #region Attribute

        public Action<string> onConsole;
        /// <summary>
        /// The shared store. The reference is fixed, but every helper below changes its Properties
        /// and Functions dictionaries.
        /// </summary>
        private readonly BaseDriverEntity entity;
        /// <summary>
        /// Supplies Capabilities and Name. Both are read from it at each call, not copied once in
        /// the constructor.
        /// </summary>
        private readonly SOLNOTECBaseDevice device;

        #endregion Attribute

        #region Constructor

        /// <summary>
        /// Only keeps both references. Nothing is declared on the entity until Create runs.
        /// </summary>
        public CPLLCSDKCapabilities(BaseDriverEntity entity, SOLNOTECBaseDevice device)
        {
            this.entity = entity;
            this.device = device;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Reads the device's name on each access, so a rename on the device shows here too.
        /// </summary>
        public string Name { get => device.Name; }

        /// <summary>
        /// The entities under this device's entity, by name.
        /// </summary>
        private IDictionary<string, BaseDriverEntity> subEntities { get => entity.SubEntities; }

        #endregion Properties

        #region Functions

        /// <summary>
        /// Creates the properties and functions of each capability the device has. Where two files
        /// create one type, the comment names the one used.
        /// </summary>
        public void Create()
        {
            // The capabilities are read once into c. Any member that is null is skipped by each,
            // so a device without, for example, audioLevel gets none of its properties or
            // functions.
            var c = device.Capabilities;
            // T is inferred from the static type of each capability member, so the compiler picks
            // the CreateProviderFeedback overload that takes that capability's type.
            each(c.audioCompressor, CreateProviderFeedback);
            each(c.audioDrc, CreateProviderFeedback);
            each(c.audioEqualizer, CreateProviderFeedback);
            each(c.audioLevel, CreateProviderFeedback);
            each(c.audioLevelConfiguration, CreateProviderFeedback);
            each(c.audioLimiter, CreateProviderFeedback);
            // AudioLowCut and MicrophonePosition: the functions of the property entities, which set
            // the value and publish it when no handler is set. Their properties come with the first
            // Update.
            each(c.audioLowCut, CreateSOLNOTECAudioLowCut);
            each(c.microphonePosition, CreateSOLNOTECMicrophonePosition);
            each(c.audioMixer, PopulateSDKCapabilities);
            each(c.audioOutputMonitoring, PopulateSDKCapabilities);
            each(c.audioStereoBalance, PopulateSDKCapabilities);
            each(c.audioSurround, PopulateSDKCapabilities);
            each(c.audioTone, PopulateSDKCapabilities);
            each(c.speakerProtection, PopulateSDKCapabilities);
            each(c.consumable, implement);
            each(c.mediaBridging, implement);
            each(c.mediaChannel, implement);
            each(c.mediaMenuButton, implement);
            // MediaPlayback: the implementations, which add every command to the properties that the
            // property entities add.
            each(c.mediaPlayback, implement);
            // Update has no step for securitySystemZone, controlPanel, devicePower, powerMeter,
            // shadeAdvancedMotorControls, sceneController or menuButton. Their values are written
            // only during Create.
            each(c.radioTuner, CreateSOLNOTECRadioTuner);
            each(c.videoContent, CreateSOLNOTECVideoContent);
            each(c.voiceControl, CreateSOLNOTECVoiceControl);
            each(c.securitySystemZone, CreateSOLNOTECSecuritySystemZone);
            each(c.controlPanel, CreateSOLNOTECControlPanel);
            each(c.devicePower, CreateSOLNOTECDevicePower);
            each(c.imageConfiguration, CreateSOLNOTECImageConfiguration);
            each(c.powerMeter, CreateSOLNOTECPowerMeter);
            each(c.powerBank, CreateSOLNOTECPowerBank);
            each(c.shadeAdvancedMotorControls, CreateSOLNOTECShadeAdvancedMotorControls);
            each(c.sceneController, CreateSOLNOTECSceneController);
            each(c.menuButton, CreateSOLNOTECMenuButton);
        }

        /// <summary>
        /// Publishes the current values of each capability the device has.
        /// </summary>
        public void Update()
        {
            // The capabilities are read again here. A capability that was null during Create but
            // is set now gets its values published, but it has no functions.
            var c = device.Capabilities;
            each(c.audioCompressor, SyncProviderFeedback);
            each(c.audioDrc, SyncProviderFeedback);
            each(c.audioEqualizer, SyncProviderFeedback);
            each(c.audioLevel, SyncProviderFeedback);
            each(c.audioLevelConfiguration, SyncProviderFeedback);
            each(c.audioLimiter, SyncProviderFeedback);
            // AudioLowCut: the property entities' update, which its own functions call; the provider
            // feedbacks publish the same value.
            each(c.audioLowCut, UpdateSOLNOTECAudioLowCut);
            // MicrophonePosition: the data definitions, which publish all five values where the
            // property entities publish one.
            each(c.microphonePosition, PopulateSDKValues);
            each(c.audioMixer, PopulateSDKValues);
            each(c.audioOutputMonitoring, PopulateSDKValues);
            each(c.audioStereoBalance, PopulateSDKValues);
            each(c.audioSurround, PopulateSDKValues);
            each(c.audioTone, PopulateSDKValues);
            each(c.speakerProtection, PopulateSDKValues);
            // Consumable, bridging, channel and menu button values come from implementDefaults,
            // which writes default values through the same store.
            each(c.consumable, implementDefaults);
            each(c.mediaBridging, implementDefaults);
            each(c.mediaChannel, implementDefaults);
            each(c.mediaMenuButton, implementDefaults);
            // MediaPlayback: the property entities, the only part that publishes its values.
            each(c.mediaPlayback, UpdateSOLNOTECMediaPlayback);
            each(c.radioTuner, UpdateSOLNOTECRadioTuner);
            each(c.videoContent, UpdateSOLNOTECVideoContent);
            each(c.voiceControl, UpdateSOLNOTECVoiceControl);
            each(c.imageConfiguration, UpdateSOLNOTECImageConfiguration);
            each(c.powerBank, UpdateSOLNOTECPowerBank);
        }

        /// <summary>
        /// Removes the device's functions, so the host reaches none of its handlers.
        /// </summary>
        public void Dispose()
        {
            // Only the functions are cleared. The properties stay in entity.Properties, so the
            // host can still read the last published values. Calling Create again rebuilds the
            // functions, because function() creates any missing entry.
            entity.Functions.Clear();
        }

        /// <summary>
        /// Runs step only for a non-null capability, so each(null, step) does nothing. The class
        /// constraint lets the null check work for any capability type.
        /// </summary>
        private static void each<T>(T capability, Action<T> step) where T : class
        {
            if (capability != null) { step(capability); }
        }

        /// <summary>
        /// Gets or creates the function entry. A second call with the same name returns the same
        /// object, so one helper can set Handler and another can set Values on the same entry. For
        /// example, both AddFunctionEntity overloads can act on the same name.
        /// </summary>
        private DriverEntityFunction function(string name)
        {
            if (!entity.Functions.TryGetValue(name, out var function)) { entity.Functions[name] = function = new DriverEntityFunction(); }
            return function;
        }

        /// <summary>
        /// Replaces only the Handler and keeps any Values already set. If two capabilities register
        /// the same name, such as "disable" for the compressor and the limiter, the later handler
        /// replaces the earlier one.
        /// </summary>
        private void addFunction(string name, Func<IDictionary<string, DriverEntityValue>, DriverEntityCommandResult> handler)
        {
            function(name).Handler = handler;
        }

        /// <summary>
        /// Returns the same device instance that the constructor received.
        /// </summary>
        private SOLNOTECBaseDevice GetSOLNOTECDevice()
        {
            return device;
        }

        // Feedbacks and provider actions (ProviderFeedbacks) ---------------------------------------

        /// <summary>
        /// Declares a property with the default value of T. The range, values and unit name what
        /// describes the value; the store keeps the value alone.
        /// </summary>
        private void CreateProviderFeedback<T>(string name, string range = null, string relativeRange = null, string capabilityValues = null, string unit = null, string description = null, SOLNOTECRange valueRange = null)
        {
            // Stores default(T) and ignores the other arguments. For example,
            // CreateProviderFeedback<double>("threshold") stores 0.0, <bool> stores false, and
            // <string> stores null.
            SetFeedbackValue(name, default(T));
        }

        private void SetFeedbackValue<T>(string name, T value)
        {
            // The indexer adds the name or overwrites it, with no type check. The same name can
            // therefore hold a double first and a SOLNOTECRange after a later call.
            entity.Properties[name] = value;
        }

        /// <summary>
        /// These four helpers all write through SetFeedbackValue. Creating and updating a value do
        /// the same thing, and the last write wins.
        /// </summary>
        private void CreateAppCapability<T>(string name, T value) { SetFeedbackValue(name, value); }

        private void UpdateAppCapability<T>(string name, T value) { SetFeedbackValue(name, value); }

        private void CreateProviderCapability(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        private void UpdateProviderCapability(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        /// <summary>
        /// No check that minimum is at most maximum. For example, CreateValueRange(0, 100) gives
        /// minimum 0 and maximum 100, and (100, 0) is kept exactly as given.
        /// </summary>
        private SOLNOTECRange CreateValueRange(double minimum, double maximum)
        {
            return new SOLNOTECRange() { minimum = minimum, maximum = maximum };
        }

        /// <summary>
        /// Adds a function whose handler answers the host. setValue describes the value it works
        /// on, and the host is offered that description.
        /// </summary>
        private void CreateProviderAction(string name, Action<SOLNOTECAction> setValue, Func<IDictionary<string, DriverEntityValue>, DriverEntityCommandResult> handler)
        {
            // setValue fills a fresh action. Values is set to that action only when setValue was
            // given. With null, Values is cleared, even on a function that already existed, and
            // Handler is always replaced.
            var action = new SOLNOTECAction();
            setValue?.Invoke(action);
            var function = this.function(name);
            function.Handler = handler;
            function.Values = setValue is null ? null : action;
        }

        private static void describe<T>(SOLNOTECAction action, string range = null, string unit = null)
        {
            // The argument is always named after _ActionArguments.Value. The type is Number only
            // for double, so string, bool and enums become String. For enums, values lists the
            // member names in declaration order. For example, describe<SOLNOTECAudioDrcNightMode>
            // gives String plus the night-mode names, while describe<string> gives String and no
            // values.
            action.argument = _ActionArguments.Value.ToDescription();
            action.type = typeof(T) == typeof(double) ? JsonDataType.Number : JsonDataType.String;
            action.range = range;
            action.unit = unit;
            action.values = typeof(T).IsEnum ? Enum.GetNames(typeof(T)).ToList() : null;
        }

        /// <summary>
        /// No range, only a unit, which is the dB description from _Ranges.
        /// </summary>
        private void SetValueAudioCompressor_Threshold(SOLNOTECAction action) { describe<double>(action, null, _Ranges.Db.ToDescription()); }

        private void SetValueAudioDrc_NightMode(SOLNOTECAction action) { describe<SOLNOTECAudioDrcNightMode>(action); }

        /// <summary>
        /// The range here is the name of a capability property, supportedPresets, not numbers. The
        /// host is pointed to the property that holds the allowed presets.
        /// </summary>
        private void SetValueAudioEqualizer_Preset(SOLNOTECAction action) { describe<string>(action, _Capabilities.AudioEqualizer_SupportedPresets.ToDescription()); }

        private void SetValueAudioLevel_Decibel(SOLNOTECAction action) { describe<double>(action, _Capabilities.AudioLevel_DecibelRange.ToDescription()); }

        private void SetValueAudioLevel_Mode(SOLNOTECAction action) { describe<SOLNOTECAudioLevelMode>(action); }

        private void SetValueAudioLevel_RelativeRange(SOLNOTECAction action) { describe<double>(action, _Capabilities.AudioLevel_RelativeRange.ToDescription()); }

        /// <summary>
        /// The Abstracted variants set only range. Argument, type, unit and values keep whatever a
        /// new SOLNOTECAction holds.
        /// </summary>
        private void SetValueAudioLevel_RelativeRangeAbstracted(SOLNOTECAction action) { action.range = _Capabilities.AudioLevel_RelativeRange.ToDescription(); }

        private void SetValueAudioLevelConfiguration_MaximumRange(SOLNOTECAction action) { describe<double>(action, _Capabilities.AudioLevelConfiguration_MaximumRange.ToDescription()); }

        private void SetValueAudioLevelConfiguration_MaximumRangeAbstracted(SOLNOTECAction action) { action.range = _Capabilities.AudioLevelConfiguration_MaximumRange.ToDescription(); }

        /// <summary>
        /// The Decibel variants use the separate decibel-range capability names, where the plain
        /// variants use the range names.
        /// </summary>
        private void SetValueAudioLevelConfiguration_MaximumRangeDecibel(SOLNOTECAction action) { describe<double>(action, _Capabilities.AudioLevelConfiguration_MaximumDecibelRange.ToDescription()); }

        private void SetValueAudioLevelConfiguration_MinimumRange(SOLNOTECAction action) { describe<double>(action, _Capabilities.AudioLevelConfiguration_MinimumRange.ToDescription()); }

        private void SetValueAudioLevelConfiguration_MinimumRangeAbstracted(SOLNOTECAction action) { action.range = _Capabilities.AudioLevelConfiguration_MinimumRange.ToDescription(); }

        private void SetValueAudioLevelConfiguration_MinimumRangeDecibel(SOLNOTECAction action) { describe<double>(action, _Capabilities.AudioLevelConfiguration_MinimumDecibelRange.ToDescription()); }

        private void SetValueAudioLevelConfiguration_StartupRange(SOLNOTECAction action) { describe<double>(action, _Capabilities.AudioLevelConfiguration_StartupRange.ToDescription()); }

        private void SetValueAudioLevelConfiguration_StartupRangeAbstracted(SOLNOTECAction action) { action.range = _Capabilities.AudioLevelConfiguration_StartupRange.ToDescription(); }

        private void SetValueAudioLevelConfiguration_StartupRangeDecibel(SOLNOTECAction action) { describe<double>(action, _Capabilities.AudioLevelConfiguration_StartupDecibelRange.ToDescription()); }

        // Data definitions and data actions (DataDefinitions) --------------------------------------

        private void AddDataDefinition<T>(string name, string range = null, string relativeRange = null, string capabilityValues = null, string unit = null, string description = null, SOLNOTECRange valueRange = null)
        {
            // Forwards every argument, so a data definition also stores only default(T).
            CreateProviderFeedback<T>(name, range, relativeRange, capabilityValues, unit, description, valueRange);
        }

        private void AddValue<T>(string name, T value) { SetFeedbackValue(name, value); }

        /// <summary>
        /// Adds a function that runs execute, if given, and then answer. A failure of execute is
        /// the answer. An answer of values publishes those the entity holds; otherwise it is the
        /// command's result.
        /// </summary>
        private void AddDataAction(string name, Func<IDictionary<string, DriverEntityValue>, object> execute, Func<IDictionary<string, DriverEntityValue>, object> answer)
        {
            // Trace: if execute returns a DriverEntityCommandResult, that result is returned and
            // answer never runs. Any other return from execute, including null, is ignored. answer
            // must not be null, because it is always called once execute has not failed.
            addFunction(name, (arguments) =>
            {
                if (execute?.Invoke(arguments) is DriverEntityCommandResult failure) { return failure; }
                var result = answer(arguments);
                // Only an IDictionary<string, object> matches this pattern. A Dictionary<string,
                // double> does not match, publishes nothing, and its handler returns null.
                if (result is IDictionary<string, object> values)
                {
                    // Only keys already declared on the entity are written. For example, an answer
                    // of {"mode": x, "other": 1}, where "other" was never declared, stores mode
                    // alone.
                    foreach (var value in values.Where(v => entity.Properties.ContainsKey(v.Key))) { SetFeedbackValue(value.Key, value.Value); }
                }
                // A values answer is not a DriverEntityCommandResult, so the handler returns null.
                // AddFunctionEntity treats that same null as success.
                return result as DriverEntityCommandResult;
            });
        }

        // The ranges and lists of the data definitions are published as their values.

        private void AddGainDataDefinition(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        private void AddGainCaptureValue(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        private void AddBalanceDataDefinition(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        private void AddBalanceCaptureValue(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        private void AddModeDataDefinition(string name, List<string> values) { SetFeedbackValue(name, values); }

        private void AddModeCaptureValue(string name, List<string> values) { SetFeedbackValue(name, values); }

        private void AddDecibelDataDefinition(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        private void AddDecibelCaptureValue(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        private void AddRelativeDataDefinition(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        private void AddRelativeCaptureValue(string name, SOLNOTECRange range) { SetFeedbackValue(name, range); }

        // Implemented values and commands (Implementations) ----------------------------------------

        private void implement<T>(string name, string range = null, string relativeRange = null, string capabilityValues = null)
        {
            // Only the first four arguments are forwarded, and only default(T) is stored.
            CreateProviderFeedback<T>(name, range, relativeRange, capabilityValues);
        }

        /// <summary>
        /// Stores the list itself as the value under the name.
        /// </summary>
        private void implement(string name, List<string> values) { SetFeedbackValue(name, values); }

        /// <summary>
        /// Adds a command. dispatch gets the call and runs it through its callback; a call it does
        /// not run fails.
        /// </summary>
        private void implement(string name, Action<CommandEvent> dispatch, Func<IDictionary<string, DriverEntityValue>, DriverEntityCommandResult> execute)
        {
            addFunction(name, (arguments) =>
            {
                // Failure is the answer unless dispatch runs the callback before it returns.
                var result = DriverEntityCommandResult.Failure;
                // If dispatch runs callback at once, execute's result is returned. If dispatch
                // only keeps the event and runs it later, the host has already received Failure,
                // and the later assignment changes nothing the host sees. execute runs only
                // through the callback.
                dispatch(new CommandEvent() { callback = () => result = execute(arguments) });
                return result;
            });
        }

        /// <summary>
        /// Another alias of SetFeedbackValue. It overwrites whatever Create stored under the name.
        /// </summary>
        private void setDefaultValueForCapabilityFeedback<T>(string name, T value) { SetFeedbackValue(name, value); }

        // Property and function entities (PropertyEntities) ---------------------------------------

        private void AddPropertyEntity<T>(string name) { CreateProviderFeedback<T>(name); }

        private void UpdatePropertyEntity<T>(string name, T value) { SetFeedbackValue(name, value); }

        /// <summary>
        /// Sets only Values and leaves Handler as it is. The entry has no handler unless the other
        /// overload, or another helper, adds one under the same name.
        /// </summary>
        private void AddFunctionEntity(string name, Dictionary<int, string> presets) { UpdateFunctionEntity(name, presets); }

        private void UpdateFunctionEntity(string name, Dictionary<int, string> presets)
        {
            // Replaces the presets on each call. Passing null clears them.
            function(name).Values = presets;
        }

        /// <summary>
        /// Adds a function: validate answers the host, and execute runs only when it succeeded.
        /// </summary>
        private void AddFunctionEntity(string name, Action<IDictionary<string, DriverEntityValue>> execute, Func<IDictionary<string, DriverEntityValue>, DriverEntityCommandResult> validate)
        {
            // validate must not be null, because it is always called. A null result counts as
            // success: execute runs and null is returned. Any other result, such as Failure, skips
            // execute and is returned unchanged. execute's own outcome never reaches the host.
            addFunction(name, (arguments) =>
            {
                var result = validate(arguments);
                if (result is null) { execute?.Invoke(arguments); }
                return result;
            });
        }

        #endregion Functions

        #region Names

        /// <summary>
        /// Carries the callback that implement's dispatch receives. Running it stores execute's
        /// result in the handler's local variable.
        /// </summary>
        private class CommandEvent
        {
            public Action callback;
        }

        /// <summary>
        /// The property names, each in its Description attribute. Members are in alphabetical
        /// order, so the order carries no meaning.
        /// </summary>
        private enum _Feedbacks
        {
            [Description("decibels")] Decibels,
            [Description("isDrcOn")] IsDrcOn,
            [Description("isEnabled")] IsEnabled,
            [Description("isLimiting")] IsLimiting,
            [Description("isMuted")] IsMuted,
            [Description("isOn")] IsOn,
            [Description("maximum")] Maximum,
            [Description("maximumDecibels")] MaximumDecibels,
            [Description("minIsNegativeInfinity")] MinIsNegativeInfinity,
            [Description("minimum")] Minimum,
            [Description("minimumDecibels")] MinimumDecibels,
            [Description("mode")] Mode,
            [Description("nightMode")] NightMode,
            [Description("preset")] Preset,
            [Description("relative")] Relative,
            [Description("startup")] Startup,
            [Description("startupDecibels")] StartupDecibels,
            [Description("threshold")] Threshold
        }

        /// <summary>
        /// The function names. Several Description texts repeat, such as "disable" and "enable" for
        /// both the compressor and the limiter. On one entity, those names would share a single
        /// function entry.
        /// </summary>
        private enum _CapabilityNames
        {
            [Description("disable")] AudioCompressor_Disable,
            [Description("enable")] AudioCompressor_Enable,
            [Description("setThreshold")] AudioCompressor_SetThreshold,
            [Description("drcOff")] AudioDrc_DrcOff,
            [Description("drcOn")] AudioDrc_DrcOn,
            [Description("setNightMode")] AudioDrc_SetNightMode,
            [Description("toggleDrc")] AudioDrc_ToggleDrc,
            [Description("recallPreset")] AudioEqualizer_RecallPreset,
            [Description("lower")] AudioLevel_Lower,
            [Description("mute")] AudioLevel_Mute,
            [Description("raise")] AudioLevel_Raise,
            [Description("setDecibels")] AudioLevel_SetDecibels,
            [Description("setMode")] AudioLevel_SetMode,
            [Description("setRelative")] AudioLevel_SetRelative,
            [Description("setToDefault")] AudioLevel_SetToDefault,
            [Description("toggleMute")] AudioLevel_ToggleMute,
            [Description("unmute")] AudioLevel_Unmute,
            [Description("lowerMaximum")] AudioLevelConfiguration_LowerMaximum,
            [Description("lowerMinimum")] AudioLevelConfiguration_LowerMinimum,
            [Description("lowerStartup")] AudioLevelConfiguration_LowerStartup,
            [Description("raiseMaximum")] AudioLevelConfiguration_RaiseMaximum,
            [Description("raiseMinimum")] AudioLevelConfiguration_RaiseMinimum,
            [Description("raiseStartup")] AudioLevelConfiguration_RaiseStartup,
            [Description("setMaximum")] AudioLevelConfiguration_SetMaximum,
            [Description("setMaximumDecibels")] AudioLevelConfiguration_SetMaximumDecibels,
            [Description("setMaximumToDefault")] AudioLevelConfiguration_SetMaximumToDefault,
            [Description("setMinimum")] AudioLevelConfiguration_SetMinimum,
            [Description("setMinimumDecibels")] AudioLevelConfiguration_SetMinimumDecibels,
            [Description("setMinimumToDefault")] AudioLevelConfiguration_SetMinimumToDefault,
            [Description("setStartup")] AudioLevelConfiguration_SetStartup,
            [Description("setStartupDecibels")] AudioLevelConfiguration_SetStartupDecibels,
            [Description("setStartupToDefault")] AudioLevelConfiguration_SetStartupToDefault,
            [Description("disable")] AudioLimiter_Disable,
            [Description("enable")] AudioLimiter_Enable,
            [Description("off")] AudioLowCut_Off,
            [Description("on")] AudioLowCut_On,
            [Description("toggle")] AudioLowCut_Toggle
        }

        /// <summary>
        /// Names of the range and list properties. The describe helpers use them as range text, so
        /// the host looks up the limits by name.
        /// </summary>
        private enum _Capabilities
        {
            [Description("supportedPresets")] AudioEqualizer_SupportedPresets,
            [Description("decibelRange")] AudioLevel_DecibelRange,
            [Description("relativeRange")] AudioLevel_RelativeRange,
            [Description("maximumRange")] AudioLevelConfiguration_MaximumRange,
            [Description("maximumDecibelRange")] AudioLevelConfiguration_MaximumDecibelRange,
            [Description("minimumRange")] AudioLevelConfiguration_MinimumRange,
            [Description("minimumDecibelRange")] AudioLevelConfiguration_MinimumDecibelRange,
            [Description("startupRange")] AudioLevelConfiguration_StartupRange,
            [Description("startupDecibelRange")] AudioLevelConfiguration_StartupDecibelRange
        }

        /// <summary>
        /// The unit text that SetValueAudioCompressor_Threshold offers with its action.
        /// </summary>
        private enum _Ranges
        {
            [Description("dB")] Db
        }

        /// <summary>
        /// The one argument name that describe gives every described action.
        /// </summary>
        private enum _ActionArguments
        {
            [Description("value")] Value
        }

        #endregion Names
    }
}
