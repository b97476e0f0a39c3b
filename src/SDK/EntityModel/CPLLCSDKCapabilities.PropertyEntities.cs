/*
 * Turns capability description objects into SDK entities on this partial class. Each Create method
 * reads the capability's has-flags and adds a property entity or a function entity for each
 * feature that is present. Each Update method then writes the capability's current field values
 * into the property entities added under the same constant names. Function entities get lambdas
 * that capture the capability object, so a callback field is read when a command arrives rather
 * than when the entity is added. Several commands with no callback set fall back to changing a
 * field and calling the matching Update method. Two lookups expose entries of subEntities by name.
 */
namespace SOLNOTEC.SDK.EntityModel
{
	using System;
	using System.Collections.Generic;
    using System.Text;
    using Crestron.DeviceDrivers.SDK.EntityModel;
    using Crestron.DeviceDrivers.EntityModel;
    using Crestron.DeviceDrivers.EntityModel.Data;
    using System.Linq;
    using SOLNOTEC.BaseClass.EntityModel.AV;
    using SOLNOTEC.BaseClass;
    using SOLNOTEC.BaseClass.EntityModel;

    /// <summary>
    /// A class for automatically generating SDK Capabilities Entities from SOLNOTECCapabilities
    /// </summary>
    public partial class CPLLCSDKCapabilities : IDisposable
    {
        /// <summary>
        /// Creates a SOLNOTECMediaPlayback
        /// </summary>
        /// <param name="mediaPlaybackCapability"></param>
        void CreateSOLNOTECMediaPlayback(SOLNOTECMediaPlayback mediaPlaybackCapability)
        {
            // The message goes through onConsole with the null-conditional operator, so when no
            // listener is attached the call does nothing. Each Create and Update method below
            // starts with the same kind of log line, naming the entity and the capability type it
            // handled.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECMediaPlayback");

            // Each has-flag decides only whether an entity exists. No value is stored here; values
            // arrive later through UpdateSOLNOTECMediaPlayback, which tests the same flags and
            // uses the same constant names and type arguments. A rename or type change on one side
            // must therefore be made on the other as well.
            if (mediaPlaybackCapability.hasChapterPosition)
            {
                // Chapter position and overall position share the
                // SOLNOTECMediaPlaybackPlaybackPosition type and differ only in their constant
                // names. Swapping the two constants here or in the update method would not fail to
                // compile; it would quietly publish one value under the other's name.
                this.AddPropertyEntity<SOLNOTECMediaPlaybackPlaybackPosition>(AvConstants.ChapterPositionPropertyName);
            }

            if (mediaPlaybackCapability.hasContentInfo)
            {
                // Content info is added as a single SOLNOTECMediaPlaybackContentInfo property.
                // UpdateSOLNOTECMediaPlayback later writes the capability's contentInfo field into
                // it as one value.
                this.AddPropertyEntity<SOLNOTECMediaPlaybackContentInfo>(AvConstants.ContentInfoPropertyName);
            }

            if (mediaPlaybackCapability.hasPosition)
            {
                this.AddPropertyEntity<SOLNOTECMediaPlaybackPlaybackPosition>(AvConstants.PositionPropertyName);
            }

            if (mediaPlaybackCapability.hasRepeatMode)
            {
                // Repeat mode uses the SOLNOTECMediaPlaybackRepeatMode type. Reading and writing
                // it goes through the same type argument in both methods.
                this.AddPropertyEntity<SOLNOTECMediaPlaybackRepeatMode>(AvConstants.RepeatModePropertyName);
            }

            if (mediaPlaybackCapability.hasShuffleMode)
            {
                // Shuffle mode is typed as a plain string here, and the update side passes the
                // string field shuffleMode under the same name. If either type argument changes,
                // the other must change with it.
                this.AddPropertyEntity<string>(AvConstants.ShuffleModePropertyName);
            }

            if (mediaPlaybackCapability.hasStatus)
            {
                // Playback status is a SOLNOTECMediaPlaybackPlaybackStatus property. Like the
                // others above, it is added empty and filled only by the update method.
                this.AddPropertyEntity<SOLNOTECMediaPlaybackPlaybackStatus>(AvConstants.StatusPropertyName);
            }

            // The supported shuffle modes list is added when either reading or setting shuffle
            // mode is supported. A capability that can only set the mode therefore still publishes
            // the list of modes it accepts. UpdateSOLNOTECMediaPlayback tests the same two-flag
            // condition, which keeps the add and the update in step: flags true/false or
            // false/true both create and later update the list.
            if (mediaPlaybackCapability.hasShuffleMode || mediaPlaybackCapability.hasSetShuffleMode)
            {
                this.AddPropertyEntity<List<string>>(AvConstants.SupportedShuffleModesPropertyName);
            }
        }

