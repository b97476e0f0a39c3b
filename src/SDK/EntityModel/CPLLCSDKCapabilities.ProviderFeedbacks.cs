/*
 * Exposes seven audio component types to the host, each through a pair of overloads:
 * CreateProviderFeedback registers feedbacks, capabilities and actions, and SyncProviderFeedback
 * pushes the component's current values into them. Every registration is gated by one of the
 * component's has-flags, so a component only shows what it reports it supports. Actions are
 * lambdas that capture the component and call its method when the host invokes them; any argument
 * is read from the action dictionary under the Value key. Each Sync overload tests the same flag
 * conditions as its Create overload, so it only sets feedbacks and capabilities that Create
 * registered. Actions have no Sync step.
 */
using System;
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Extensions;
using SOLNOTEC.BaseClass.EntityModel.AV;
using Crestron.DeviceDrivers.EntityModel.Data;

namespace SOLNOTEC.SDK.EntityModel
{
    public partial class CPLLCSDKCapabilities : IDisposable
    {
        /// <summary>
        /// The overload is picked by the compile-time type of the argument. The compressor gets an
        /// enabled flag, a threshold in decibels, and enable, disable and set-threshold actions.
        /// </summary>
        private void CreateProviderFeedback(SOLNOTECAudioCompressor sendingClass)
        {
            // Create and Sync write the same console line, so the log alone does not tell which
            // one ran. Nothing is written when no listener is attached.
            onConsole?.Invoke($"{Name}: AudioCompressor");

            // The limiter overload registers the same IsEnabled key, so both component types use
            // one feedback name.
            if (sendingClass.hasIsEnabled)
            {
                CreateProviderFeedback<bool>(_Feedbacks.IsEnabled.ToDescription());
            }

            if (sendingClass.hasThreshold)
            {
                // The Db range name goes in the fifth argument, where other double feedbacks in
                // this file pass a capability name in the second, third or fourth.
                CreateProviderFeedback<double>(_Feedbacks.Threshold.ToDescription(), null, null, null, _Ranges.Db.ToDescription());
            }

            if (sendingClass.hasDisable)
            {
                // The lambda captures this sendingClass instance, so each later invocation calls
                // the component that was passed at registration. The null second argument is used
                // by actions that read no value from the dictionary.
                CreateProviderAction(_CapabilityNames.AudioCompressor_Disable.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.Disable();
                });
            }

            if (sendingClass.hasEnable)
            {
                CreateProviderAction(_CapabilityNames.AudioCompressor_Enable.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.Enable();
                });
            }