        /// <summary>
        /// Creates a SOLNOTECRadioTuner
        /// </summary>
        /// <param name="radioTunerCapability"></param>
        void CreateSOLNOTECRadioTuner(SOLNOTECRadioTuner radioTunerCapability)
        {
            // The radio tuner has the most entities in this file: up to four properties and more
            // than a dozen function entities. Each entity depends on its own has-flag, so any
            // combination can appear.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECRadioTuner");

            // This overload of AddFunctionEntity takes the numbered preset collection under the
            // SDK-wide recall-preset name. The same hasRecallPreset flag adds a second function
            // entity with handlers further down, under the radio tuner recall-preset constant.
            // UpdateSOLNOTECRadioTuner refreshes this collection through UpdateFunctionEntity with
            // the same SDK name.
            if (radioTunerCapability.hasRecallPreset)
            {
                this.AddFunctionEntity(SdkConstants.RecallPresetFunctionName, radioTunerCapability.numberedPresets);
            }

            if (radioTunerCapability.hasBand)
            {
                // Band, frequency and supported bands are properties whose values come only from
                // UpdateSOLNOTECRadioTuner. Band uses the SOLNOTECRadioTunerFrequencyBand enum,
                // which is also the element type of the supported bands list.
                this.AddPropertyEntity<SOLNOTECRadioTunerFrequencyBand>(RadioTunerConstants.BandPropertyName);
            }

            if (radioTunerCapability.hasFrequency)
            {
                // Frequency is held as a string rather than a number. The SetFrequency command
                // below also passes a string, so no parsing or unit conversion happens anywhere in
                // this file.
                this.AddPropertyEntity<string>(RadioTunerConstants.FrequencyPropertyName);
            }

            if (radioTunerCapability.hasSupportedBands)
            {
                this.AddPropertyEntity<List<SOLNOTECRadioTunerFrequencyBand>>(RadioTunerConstants.SupportedBandsPropertyName);
            }

            // This is the shape shared by the parameterless tuner commands. The first delegate
            // calls the callback through ?., so a missing handler does nothing. The second
            // delegate returns DriverEntityCommandResult.Failure when the callback is null and
            // null otherwise. Both read the callback field when the command runs, so a handler
            // assigned after this method is still used. The has-flag is read only once, here.
            if (radioTunerCapability.hasCycleBand)
            {
                this.AddFunctionEntity(RadioTunerConstants.CycleBandFunctionName,
                    (b) => radioTunerCapability.onCycleBand?.Invoke(),
                    (b) => radioTunerCapability.onCycleBand == null ? DriverEntityCommandResult.Failure : null);
            }

            // Frequency down and up, preset down and up, seek and toggle-seek commands all follow
            // the same two-delegate shape as cycle band. Only the callback field each one reads
            // changes.
            if (radioTunerCapability.hasFrequencyDown)
            {
                this.AddFunctionEntity(RadioTunerConstants.FrequencyDownFunctionName,
                    (b) => radioTunerCapability.onFrequencyDown?.Invoke(),
                    (b) => radioTunerCapability.onFrequencyDown == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasFrequencyUp)
            {
                this.AddFunctionEntity(RadioTunerConstants.FrequencyUpFunctionName,
                    (b) => radioTunerCapability.onFrequencyUp?.Invoke(),
                    (b) => radioTunerCapability.onFrequencyUp == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasPresetDown)
            {
                this.AddFunctionEntity(RadioTunerConstants.PresetDownFunctionName,
                    (b) => radioTunerCapability.onPresetDown?.Invoke(),
                    (b) => radioTunerCapability.onPresetDown == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasPresetUp)
            {
                this.AddFunctionEntity(RadioTunerConstants.PresetUpFunctionName,
                    (b) => radioTunerCapability.onPresetUp?.Invoke(),
                    (b) => radioTunerCapability.onPresetUp == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasRecallPreset)
            {
                // The first delegate reads b["Preset"] and casts its NumberValue to int before
                // passing it to onRecallPreset. The second delegate checks the payload, testing
                // that it exists, has a Preset key, and that the key holds a JSON number.
                this.AddFunctionEntity(RadioTunerConstants.RecallPresetFunctionName,
                    (b) => radioTunerCapability.onRecallPreset?.Invoke((int)b["Preset"].NumberValue),
                    (b) =>
                    {
                        // When onRecallPreset is not set, this check returns null at once and
                        // never looks at the payload. The payload tests below apply only when a
                        // handler exists.
                        if (radioTunerCapability.onRecallPreset == null)
                        {
                            return null;
                        }

                        // A null payload, a payload without a Preset key, or a Preset value of any
                        // JSON type other than Number each produce Failure. For example,
                        // {"Preset":"3"} fails because the value is a string, while {"Preset":3}
                        // passes all three tests.
                        if (b == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        if (!b.ContainsKey("Preset"))
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        if (!(b["Preset"].Type == JsonDataType.Number))
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        // We cannot validate preset if we dont know what the preset are
                        if (radioTunerCapability.numberedPresets == null)
                        {
                            return null;
                        }

                        if (radioTunerCapability.numberedPresets.Count == 0)
                        {
                            return null;
                        }

                        return null;
                    });
            }

            if (radioTunerCapability.hasSavePreset)
            {
                // Save preset reads the same Preset key and applies the same int cast as recall
                // preset. Its check repeats the null, missing-key and non-number tests, and it
                // also returns null early when onSavePreset is not set.
                this.AddFunctionEntity(RadioTunerConstants.SavePresetFunctionName,
                    (b) => radioTunerCapability.onSavePreset?.Invoke((int)b["Preset"].NumberValue),
                    (b) =>
                    {
                        // As with recall, a missing onSavePreset gives null before any payload
                        // test. A handler that is present makes the three payload tests below
                        // decide between Failure and null.
                        if (radioTunerCapability.onSavePreset == null)
                        {
                            return null;
                        }

                        if (b == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        if (!b.ContainsKey("Preset"))
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        if (!(b["Preset"].Type == JsonDataType.Number))
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        // Reaching this return means the payload is a non-null object whose Preset
                        // entry is a JSON number. No range or membership test is made on the
                        // number itself.
                        return null;
                    });
            }

            if (radioTunerCapability.hasSeekDown)
            {
                this.AddFunctionEntity(RadioTunerConstants.SeekDownFunctionName,
                    (b) => radioTunerCapability.onSeekDown?.Invoke(),
                    (b) => radioTunerCapability.onSeekDown == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasSeekUp)
            {
                this.AddFunctionEntity(RadioTunerConstants.SeekUpFunctionName,
                    (b) => radioTunerCapability.onSeekUp?.Invoke(),
                    (b) => radioTunerCapability.onSeekUp == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasSetFrequency)
            {
                // The frequency is taken as the string under the Frequency key and passed on
                // unparsed, which matches the string-typed frequency property. The check confirms
                // only that onSetFrequency is set; it does not look for the Frequency key.
                this.AddFunctionEntity(RadioTunerConstants.SetFrequencyFunctionName,
                    (b) => radioTunerCapability.onSetFrequency?.Invoke(b["Frequency"].StringValue),
                    (b) => radioTunerCapability.onSetFrequency == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasSetFrequencyBand)
            {
                // The Band string becomes a SOLNOTECRadioTunerFrequencyBand through Enum.Parse
                // without the ignoreCase argument. Enum.Parse compares member names
                // case-sensitively and throws ArgumentException when nothing matches. The check
                // delegate tests only that onSetFrequencyBand is set and does not inspect Band.
                this.AddFunctionEntity(RadioTunerConstants.SetFrequencyBandFunctionName,
                    (b) => radioTunerCapability.onSetFrequencyBand?.Invoke((SOLNOTECRadioTunerFrequencyBand)Enum.Parse(typeof(SOLNOTECRadioTunerFrequencyBand), b["Band"].StringValue)),
                    (b) => radioTunerCapability.onSetFrequencyBand == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasToggleSeekDown)
            {
                // The toggle-seek pair closes the tuner's command list. Both take no payload, and
                // both fail only when their callback field is null at the time of the command.
                this.AddFunctionEntity(RadioTunerConstants.ToggleSeekDownFunctionName,
                    (b) => radioTunerCapability.onToggleSeekDown?.Invoke(),
                    (b) => radioTunerCapability.onToggleSeekDown == null ? DriverEntityCommandResult.Failure : null);
            }

            if (radioTunerCapability.hasToggleSeekUp)
            {
                this.AddFunctionEntity(RadioTunerConstants.ToggleSeekUpFunctionName,
                    (b) => radioTunerCapability.onToggleSeekUp?.Invoke(),
                    (b) => radioTunerCapability.onToggleSeekUp == null ? DriverEntityCommandResult.Failure : null);
            }
        }

        /// <summary>
        /// Updates a SOLNOTECRadioTuner
        /// </summary>
        /// <param name="radioTunerCapability"></param>
        void UpdateSOLNOTECRadioTuner(SOLNOTECRadioTuner radioTunerCapability)
        {
            // Only four values are refreshed here: band, frequency, the preset collection and the
            // supported bands. Tuner commands keep no state in this class, so nothing else needs
            // updating. Each value goes out under the constant name and type argument used in
            // CreateSOLNOTECRadioTuner.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Updated a SOLNOTECRadioTuner");

            if (radioTunerCapability.hasBand)
            {
                // The band field is sent as a SOLNOTECRadioTunerFrequencyBand value, matching the
                // type argument the property was added with.
                this.UpdatePropertyEntity<SOLNOTECRadioTunerFrequencyBand>(RadioTunerConstants.BandPropertyName, radioTunerCapability.band);
            }

            if (radioTunerCapability.hasFrequency)
            {
                this.UpdatePropertyEntity<string>(RadioTunerConstants.FrequencyPropertyName, radioTunerCapability.frequency);
            }

            if (radioTunerCapability.hasRecallPreset)
            {
                // This refreshes the preset collection attached to the SDK recall-preset function
                // entity, using the same name that received numberedPresets at creation. That
                // entity then carries the capability's current presets.
                UpdateFunctionEntity(SdkConstants.RecallPresetFunctionName, radioTunerCapability.numberedPresets);
            }

            if (radioTunerCapability.hasSupportedBands)
            {
                // The supported bands list is passed as the capability's supportedBands field
                // under the same list type used at creation.
                this.UpdatePropertyEntity<List<SOLNOTECRadioTunerFrequencyBand>>(RadioTunerConstants.SupportedBandsPropertyName, radioTunerCapability.supportedBands);
            }
        }

        /// <summary>
        /// Creates a SOLNOTECVideoContent
        /// </summary>
        /// <param name="videoContentCapability"></param>
        void CreateSOLNOTECVideoContent(SOLNOTECVideoContent videoContentCapability)
        {
            // Video content has three properties and seven parameterless commands. The commands
            // report back only through Failure or null; none of them writes the freeze or hidden
            // properties.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECVideoContent");

            if (videoContentCapability.hasIsFreezeFrameActive)
            {
                // Freeze-frame state and hidden state are bool properties. The snapshot list holds
                // SOLNOTECVideoContentSnapshotUri items, and all three are filled by
                // UpdateSOLNOTECVideoContent.
                this.AddPropertyEntity<bool>(VideoContentConstants.IsFreezeFrameActivePropertyName);
            }

            if (videoContentCapability.hasIsHidden)
            {
                this.AddPropertyEntity<bool>(VideoContentConstants.IsHiddenPropertyName);
            }

            if (videoContentCapability.hasSnapshotUriList)
            {
                this.AddPropertyEntity<List<SOLNOTECVideoContentSnapshotUri>>(VideoContentConstants.SnapshotUriListPropertyName);
            }

            if (videoContentCapability.hasFreeze)
            {
                // For these commands the first argument is null and the second delegate does all
                // the work. It returns Failure when the callback is missing. Otherwise it calls
                // the callback itself and returns null. The null test must stay before the call,
                // since calling a null delegate throws NullReferenceException.
                this.AddFunctionEntity(SdkConstants.FreezeFunctionName, null,
                    (b) =>
                    {
                        if (videoContentCapability.onFreeze == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        videoContentCapability.onFreeze();
                        return null;
                    });
            }

            if (videoContentCapability.hasHide)
            {
                // Hide, take snapshot and the toggle/unfreeze/unhide commands below repeat the
                // freeze shape: test the callback, fail when absent, otherwise run it and return
                // null.
                this.AddFunctionEntity(SdkConstants.HideFunctionName, null,
                    (b) =>
                    {
                        if (videoContentCapability.onHide == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        videoContentCapability.onHide();
                        return null;
                    });
            }

            if (videoContentCapability.hasTakeSnapshot)
            {
                // Taking a snapshot only runs onTakeSnapshot. Any new snapshot address reaches the
                // snapshot list property only when snapshotUriList is changed and
                // UpdateSOLNOTECVideoContent runs.
                this.AddFunctionEntity(SdkConstants.TakeSnapshotFunctionName, null,
                    (b) =>
                    {
                        if (videoContentCapability.onTakeSnapshot == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        videoContentCapability.onTakeSnapshot();
                        return null;
                    });
            }

            if (videoContentCapability.hasToggleFreeze)
            {
                this.AddFunctionEntity(SdkConstants.ToggleFreezeFunctionName, null,
                    (b) =>
                    {
                        if (videoContentCapability.onToggleFreeze == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        videoContentCapability.onToggleFreeze();
                        return null;
                    });
            }

            if (videoContentCapability.hasToggleHide)
            {
                this.AddFunctionEntity(SdkConstants.ToggleHideFunctionName, null,
                    (b) =>
                    {
                        if (videoContentCapability.onToggleHide == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        videoContentCapability.onToggleHide();
                        return null;
                    });
            }

            if (videoContentCapability.hasUnfreeze)
            {
                this.AddFunctionEntity(SdkConstants.UnfreezeFunctionName, null,
                    (b) =>
                    {
                        if (videoContentCapability.onUnfreeze == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        videoContentCapability.onUnfreeze();
                        return null;
                    });
            }

            if (videoContentCapability.hasUnhide)
            {
                this.AddFunctionEntity(SdkConstants.UnhideFunctionName, null,
                    (b) =>
                    {
                        if (videoContentCapability.onUnhide == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        videoContentCapability.onUnhide();
                        return null;
                    });
            }
        }

        /// <summary>
        /// Updates a SOLNOTECVideoContent
        /// </summary>
        /// <param name="videoContentCapability"></param>
        void UpdateSOLNOTECVideoContent(SOLNOTECVideoContent videoContentCapability)
        {
            // The three properties updated here are the ones added at creation. The freeze and
            // hide commands never set isFreezeFrameActive or isHidden themselves, so those
            // properties change only when the fields are set and this method runs.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Updated a SOLNOTECVideoContent");

            if (videoContentCapability.hasIsFreezeFrameActive)
            {
                this.UpdatePropertyEntity<bool>(VideoContentConstants.IsFreezeFrameActivePropertyName, videoContentCapability.isFreezeFrameActive);
            }

            if (videoContentCapability.hasIsHidden)
            {
                this.UpdatePropertyEntity<bool>(VideoContentConstants.IsHiddenPropertyName, videoContentCapability.isHidden);
            }

            if (videoContentCapability.hasSnapshotUriList)
            {
                // The snapshot list is passed as the capability's snapshotUriList field with the
                // same list type used when the property was added.
                this.UpdatePropertyEntity<List<SOLNOTECVideoContentSnapshotUri>>(VideoContentConstants.SnapshotUriListPropertyName, videoContentCapability.snapshotUriList);
            }
        }

        /// <summary>
        /// Creates a SOLNOTECVoiceControl
        /// </summary>
        /// <param name="voiceControlCapability"></param>
        void CreateSOLNOTECVoiceControl(SOLNOTECVoiceControl voiceControlCapability)
        {
            // Voice control adds up to two properties and four session commands. Begin session and
            // send audio take a payload; cancel and end session do not.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECVoiceControl");

            if (voiceControlCapability.hasIsReadyToBeginSession)
            {
                this.AddPropertyEntity<bool>(VoiceControlConstants.IsReadyToBeginSessionPropertyName);
            }

            if (voiceControlCapability.hasSupportedFormats)
            {
                // Supported formats is a list of SOLNOTECVoiceControlFormat. Begin session expects
                // its Format string to name a member of that same enum.
                this.AddPropertyEntity<List<SOLNOTECVoiceControlFormat>>(VoiceControlConstants.SupportedFormatsPropertyName);
            }

            if (voiceControlCapability.hasBeginSession)
            {
                // The Format string becomes a SOLNOTECVoiceControlFormat through case-sensitive
                // Enum.Parse, which throws ArgumentException for a name that matches no member.
                // The check delegate tests only whether onBeginSession is set and does not look at
                // Format.
                this.AddFunctionEntity(VoiceControlConstants.BeginSessionFunctionName,
                    parameters => voiceControlCapability.onBeginSession?.Invoke((SOLNOTECVoiceControlFormat)Enum.Parse(typeof(SOLNOTECVoiceControlFormat), parameters["Format"].StringValue)),
                    (b) => voiceControlCapability.onBeginSession == null ? DriverEntityCommandResult.Failure : null);
            }

            if (voiceControlCapability.hasCancelSession)
            {
                // Cancel and end session take no payload. They use the single-delegate shape: fail
                // when the callback is null, otherwise run it and return null.
                this.AddFunctionEntity(VoiceControlConstants.CancelSessionFunctionName, null,
                    (b) =>
                    {
                        if (voiceControlCapability.onCancelSession == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        voiceControlCapability.onCancelSession();
                        return null;
                    });
            }

            if (voiceControlCapability.hasEndSession)
            {
                this.AddFunctionEntity(VoiceControlConstants.EndSessionFunctionName, null,
                    (b) =>
                    {
                        if (voiceControlCapability.onEndSession == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        voiceControlCapability.onEndSession();
                        return null;
                    });
            }

            if (voiceControlCapability.hasSendAudio)
            {
                // The Data string is turned into bytes with Encoding.ASCII, one byte per
                // character. For example, "AB" becomes 0x41 0x42. That encoder replaces any
                // character above 0x7F with '?' (0x3F). The check delegate tests only that
                // onSendAudio is set.
                this.AddFunctionEntity(VoiceControlConstants.SendAudioFunctionName, (b) => voiceControlCapability.onSendAudio?.Invoke(Encoding.ASCII.GetBytes(b["Data"].StringValue)),
                    (b) => voiceControlCapability.onSendAudio == null ? DriverEntityCommandResult.Failure : null);
            }
        }

        /// <summary>
        /// Updates a SOLNOTECVoiceControl
        /// </summary>
        /// <param name="voiceControlCapability"></param>
        void UpdateSOLNOTECVoiceControl(SOLNOTECVoiceControl voiceControlCapability)
        {
            // Only readiness and supported formats are refreshed. The session commands leave no
            // state here, so there is nothing else to publish.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Updated a SOLNOTECVoiceControl");

            if (voiceControlCapability.hasIsReadyToBeginSession)
            {
                // The readiness flag is sent as a bool under the same constant used at creation.
                // Any change to it comes from the capability's isReadyToBeginSession field.
                this.UpdatePropertyEntity<bool>(VoiceControlConstants.IsReadyToBeginSessionPropertyName, voiceControlCapability.isReadyToBeginSession);
            }

            if (voiceControlCapability.hasSupportedFormats)
            {
                this.UpdatePropertyEntity<List<SOLNOTECVoiceControlFormat>>(VoiceControlConstants.SupportedFormatsPropertyName, voiceControlCapability.supportedFormats);
            }
        }


        /// <summary>
        /// Returns true if the named media player exists
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool ContainsMediaPlayer(string name)
        {
            // Returns whether subEntities has an entry keyed by the given name. Calling this first
            // keeps GetMediaPlayerId from indexing a name that is not there.
            return subEntities.ContainsKey(name);
        }

        /// <summary>
        /// Gets the Id for a media player device driver
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        string GetMediaPlayerId(string name)
        {
            // Reads ControllerId from the subEntities entry through the indexer with no presence
            // check. The name must already be a key, which ContainsMediaPlayer can confirm.
            return subEntities[name].ControllerId;
        }

        /// <summary>
        /// Creates a SOLNOTECSecuritySystemZone
        /// </summary>
        /// <param name="securitySystemZoneCapability"></param>
        void CreateSOLNOTECSecuritySystemZone(SOLNOTECSecuritySystemZone securitySystemZoneCapability)
        {
            // A security system zone adds no entities here; the log line is its only effect.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECSecuritySystemZone");
        }

        /// <summary>
        /// Creates a SOLNOTECControlPanel
        /// </summary>
        /// <param name="controlPanelCapability"></param>
        void CreateSOLNOTECControlPanel(SOLNOTECControlPanel controlPanelCapability)
        {
            // Control panel lock has two parameterless commands and no property. The lock state is
            // therefore not published from this method.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECControlPanel");

            if (controlPanelCapability.hasDisablePanelLock)
            {
                // Disable and enable panel lock both use the single-delegate shape: Failure when
                // the callback field is null at command time, otherwise the callback runs and null
                // is returned.
                this.AddFunctionEntity(SdkConstants.DisablePanelLockFunctionName, null,
                    (b) =>
                    {
                        if (controlPanelCapability.onDisablePanelLock == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        controlPanelCapability.onDisablePanelLock();
                        return null;
                    });
            }

            if (controlPanelCapability.hasEnablePanelLock)
            {
                this.AddFunctionEntity(SdkConstants.EnablePanelLockFunctionName, null,
                    (b) =>
                    {
                        if (controlPanelCapability.onEnablePanelLock == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        controlPanelCapability.onEnablePanelLock();
                        return null;
                    });
            }
        }

        /// <summary>
        /// Creates a SOLNOTECShadeTiltLimitSettings
        /// </summary>
        /// <param name="shadeTiltLimitSettingsCapability"></param>
        void CreateSOLNOTECShadeTiltLimitSettings(SOLNOTECShadeTiltLimitSettings shadeTiltLimitSettingsCapability)
        {
            // Tilt limit settings add five parameterless commands: clear and set upper limit,
            // start tilt down, start tilt up and stop tilt. This method is also called from
            // CreateSOLNOTECShadeAdvancedMotorControls with the nested tiltLimitSettings object,
            // and the entities are added to this same instance.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECShadeTiltLimitSettings");

            if (shadeTiltLimitSettingsCapability.hasClearUpperLimit)
            {
                // Each limit and tilt command here fails when its callback is absent. None falls
                // back to changing a field, since this capability has no property to update.
                this.AddFunctionEntity(ShadeTiltLimitSettingsConstants.ClearUpperLimitFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltLimitSettingsCapability.onClearUpperLimit == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltLimitSettingsCapability.onClearUpperLimit();
                        return null;
                    });
            }

            if (shadeTiltLimitSettingsCapability.hasSetUpperLimit)
            {
                this.AddFunctionEntity(ShadeTiltLimitSettingsConstants.SetUpperLimitFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltLimitSettingsCapability.onSetUpperLimit == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltLimitSettingsCapability.onSetUpperLimit();
                        return null;
                    });
            }

            if (shadeTiltLimitSettingsCapability.hasStartTiltDown)
            {
                this.AddFunctionEntity(ShadeTiltLimitSettingsConstants.StartTiltDownFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltLimitSettingsCapability.onStartTiltDown == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltLimitSettingsCapability.onStartTiltDown();
                        return null;
                    });
            }

            if (shadeTiltLimitSettingsCapability.hasStartTiltUp)
            {
                this.AddFunctionEntity(ShadeTiltLimitSettingsConstants.StartTiltUpFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltLimitSettingsCapability.onStartTiltUp == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltLimitSettingsCapability.onStartTiltUp();
                        return null;
                    });
            }

            if (shadeTiltLimitSettingsCapability.hasStopTilt)
            {
                this.AddFunctionEntity(ShadeTiltLimitSettingsConstants.StopTiltFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltLimitSettingsCapability.onStopTilt == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltLimitSettingsCapability.onStopTilt();
                        return null;
                    });
            }
        }

        /// <summary>
        /// Creates a SOLNOTECDevicePower
        /// </summary>
        /// <param name="devicePowerCapability"></param>
        void CreateSOLNOTECDevicePower(SOLNOTECDevicePower devicePowerCapability)
        {
            // Device power adds off, on and toggle commands with no fallback. A missing callback
            // gives Failure, unlike the power bank and low-cut commands further down, which flip
            // an isOn field instead.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECDevicePower");

            if (devicePowerCapability.hasOff)
            {
                this.AddFunctionEntity(SdkConstants.OffFunctionName, null,
                    (b) =>
                    {
                        if (devicePowerCapability.onOff == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        devicePowerCapability.onOff();
                        return null;
                    });
            }

            if (devicePowerCapability.hasOn)
            {
                this.AddFunctionEntity(SdkConstants.OnFunctionName, null,
                    (b) =>
                    {
                        if (devicePowerCapability.onOn == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        devicePowerCapability.onOn();
                        return null;
                    });
            }

            if (devicePowerCapability.hasToggle)
            {
                this.AddFunctionEntity(SdkConstants.ToggleFunctionName, null,
                    (b) =>
                    {
                        if (devicePowerCapability.onToggle == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        devicePowerCapability.onToggle();
                        return null;
                    });
            }
        }

        /// <summary>
        /// Creates a SOLNOTECImageConfiguration
        /// </summary>
        /// <param name="imageConfigurationCapability"></param>
        void CreateSOLNOTECImageConfiguration(SOLNOTECImageConfiguration imageConfigurationCapability)
        {
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECImageConfiguration");

            // Fallback pattern: if onDisableAutoWhiteBalance is set, it runs. Otherwise
            // isAutoWhiteBalanceEnabled is set to false here and UpdateSOLNOTECImageConfiguration
            // publishes it. Both paths return null, never Failure. The update writes the property
            // only when hasIsAutoWhiteBalanceEnabled is true; without that flag, the fallback
            // changes the field but no property.
            if (imageConfigurationCapability.hasDisableAutoWhiteBalance)
            {
                this.AddFunctionEntity(ImageConfigurationConstants.DisableAutoWhiteBalanceFunctionName, null,
                    (b) =>
                    {
                        if (imageConfigurationCapability.onDisableAutoWhiteBalance != null)
                        {
                            imageConfigurationCapability.onDisableAutoWhiteBalance();
                        }
                        else
                        {
                            imageConfigurationCapability.isAutoWhiteBalanceEnabled = false;
                            UpdateSOLNOTECImageConfiguration(imageConfigurationCapability);
                        }

                        return null;
                    });
            }

            // Enable mirrors disable, setting isAutoWhiteBalanceEnabled to true in the fallback.
            // Calling enable then disable with no callbacks leaves the field false and, if the
            // has-flag is set, publishes true and then false.
            if (imageConfigurationCapability.hasEnableAutoWhiteBalance)
            {
                this.AddFunctionEntity(ImageConfigurationConstants.EnableAutoWhiteBalanceFunctionName, null,
                    (b) =>
                    {
                        if (imageConfigurationCapability.onEnableAutoWhiteBalance != null)
                        {
                            imageConfigurationCapability.onEnableAutoWhiteBalance();
                        }
                        else
                        {
                            imageConfigurationCapability.isAutoWhiteBalanceEnabled = true;
                            UpdateSOLNOTECImageConfiguration(imageConfigurationCapability);
                        }

                        return null;
                    });
            }

            // Triggering white balance has no state to fall back on. A missing
            // onTriggerWhiteBalance therefore gives Failure instead of a silent null.
            if (imageConfigurationCapability.hasTriggerWhiteBalance)
            {
                this.AddFunctionEntity(ImageConfigurationConstants.TriggerWhiteBalanceFunctionName, null,
                    (b) =>
                    {
                        if (imageConfigurationCapability.onTriggerWhiteBalance == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        imageConfigurationCapability.onTriggerWhiteBalance();
                        return null;
                    });
            }
        }

        /// <summary>
        /// Updates a SOLNOTECImageConfiguration
        /// </summary>
        /// <param name="imageConfigurationCapability"></param>
        void UpdateSOLNOTECImageConfiguration(SOLNOTECImageConfiguration imageConfigurationCapability)
        {
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Updated a SOLNOTECImageConfiguration");

            // The auto white balance flag is the only property this capability publishes. This
            // method is also the route the enable and disable fallbacks use to make their field
            // change visible.
            if (imageConfigurationCapability.hasIsAutoWhiteBalanceEnabled)
            {
                this.UpdatePropertyEntity<bool>(ImageConfigurationConstants.IsAutoWhiteBalanceEnabledPropertyName, imageConfigurationCapability.isAutoWhiteBalanceEnabled);
            }
        }

        /// <summary>
        /// Creates a SOLNOTECPowerMeter
        /// </summary>
        /// <param name="powerMeterCapability"></param>
        void CreateSOLNOTECPowerMeter(SOLNOTECPowerMeter powerMeterCapability)
        {
            // Power meter adds a single reset-energy command. Its handler has a second route
            // through the device object when no callback is set.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECPowerMeter");

            if (powerMeterCapability.hasResetEnergy)
            {
                this.AddFunctionEntity(PowerMeterConstants.ResetEnergyFunctionName, null,
                    (b) =>
                    {
                        // The device is fetched on each command through GetSOLNOTECDevice and cast
                        // with as, which gives null when it is not a SOLNOTECSensorDevice.
                        // onResetEnergy takes priority. Otherwise setResetEnergy runs on the
                        // sensor device. If neither is available, nothing happens and null is
                        // still returned.
                        SOLNOTECSensorDevice sensorDevice = GetSOLNOTECDevice() as SOLNOTECSensorDevice;

                        if (powerMeterCapability.onResetEnergy != null)
                        {
                            powerMeterCapability.onResetEnergy();
                        }
                        else if (sensorDevice != null)
                        {
                            sensorDevice.setResetEnergy();
                        }

                        return null;
                    }
                    );
            }
        }

        /// <summary>
        /// Creates a SOLNOTECPowerBank
        /// </summary>
        /// <param name="powerBankCapability"></param>
        void CreateSOLNOTECPowerBank(SOLNOTECPowerBank powerBankCapability)
        {
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECPowerBank");

            // Power bank combines one command without fallback, cycle power, with off, on and
            // toggle commands. Those three set isOn and call UpdateSOLNOTECPowerBank when their
            // callback is missing.
            if (powerBankCapability.hasCyclePower)
            {
                this.AddFunctionEntity(PowerBankConstants.CyclePowerFunctionName, null,
                    (b) =>
                    {
                        if (powerBankCapability.onCyclePower == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        powerBankCapability.onCyclePower();
                        return null;
                    });
            }

            if (powerBankCapability.hasOff)
            {
                this.AddFunctionEntity(SdkConstants.OffFunctionName, null,
                    (b) =>
                    {
                        // With a callback, the callback runs and isOn is left alone. Without one,
                        // isOn is forced to false and published. Both paths return null, so a
                        // missing callback never shows up as Failure.
                        if (powerBankCapability.onOff != null)
                        {
                            powerBankCapability.onOff();
                        }
                        else
                        {
                            powerBankCapability.isOn = false;
                            UpdateSOLNOTECPowerBank(powerBankCapability);
                        }

                        return null;
                    });
            }

            if (powerBankCapability.hasOn)
            {
                this.AddFunctionEntity(SdkConstants.OnFunctionName, null,
                    (b) =>
                    {
                        if (powerBankCapability.onOn != null)
                        {
                            powerBankCapability.onOn();
                        }
                        else
                        {
                            powerBankCapability.isOn = true;
                            UpdateSOLNOTECPowerBank(powerBankCapability);
                        }

                        return null;
                    });
            }

            if (powerBankCapability.hasToggle)
            {
                this.AddFunctionEntity(SdkConstants.ToggleFunctionName, null,
                    (b) =>
                    {
                        if (powerBankCapability.onToggle != null)
                        {
                            powerBankCapability.onToggle();
                        }
                        else
                        {
                            // The toggle fallback inverts the stored flag before publishing. For
                            // example, isOn true becomes false and UpdateSOLNOTECPowerBank sends
                            // false, as long as hasIsOn is set. A second toggle restores true.
                            powerBankCapability.isOn = !powerBankCapability.isOn;
                            UpdateSOLNOTECPowerBank(powerBankCapability);
                        }

                        return null;
                    });
            }
        }

        /// <summary>
        /// Updates a SOLNOTECPowerBank
        /// </summary>
        /// <param name="powerBankCapability"></param>
        void UpdateSOLNOTECPowerBank(SOLNOTECPowerBank powerBankCapability)
        {
            // Only the on/off state is a property of the power bank. Every fallback path above
            // ends here so the changed isOn field reaches the IsOn property.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Updated a SOLNOTECPowerBank");

            if (powerBankCapability.hasIsOn)
            {
                this.UpdatePropertyEntity<bool>(PowerBankConstants.IsOnPropertyName, powerBankCapability.isOn);
            }
        }

        /// <summary>
        /// Updates a SOLNOTECMediaPlayback
        /// </summary>
        /// <param name="mediaPlaybackCapability"></param>
        void UpdateSOLNOTECMediaPlayback(SOLNOTECMediaPlayback mediaPlaybackCapability)
        {
            // Updates the same seven properties CreateSOLNOTECMediaPlayback can add, under the
            // same flags. A property whose has-flag is false is skipped, so its entity, which was
            // never added, is never touched.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Updated a SOLNOTECMediaPlayback");

            if (mediaPlaybackCapability.hasChapterPosition)
            {
                // Chapter position and position both send a SOLNOTECMediaPlaybackPlaybackPosition.
                // Each goes only to its own constant, as at creation.
                this.UpdatePropertyEntity<SOLNOTECMediaPlaybackPlaybackPosition>(AvConstants.ChapterPositionPropertyName, mediaPlaybackCapability.chapterPosition);
            }

            if (mediaPlaybackCapability.hasContentInfo)
            {
                this.UpdatePropertyEntity<SOLNOTECMediaPlaybackContentInfo>(AvConstants.ContentInfoPropertyName, mediaPlaybackCapability.contentInfo);
            }

            if (mediaPlaybackCapability.hasPosition)
            {
                this.UpdatePropertyEntity<SOLNOTECMediaPlaybackPlaybackPosition>(AvConstants.PositionPropertyName, mediaPlaybackCapability.position);
            }

            if (mediaPlaybackCapability.hasRepeatMode)
            {
                this.UpdatePropertyEntity<SOLNOTECMediaPlaybackRepeatMode>(AvConstants.RepeatModePropertyName, mediaPlaybackCapability.repeatMode);
            }

            if (mediaPlaybackCapability.hasShuffleMode)
            {
                // The shuffle mode string is written as is; no check against the supported shuffle
                // modes list is made here.
                this.UpdatePropertyEntity<string>(AvConstants.ShuffleModePropertyName, mediaPlaybackCapability.shuffleMode);
            }

            if (mediaPlaybackCapability.hasStatus)
            {
                this.UpdatePropertyEntity<SOLNOTECMediaPlaybackPlaybackStatus>(AvConstants.StatusPropertyName, mediaPlaybackCapability.status);
            }

            if (mediaPlaybackCapability.hasShuffleMode || mediaPlaybackCapability.hasSetShuffleMode)
            {
                // No type argument is given here, so it is inferred from supportedShuffleModes.
                // Creation names List<string> explicitly, so the two agree only while that field
                // is declared as List<string>.
                this.UpdatePropertyEntity(AvConstants.SupportedShuffleModesPropertyName, mediaPlaybackCapability.supportedShuffleModes);
            }
        }

        /// <summary>
        /// Creates a SOLNOTECMenuButton
        /// </summary>
        /// <param name="menuButtonCapability"></param>
        void CreateSOLNOTECMenuButton(SOLNOTECMenuButton menuButtonCapability)
        {
            // The menu button adds no entities; the log line is its only effect.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECMenuButton");
        }

        /// <summary>
        /// Creates a SOLNOTECMicrophonePosition
        /// </summary>
        /// <param name="microphonePositionCapability"></param>
        void CreateSOLNOTECMicrophonePosition(SOLNOTECMicrophonePosition microphonePositionCapability)
        {
            // Microphone position adds disable and enable commands that follow the image
            // configuration fallback: run the callback if present, otherwise set
            // isActivePositionsEnabled and publish it through UpdateSOLNOTECMicrophonePosition.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECMicrophonePosition");

            if (microphonePositionCapability.hasDisableActivePositions)
            {
                this.AddFunctionEntity(MicrophonePositionConstants.DisableActivePositionsFunctionName, null,
                    (b) =>
                    {
                        if (microphonePositionCapability.onDisableActivePositions != null)
                        {
                            microphonePositionCapability.onDisableActivePositions();
                        }
                        else
                        {
                            // Without onDisableActivePositions, the field becomes false and the
                            // update runs. The property changes only if
                            // hasIsActivePositionsEnabled is set. Null is returned in every case.
                            microphonePositionCapability.isActivePositionsEnabled = false;
                            UpdateSOLNOTECMicrophonePosition(microphonePositionCapability);
                        }

                        return null;
                    });
            }

            if (microphonePositionCapability.hasEnableActivePositions)
            {
                this.AddFunctionEntity(MicrophonePositionConstants.EnableActivePositionsFunctionName, null,
                    (b) =>
                    {
                        if (microphonePositionCapability.onEnableActivePositions != null)
                        {
                            microphonePositionCapability.onEnableActivePositions();
                        }
                        else
                        {
                            // The enable fallback sets the field to true. Like disable, it never
                            // returns Failure, even when no callback exists and the has-flag for
                            // the property is false.
                            microphonePositionCapability.isActivePositionsEnabled = true;
                            UpdateSOLNOTECMicrophonePosition(microphonePositionCapability);
                        }

                        return null;
                    });
            }
        }

        /// <summary>
        /// Updates a SOLNOTECMicrophonePosition
        /// </summary>
        /// <param name="microphonePositionCapability"></param>
        void UpdateSOLNOTECMicrophonePosition(SOLNOTECMicrophonePosition microphonePositionCapability)
        {
            // The active-positions flag is the only property written. It is sent as a bool under
            // the constant shared with creation.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Updated a SOLNOTECMicrophonePosition");

            if (microphonePositionCapability.hasIsActivePositionsEnabled)
            {
                this.UpdatePropertyEntity<bool>(MicrophonePositionConstants.IsActivePositionsEnabledPropertyName, microphonePositionCapability.isActivePositionsEnabled);
            }
        }

        /// <summary>
        /// Creates a SOLNOTECShadeAdvancedMotorControls
        /// </summary>
        /// <param name="shadeAdvancedMotorControlsCapability"></param>
        void CreateSOLNOTECShadeAdvancedMotorControls(SOLNOTECShadeAdvancedMotorControls shadeAdvancedMotorControlsCapability)
        {
            // Advanced motor controls add nothing of their own. They hand the nested tilt position
            // and tilt limit capabilities to their Create methods, so those entities are added to
            // this same object rather than to a separate one.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECShadeAdvancedMotorControls");

            if (shadeAdvancedMotorControlsCapability.hasTiltPosition)
            {
                // The nested tiltPosition object is read only when hasTiltPosition is true.
                // CreateSOLNOTECShadeTiltPosition then reads its own has-flags to decide which of
                // its commands appear.
                CreateSOLNOTECShadeTiltPosition(shadeAdvancedMotorControlsCapability.tiltPosition);
            }

            if (shadeAdvancedMotorControlsCapability.hasTiltLimitSettings)
            {
                // The tilt limit settings are created after the tilt position. Both calls add
                // their commands to this instance.
                CreateSOLNOTECShadeTiltLimitSettings(shadeAdvancedMotorControlsCapability.tiltLimitSettings);
            }
        }

        /// <summary>
        /// Creates a SOLNOTECSceneController
        /// </summary>
        /// <param name="sceneControllerCapability"></param>
        void CreateSOLNOTECSceneController(SOLNOTECSceneController sceneControllerCapability)
        {
            // The scene controller adds start and stop cycling commands with no payload and no
            // property. A missing callback gives Failure.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECSceneController");

            if (sceneControllerCapability.hasStartCycling)
            {
                this.AddFunctionEntity(SceneControllerConstants.StartCyclingFunctionName, null,
                    (b) =>
                    {
                        if (sceneControllerCapability.onStartCycling == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        sceneControllerCapability.onStartCycling();
                        return null;
                    });
            }

            if (sceneControllerCapability.hasStopCycling)
            {
                this.AddFunctionEntity(SceneControllerConstants.StopCyclingFunctionName, null,
                    (b) =>
                    {
                        if (sceneControllerCapability.onStopCycling == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        sceneControllerCapability.onStopCycling();
                        return null;
                    });
            }
        }

        /// <summary>
        /// Creates a SOLNOTECShadeTiltPosition
        /// </summary>
        /// <param name="shadeTiltPositionCapability"></param>
        void CreateSOLNOTECShadeTiltPosition(SOLNOTECShadeTiltPosition shadeTiltPositionCapability)
        {
            // Tilt position adds up to nine parameterless commands. Close, open and stop take
            // their names from SdkConstants; the jog and tilt commands use
            // ShadeTiltPositionConstants. None falls back to a field change, so a missing callback
            // always gives Failure.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECShadeTiltPosition");

            if (shadeTiltPositionCapability.hasClose)
            {
                // Close, and each command after it, uses the single-delegate shape: the null test
                // comes first, then the callback runs and null is returned. The callback field is
                // read when the command arrives, not when it is added here.
                this.AddFunctionEntity(SdkConstants.CloseFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onClose == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onClose();
                        return null;
                    });
            }

            // The four jog commands, closed, down, open and up, are separate entities with
            // separate callback fields. A device that supports only some of them sets only those
            // has-flags.
            if (shadeTiltPositionCapability.hasJogClosed)
            {
                this.AddFunctionEntity(ShadeTiltPositionConstants.JogClosedFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onJogClosed == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onJogClosed();
                        return null;
                    });
            }

            if (shadeTiltPositionCapability.hasJogDown)
            {
                this.AddFunctionEntity(ShadeTiltPositionConstants.JogDownFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onJogDown == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onJogDown();
                        return null;
                    });
            }

            if (shadeTiltPositionCapability.hasJogOpen)
            {
                this.AddFunctionEntity(ShadeTiltPositionConstants.JogOpenFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onJogOpen == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onJogOpen();
                        return null;
                    });
            }

            if (shadeTiltPositionCapability.hasJogUp)
            {
                this.AddFunctionEntity(ShadeTiltPositionConstants.JogUpFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onJogUp == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onJogUp();
                        return null;
                    });
            }

            if (shadeTiltPositionCapability.hasOpen)
            {
                this.AddFunctionEntity(SdkConstants.OpenFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onOpen == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onOpen();
                        return null;
                    });
            }

            if (shadeTiltPositionCapability.hasStop)
            {
                this.AddFunctionEntity(SdkConstants.StopFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onStop == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onStop();
                        return null;
                    });
            }

            // Tilt down and tilt up close the list. Like the others, they take no payload and
            // report only through Failure or null.
            if (shadeTiltPositionCapability.hasTiltDown)
            {
                this.AddFunctionEntity(ShadeTiltPositionConstants.TiltDownFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onTiltDown == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onTiltDown();
                        return null;
                    });
            }

            if (shadeTiltPositionCapability.hasTiltUp)
            {
                this.AddFunctionEntity(ShadeTiltPositionConstants.TiltUpFunctionName, null,
                    (b) =>
                    {
                        if (shadeTiltPositionCapability.onTiltUp == null)
                        {
                            return DriverEntityCommandResult.Failure;
                        }

                        shadeTiltPositionCapability.onTiltUp();
                        return null;
                    });
            }
        }

        /// <summary>
        /// Creates a SOLNOTECAudioLowCut
        /// </summary>
        /// <param name="audioLowCutCapability"></param>
        void CreateSOLNOTECAudioLowCut(SOLNOTECAudioLowCut audioLowCutCapability)
        {
            // Audio low cut repeats the power bank's on/off/toggle fallback: a callback wins, and
            // without one isOn is changed and sent through UpdateSOLNOTECAudioLowCut.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Created a SOLNOTECAudioLowCut");

            if (audioLowCutCapability.hasOff)
            {
                this.AddFunctionEntity(SdkConstants.OffFunctionName, null,
                    (b) =>
                    {
                        if (audioLowCutCapability.onOff != null)
                        {
                            audioLowCutCapability.onOff();
                        }
                        else
                        {
                            // With no onOff callback, isOn is forced to false and published. Null
                            // is returned either way, so the caller sees no Failure when no
                            // callback exists.
                            audioLowCutCapability.isOn = false;
                            UpdateSOLNOTECAudioLowCut(audioLowCutCapability);
                        }

                        return null;
                    });
            }

            if (audioLowCutCapability.hasOn)
            {
                this.AddFunctionEntity(SdkConstants.OnFunctionName, null,
                    (b) =>
                    {
                        if (audioLowCutCapability.onOn != null)
                        {
                            audioLowCutCapability.onOn();
                        }
                        else
                        {
                            audioLowCutCapability.isOn = true;
                            UpdateSOLNOTECAudioLowCut(audioLowCutCapability);
                        }

                        return null;
                    });
            }

            if (audioLowCutCapability.hasToggle)
            {
                this.AddFunctionEntity(SdkConstants.ToggleFunctionName, null,
                    (b) =>
                    {
                        if (audioLowCutCapability.onToggle != null)
                        {
                            audioLowCutCapability.onToggle();
                        }
                        else
                        {
                            // The toggle fallback flips the stored value before publishing. For
                            // example, isOn false becomes true and UpdateSOLNOTECAudioLowCut sends
                            // true if hasIsOn is set; otherwise only the field changes.
                            audioLowCutCapability.isOn = !audioLowCutCapability.isOn;
                            UpdateSOLNOTECAudioLowCut(audioLowCutCapability);
                        }

                        return null;
                    });
            }
        }

        /// <summary>
        /// Updates a SOLNOTECAudioLowCut
        /// </summary>
        /// <param name="audioLowCutCapability"></param>
        void UpdateSOLNOTECAudioLowCut(SOLNOTECAudioLowCut audioLowCutCapability)
        {
            // The on/off flag is the only property of the low-cut capability. It is written under
            // the AudioLowCutConstants name, not the PowerBankConstants one, even though both
            // capabilities hold the same isOn field.
            onConsole?.Invoke("CPLLCSDKCapabilities Name:" + Name + " Updated a SOLNOTECAudioLowCut");

            if (audioLowCutCapability.hasIsOn)
            {
                this.UpdatePropertyEntity<bool>(AudioLowCutConstants.IsOnPropertyName, audioLowCutCapability.isOn);
            }
        }
    }
}