            if (sendingClass.hasSetThreshold)
            {
                // SetValueAudioCompressor_Threshold is passed as the second argument, as every
                // other action here that reads a value does.
                CreateProviderAction(_CapabilityNames.AudioCompressor_SetThreshold.ToDescription(), SetValueAudioCompressor_Threshold, (dictionary) =>
                {
                    // GetActionValue reads the Value entry as a double and hands it straight to
                    // SetThreshold. The component's return value goes back to the caller, and
                    // anything it throws is not caught here.
                    return sendingClass.SetThreshold(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }
        }

        /// <summary>
        /// Sends the current enabled state and threshold. Each value is only sent when its flag is
        /// set, matching the feedbacks Create registered.
        /// </summary>
        private void SyncProviderFeedback(SOLNOTECAudioCompressor sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioCompressor");

            // The trailing comments give the C# type of the value that is sent.
            if (sendingClass.hasIsEnabled) SetFeedbackValue(_Feedbacks.IsEnabled.ToDescription(), sendingClass.isEnabled); //bool
            if (sendingClass.hasThreshold) SetFeedbackValue(_Feedbacks.Threshold.ToDescription(), sendingClass.threshold); //double     
        }

        /// <summary>
        /// DRC support: an on flag, a night-mode enum feedback, and off, on, set-night-mode and
        /// toggle actions.
        /// </summary>
        private void CreateProviderFeedback(SOLNOTECAudioDrc sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioDrc");

            if (sendingClass.hasIsDrcOn)
            {
                CreateProviderFeedback<bool>(_Feedbacks.IsDrcOn.ToDescription());
            }

            if (sendingClass.hasNightMode)
            {
                // The feedback is typed by the SOLNOTECAudioDrcNightMode enum, and SetNightMode
                // below reads its argument as that same type.
                CreateProviderFeedback<SOLNOTECAudioDrcNightMode>(_Feedbacks.NightMode.ToDescription());
            }

            if (sendingClass.hasDrcOff)
            {
                CreateProviderAction(_CapabilityNames.AudioDrc_DrcOff.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.DrcOff();
                });
            }

            if (sendingClass.hasDrcOn)
            {
                CreateProviderAction(_CapabilityNames.AudioDrc_DrcOn.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.DrcOn();
                });
            }

            if (sendingClass.hasSetNightMode)
            {
                // The dictionary value is converted to the night-mode enum before SetNightMode is
                // called.
                CreateProviderAction(_CapabilityNames.AudioDrc_SetNightMode.ToDescription(), SetValueAudioDrc_NightMode, (dictionary) =>
                {
                    return sendingClass.SetNightMode(dictionary.GetActionValue<SOLNOTECAudioDrcNightMode>(_ActionArguments.Value.ToDescription()));
                });
            }

            // The toggle, like DrcOff and DrcOn, takes no argument and only calls the component.
            if (sendingClass.hasToggleDrc)
            {
                CreateProviderAction(_CapabilityNames.AudioDrc_ToggleDrc.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.ToggleDrc();
                });
            }
        }

        /// <summary>
        /// Sends the DRC on state and night mode under the same keys Create used.
        /// </summary>
        private void SyncProviderFeedback(SOLNOTECAudioDrc sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioDrc");

            if (sendingClass.hasIsDrcOn) SetFeedbackValue(_Feedbacks.IsDrcOn.ToDescription(), sendingClass.isDrcOn); //bool
            if (sendingClass.hasNightMode) SetFeedbackValue(_Feedbacks.NightMode.ToDescription(), sendingClass.nightMode); //SOLNOTECAudioDrcNightMode
        }


        /// <summary>
        /// The equalizer's preset list is published as a capability, which the Preset feedback and
        /// RecallPreset action depend on.
        /// </summary>
        private void CreateProviderFeedback(SOLNOTECAudioEqualizer sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioEqualizer");

            // The list is needed by the feedback and by the recall action, so either flag creates
            // it. For example, a component with only hasRecallPreset set gets the list and the
            // RecallPreset action but no Preset feedback.
            if (sendingClass.hasPreset || sendingClass.hasRecallPreset)
            {
                CreateAppCapability(_Capabilities.AudioEqualizer_SupportedPresets.ToDescription(), sendingClass.supportedPresets);
            }

            if (sendingClass.hasPreset)
            {
                // The preset list's capability name goes in the fourth argument, so the Preset
                // feedback is tied to that list.
                CreateProviderFeedback<string>(_Feedbacks.Preset.ToDescription(), null, null, _Capabilities.AudioEqualizer_SupportedPresets.ToDescription());
            }

            if (sendingClass.hasRecallPreset)
            {
                // The preset name is read as a string and passed to RecallPreset unchanged.
                CreateProviderAction(_CapabilityNames.AudioEqualizer_RecallPreset.ToDescription(), SetValueAudioEqualizer_Preset, (dictionary) =>
                {
                    return sendingClass.RecallPreset(dictionary.GetActionValue<string>(_ActionArguments.Value.ToDescription()));
                });
            }
        }

        /// <summary>
        /// Sends the current preset, then the preset list.
        /// </summary>
        private void SyncProviderFeedback(SOLNOTECAudioEqualizer sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioEqualizer");

            if (sendingClass.hasPreset) SetFeedbackValue(_Feedbacks.Preset.ToDescription(), sendingClass.preset); //string     
            
            // The list is updated on every Sync, not only when it is created, and under the same
            // either-flag condition Create used.
            if (sendingClass.hasPreset || sendingClass.hasRecallPreset) UpdateAppCapability(_Capabilities.AudioEqualizer_SupportedPresets.ToDescription(), sendingClass.supportedPresets);
        }

        /// <summary>
        /// The largest group: decibel and relative levels with their ranges, mute state, mode, and
        /// raise, lower, mute and set actions.
        /// </summary>
        private void CreateProviderFeedback(SOLNOTECAudioLevel sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioLevel");

            // The Decibels feedback below names this range, and this condition includes
            // hasDecibels, so whenever that feedback exists the range does too. With only
            // hasSetDecibels set, the range and the SetDecibels action exist but no Decibels
            // feedback.
            if (sendingClass.hasDecibels || sendingClass.hasSetDecibels)
            {
                CreateAppCapability(_Capabilities.AudioLevel_DecibelRange.ToDescription(), sendingClass.decibelRange);
            }

            // The relative range is created with CreateProviderCapability, and the decibel range
            // above with CreateAppCapability. Sync updates each one the same way it was created.
            if (sendingClass.hasRelative || sendingClass.hasSetRelative)
            {
                CreateProviderCapability(_Capabilities.AudioLevel_RelativeRange.ToDescription(), sendingClass.relativeRange);
            }

            if (sendingClass.hasDecibels)
            {
                // The decibel range's name is passed in the second argument.
                CreateProviderFeedback<double>(_Feedbacks.Decibels.ToDescription(), _Capabilities.AudioLevel_DecibelRange.ToDescription());
            }

            if (sendingClass.hasIsMuted)
            {
                CreateProviderFeedback<bool>(_Feedbacks.IsMuted.ToDescription());
            }

            if (sendingClass.hasMinIsNegativeInfinity)
            {
                CreateProviderFeedback<bool>(_Feedbacks.MinIsNegativeInfinity.ToDescription());
            }

            if (sendingClass.hasMode)
            {
                CreateProviderFeedback<SOLNOTECAudioLevelMode>(_Feedbacks.Mode.ToDescription());
            }

            if (sendingClass.hasRelative)
            {
                // The relative feedback passes its range name in the third argument, unlike
                // Decibels, and also gets CreateValueRange(0, 1) as the seventh.
                CreateProviderFeedback<double>(_Feedbacks.Relative.ToDescription(), null, _Capabilities.AudioLevel_RelativeRange.ToDescription(), null, null, null, CreateValueRange(0, 1));
            }

            if (sendingClass.hasLower)
            {
                // Lower and Raise pass the RelativeRangeAbstracted delegate, yet their lambdas
                // read nothing from the dictionary and call Lower or Raise with no argument.
                CreateProviderAction(_CapabilityNames.AudioLevel_Lower.ToDescription(), SetValueAudioLevel_RelativeRangeAbstracted, (dictionary) =>
                {
                    return sendingClass.Lower();
                });
            }

            if (sendingClass.hasMute)
            {
                CreateProviderAction(_CapabilityNames.AudioLevel_Mute.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.Mute();
                });
            }

            if (sendingClass.hasRaise)
            {
                CreateProviderAction(_CapabilityNames.AudioLevel_Raise.ToDescription(), SetValueAudioLevel_RelativeRangeAbstracted, (dictionary) =>
                {
                    return sendingClass.Raise();
                });
            }

            if (sendingClass.hasSetDecibels)
            {
                // The SetDecibels action pairs with the decibel range created above. It passes the
                // dictionary's Value as a double.
                CreateProviderAction(_CapabilityNames.AudioLevel_SetDecibels.ToDescription(), SetValueAudioLevel_Decibel, (dictionary) =>
                {
                    return sendingClass.SetDecibels(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }

            if (sendingClass.hasSetMode)
            {
                CreateProviderAction(_CapabilityNames.AudioLevel_SetMode.ToDescription(), SetValueAudioLevel_Mode, (dictionary) =>
                {
                    return sendingClass.SetMode(dictionary.GetActionValue<SOLNOTECAudioLevelMode>(_ActionArguments.Value.ToDescription()));
                });
            }

            if (sendingClass.hasSetRelative)
            {
                CreateProviderAction(_CapabilityNames.AudioLevel_SetRelative.ToDescription(), SetValueAudioLevel_RelativeRange, (dictionary) =>
                {
                    return sendingClass.SetRelative(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }

            if (sendingClass.hasSetToDefault)
            {
                CreateProviderAction(_CapabilityNames.AudioLevel_SetToDefault.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.SetToDefault();
                });
            }

            if (sendingClass.hasToggleMute)
            {
                CreateProviderAction(_CapabilityNames.AudioLevel_ToggleMute.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.ToggleMute();
                });
            }

            if (sendingClass.hasUnmute)
            {
                CreateProviderAction(_CapabilityNames.AudioLevel_Unmute.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.Unmute();
                });
            }
        }

        /// <summary>
        /// Sends the level values and both ranges under the same flag conditions Create used.
        /// </summary>
        private void SyncProviderFeedback(SOLNOTECAudioLevel sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioLevel");

            // The decibel range is updated before the decibels value, while the relative range is
            // updated after the relative value at the end.
            if (sendingClass.hasDecibels || sendingClass.hasSetDecibels) UpdateAppCapability(_Capabilities.AudioLevel_DecibelRange.ToDescription(), sendingClass.decibelRange); 
            if (sendingClass.hasDecibels) SetFeedbackValue(_Feedbacks.Decibels.ToDescription(), sendingClass.decibels); //double
            if (sendingClass.hasIsMuted) SetFeedbackValue(_Feedbacks.IsMuted.ToDescription(), sendingClass.isMuted); //bool
            if (sendingClass.hasMinIsNegativeInfinity) SetFeedbackValue(_Feedbacks.MinIsNegativeInfinity.ToDescription(), sendingClass.minIsNegativeInfinity); //bool
            if (sendingClass.hasMode) SetFeedbackValue(_Feedbacks.Mode.ToDescription(), sendingClass.mode); //SOLNOTECAudioLevelMode
            if (sendingClass.hasRelative) SetFeedbackValue(_Feedbacks.Relative.ToDescription(), sendingClass.relative); //double
            // Uses UpdateProviderCapability, matching the CreateProviderCapability used for this
            // range in Create.
            if (sendingClass.hasRelative || sendingClass.hasSetRelative) UpdateProviderCapability(_Capabilities.AudioLevel_RelativeRange.ToDescription(), sendingClass.relativeRange); 
        }


        /// <summary>
        /// The level configuration has three limits: maximum, minimum and startup. Each has a
        /// relative value, a decibel value, a range for each, and raise, lower, set, set-decibels
        /// and set-to-default actions.
        /// </summary>
        private void CreateProviderFeedback(SOLNOTECAudioLevelConfiguration sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioLevelConfiguration");

            // The six ranges follow one pattern: each is created when its value feedback or its
            // set action is supported, because the feedback names it. For example, hasSetMaximum
            // alone creates the maximum range and the SetMaximum action, with no Maximum feedback.
            if (sendingClass.hasMaximumDecibels || sendingClass.hasSetMaximumDecibels)
            {
                CreateAppCapability(_Capabilities.AudioLevelConfiguration_MaximumDecibelRange.ToDescription(), sendingClass.maximumDecibelRange);
            }

            if (sendingClass.hasMaximum || sendingClass.hasSetMaximum)
            {
                CreateAppCapability(_Capabilities.AudioLevelConfiguration_MaximumRange.ToDescription(), sendingClass.maximumRange);
            }

            if (sendingClass.hasMinimumDecibels || sendingClass.hasSetMinimumDecibels)
            {
                CreateAppCapability(_Capabilities.AudioLevelConfiguration_MinimumDecibelRange.ToDescription(), sendingClass.minimumDecibelRange);
            }

            if (sendingClass.hasMinimum || sendingClass.hasSetMinimum)
            {
                CreateAppCapability(_Capabilities.AudioLevelConfiguration_MinimumRange.ToDescription(), sendingClass.minimumRange);
            }

            if (sendingClass.hasStartupDecibels || sendingClass.hasSetStartupDecibels)
            {
                CreateAppCapability(_Capabilities.AudioLevelConfiguration_StartupDecibelRange.ToDescription(), sendingClass.startupDecibelRange);
            }

            if (sendingClass.hasStartup || sendingClass.hasSetStartup)
            {
                CreateAppCapability(_Capabilities.AudioLevelConfiguration_StartupRange.ToDescription(), sendingClass.startupRange);
            }

            if (sendingClass.hasMaximum)
            {
                // The relative limits pass their range name in the second argument and
                // CreateValueRange(0, 1) in the seventh. The decibel limits below pass only the
                // range name.
                CreateProviderFeedback<double>(_Feedbacks.Maximum.ToDescription(), _Capabilities.AudioLevelConfiguration_MaximumRange.ToDescription(), null, null, null, null, CreateValueRange(0, 1));
            }

            if (sendingClass.hasMaximumDecibels)
            {
                // The decibel limits pass their decibel range name in the second argument, as the
                // level's Decibels feedback does.
                CreateProviderFeedback<double>(_Feedbacks.MaximumDecibels.ToDescription(), _Capabilities.AudioLevelConfiguration_MaximumDecibelRange.ToDescription());
            }

            if (sendingClass.hasMinimum)
            {
                CreateProviderFeedback<double>(_Feedbacks.Minimum.ToDescription(), _Capabilities.AudioLevelConfiguration_MinimumRange.ToDescription(), null, null, null, null, CreateValueRange(0, 1));
            }

            if (sendingClass.hasMinimumDecibels)
            {
                CreateProviderFeedback<double>(_Feedbacks.MinimumDecibels.ToDescription(), _Capabilities.AudioLevelConfiguration_MinimumDecibelRange.ToDescription());
            }

            if (sendingClass.hasStartup)
            {
                CreateProviderFeedback<double>(_Feedbacks.Startup.ToDescription(), _Capabilities.AudioLevelConfiguration_StartupRange.ToDescription(), null, null, null, null, CreateValueRange(0, 1));
            }

            if (sendingClass.hasStartupDecibels)
            {
                CreateProviderFeedback<double>(_Feedbacks.StartupDecibels.ToDescription(), _Capabilities.AudioLevelConfiguration_StartupDecibelRange.ToDescription());
            }

            if (sendingClass.hasLowerMaximum)
            {
                // Each raise and lower action passes its limit's Abstracted delegate, but the
                // lambda reads no value and calls the component with no argument.
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_LowerMaximum.ToDescription(), SetValueAudioLevelConfiguration_MaximumRangeAbstracted, (dictionary) =>
                {
                    return sendingClass.LowerMaximum();
                });
            }

            if (sendingClass.hasLowerMinimum)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_LowerMinimum.ToDescription(), SetValueAudioLevelConfiguration_MinimumRangeAbstracted, (dictionary) =>
                {
                    return sendingClass.LowerMinimum();
                });
            }

            if (sendingClass.hasLowerStartup)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_LowerStartup.ToDescription(), SetValueAudioLevelConfiguration_StartupRangeAbstracted, (dictionary) =>
                {
                    return sendingClass.LowerStartup();
                });
            }

            if (sendingClass.hasRaiseMaximum)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_RaiseMaximum.ToDescription(), SetValueAudioLevelConfiguration_MaximumRangeAbstracted, (dictionary) =>
                {
                    return sendingClass.RaiseMaximum();
                });
            }

            if (sendingClass.hasRaiseMinimum)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_RaiseMinimum.ToDescription(), SetValueAudioLevelConfiguration_MinimumRangeAbstracted, (dictionary) =>
                {
                    return sendingClass.RaiseMinimum();
                });
            }

            if (sendingClass.hasRaiseStartup)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_RaiseStartup.ToDescription(), SetValueAudioLevelConfiguration_StartupRangeAbstracted, (dictionary) =>
                {
                    return sendingClass.RaiseStartup();
                });
            }

            if (sendingClass.hasSetMaximum)
            {
                // Each set action reads a double from the Value entry and passes its own SetValue
                // delegate: relative or Decibel for the limit being set.
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetMaximum.ToDescription(), SetValueAudioLevelConfiguration_MaximumRange, (dictionary) =>
                {
                    return sendingClass.SetMaximum(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }

            if (sendingClass.hasSetMaximumDecibels)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetMaximumDecibels.ToDescription(), SetValueAudioLevelConfiguration_MaximumRangeDecibel, (dictionary) =>
                {
                    return sendingClass.SetMaximumDecibels(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }

            // The set-to-default actions read no argument, so they pass null as the second
            // argument.
            if (sendingClass.hasSetMaximumToDefault)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetMaximumToDefault.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.SetMaximumToDefault();
                });
            }

            if (sendingClass.hasSetMinimum)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetMinimum.ToDescription(), SetValueAudioLevelConfiguration_MinimumRange, (dictionary) =>
                {
                    return sendingClass.SetMinimum(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }

            if (sendingClass.hasSetMinimumDecibels)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetMinimumDecibels.ToDescription(), SetValueAudioLevelConfiguration_MinimumRangeDecibel, (dictionary) =>
                {
                    return sendingClass.SetMinimumDecibels(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }

            if (sendingClass.hasSetMinimumToDefault)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetMinimumToDefault.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.SetMinimumToDefault();
                });
            }

            if (sendingClass.hasSetStartup)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetStartup.ToDescription(), SetValueAudioLevelConfiguration_StartupRange, (dictionary) =>
                {
                    return sendingClass.SetStartup(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }

            if (sendingClass.hasSetStartupDecibels)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetStartupDecibels.ToDescription(), SetValueAudioLevelConfiguration_StartupRangeDecibel, (dictionary) =>
                {
                    return sendingClass.SetStartupDecibels(dictionary.GetActionValue<double>(_ActionArguments.Value.ToDescription()));
                });
            }

            if (sendingClass.hasSetStartupToDefault)
            {
                CreateProviderAction(_CapabilityNames.AudioLevelConfiguration_SetStartupToDefault.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.SetStartupToDefault();
                });
            }
        }

        /// <summary>
        /// Sends all six values and updates all six ranges, in an interleaved order. Each line
        /// tests the same condition as its matching Create registration.
        /// </summary>
        private void SyncProviderFeedback(SOLNOTECAudioLevelConfiguration sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioLevelConfiguration");

            // Maximum is sent before the MaximumRange update, which comes three lines later.
            if (sendingClass.hasMaximum) SetFeedbackValue(_Feedbacks.Maximum.ToDescription(), sendingClass.maximum); //double
            if (sendingClass.hasMaximumDecibels || sendingClass.hasSetMaximumDecibels) UpdateAppCapability(_Capabilities.AudioLevelConfiguration_MaximumDecibelRange.ToDescription(), sendingClass.maximumDecibelRange);
            if (sendingClass.hasMaximumDecibels) SetFeedbackValue(_Feedbacks.MaximumDecibels.ToDescription(), sendingClass.maximumDecibels); //double
            if (sendingClass.hasMaximum || sendingClass.hasSetMaximum) UpdateAppCapability(_Capabilities.AudioLevelConfiguration_MaximumRange.ToDescription(), sendingClass.maximumRange);
            if (sendingClass.hasMinimum) SetFeedbackValue(_Feedbacks.Minimum.ToDescription(), sendingClass.minimum); //double
            if (sendingClass.hasMinimumDecibels || sendingClass.hasSetMinimumDecibels) UpdateAppCapability(_Capabilities.AudioLevelConfiguration_MinimumDecibelRange.ToDescription(), sendingClass.minimumDecibelRange);
            if (sendingClass.hasMinimumDecibels) SetFeedbackValue(_Feedbacks.MinimumDecibels.ToDescription(), sendingClass.minimumDecibels); //double
            if (sendingClass.hasMinimum || sendingClass.hasSetMinimum) UpdateAppCapability(_Capabilities.AudioLevelConfiguration_MinimumRange.ToDescription(), sendingClass.minimumRange);
            if (sendingClass.hasStartup) SetFeedbackValue(_Feedbacks.Startup.ToDescription(), sendingClass.startup); //double
            if (sendingClass.hasStartupDecibels || sendingClass.hasSetStartupDecibels) UpdateAppCapability(_Capabilities.AudioLevelConfiguration_StartupDecibelRange.ToDescription(), sendingClass.startupDecibelRange);
            if (sendingClass.hasStartupDecibels) SetFeedbackValue(_Feedbacks.StartupDecibels.ToDescription(), sendingClass.startupDecibels); //double
            if (sendingClass.hasStartup || sendingClass.hasSetStartup) UpdateAppCapability(_Capabilities.AudioLevelConfiguration_StartupRange.ToDescription(), sendingClass.startupRange);
        }

        /// <summary>
        /// The limiter gets enabled and limiting flags plus enable and disable actions. Its enabled
        /// flag uses the same IsEnabled key as the compressor.
        /// </summary>
        private void CreateProviderFeedback(SOLNOTECAudioLimiter sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioLimiter");

            // IsLimiting has no action; the host can only read it.
            if (sendingClass.hasIsEnabled)
            {
                CreateProviderFeedback<bool>(_Feedbacks.IsEnabled.ToDescription());
            }

            if (sendingClass.hasIsLimiting)
            {
                CreateProviderFeedback<bool>(_Feedbacks.IsLimiting.ToDescription());
            }

            if (sendingClass.hasDisable)
            {
                CreateProviderAction(_CapabilityNames.AudioLimiter_Disable.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.Disable();
                });
            }

            if (sendingClass.hasEnable)
            {
                CreateProviderAction(_CapabilityNames.AudioLimiter_Enable.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.Enable();
                });
            }
        }

        /// <summary>
        /// Sends the limiter's enabled and limiting states.
        /// </summary>
        private void SyncProviderFeedback(SOLNOTECAudioLimiter sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioLimiter");

            if (sendingClass.hasIsEnabled) SetFeedbackValue(_Feedbacks.IsEnabled.ToDescription(), sendingClass.isEnabled); //bool
            if (sendingClass.hasIsLimiting) SetFeedbackValue(_Feedbacks.IsLimiting.ToDescription(), sendingClass.isLimiting); //bool        
        }

        /// <summary>
        /// The low-cut filter gets an on flag and off, on and toggle actions. None of them read a
        /// value.
        /// </summary>
        private void CreateProviderFeedback(SOLNOTECAudioLowCut sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioLowCut");

            if (sendingClass.hasIsOn)
            {
                CreateProviderFeedback<bool>(_Feedbacks.IsOn.ToDescription());
            }

            if (sendingClass.hasOff)
            {
                CreateProviderAction(_CapabilityNames.AudioLowCut_Off.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.Off();
                });
            }

            if (sendingClass.hasOn)
            {
                CreateProviderAction(_CapabilityNames.AudioLowCut_On.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.On();
                });
            }

            // Toggle calls the component with no argument. The new state reaches the host only
            // through a later Sync, as it does for the other actions.
            if (sendingClass.hasToggle)
            {
                CreateProviderAction(_CapabilityNames.AudioLowCut_Toggle.ToDescription(), null, (dictionary) =>
                {
                    return sendingClass.Toggle();
                });
            }
        }

        /// <summary>
        /// Sends the low-cut on state, the only feedback this component registers.
        /// </summary>
        private void SyncProviderFeedback(SOLNOTECAudioLowCut sendingClass)
        {
            onConsole?.Invoke($"{Name}: AudioLowCut");

            if (sendingClass.hasIsOn) SetFeedbackValue(_Feedbacks.IsOn.ToDescription(), sendingClass.isOn); //bool
        }
    }
}
