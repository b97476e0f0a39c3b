/*
 * Binds the members of SDK capability objects to named handshake capabilities on this class, with
 * private overloads per capability type: consumable, media bridging, media channel, media menu
 * button and media playback. Each implement overload checks the capability's has-flags and, for
 * every flag that is set, registers either a typed feedback under a string key or a command whose
 * handler forwards its input to the matching capability method. The implementDefaults overloads
 * seed the feedback keys with the capability's current values under the same string keys, so a key
 * renamed in one place must be renamed in the other. Both kinds log progress through the optional
 * onConsole delegate, using Name.
 */
using System;
using System.Collections.Generic;
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.SimplSharp;
using SOLNOTEC.BaseClass.EntityModel;
using SOLNOTEC.BaseClass.EntityModel.AV;

namespace SOLNOTEC.SDK.EntityModel
{
    public partial class CPLLCSDKCapabilities : IDisposable
    {
        /// <summary>
        /// Registers the consumable's feedback and command members that its has-flags report, so a
        /// consumable with hasItems false and hasResetItem true ends up with only the resetItem
        /// command bound.
        /// </summary>
        private void implement(SOLNOTECConsumable capability)
        {
            // onConsole is null-conditional, so with no handler attached the message is skipped
            // and binding still proceeds; Name is appended as it stands.
            onConsole?.Invoke("Binding the selected Media Playback Capability: " + Name + " feedbacks to the handshake capabilities");
            if (capability.hasItems)
            {
                // The generic argument fixes the feedback's value type; it has to agree with the
                // type of capability.items that implementDefaults passes under the same "items"
                // key.
                this.implement<Dictionary<string, SOLNOTECConsumableConsumableItem>>(
                    "items");
            }
            // Each flag is checked on its own, with no else branches, so any combination of the
            // two members can be bound.
            if (capability.hasResetItem)
            {
                // Commands take two delegates: the first only runs the callback carried by its
                // argument, the second passes the command input straight to capability.resetItem.
                this.implement("resetItem",
                    e =>
                    {
                        // Nothing happens here beyond invoking the callback; whatever the command
                        // does lives in the second delegate.
                        e.callback();
                    },
                    input => capability.resetItem(input)
                    );
            }
        }
        
        /// <summary>
        /// Seeds the consumable's feedbacks with current values; only "items" is a feedback here,
        /// and resetItem, being a command, gets no default.
        /// </summary>
        private void implementDefaults(SOLNOTECConsumable capability)
        {
            onConsole?.Invoke("Setting the values for Media Playback Capability: " + Name);
            // Guarded by the same flag as the registration in implement, so a default is only
            // written for a key that implement bound.
            if (capability.hasItems)
            {
                this.setDefaultValueForCapabilityFeedback(
                    "items", capability.items);
            }
        }

        /// <summary>
        /// Binds up to four feedbacks and five commands of a media bridging capability, each behind
        /// its own has-flag; the flags are independent, so any subset can be registered.
        /// </summary>
        private void implement(SOLNOTECMediaBridging capability)
        {
            onConsole?.Invoke("Binding the selected Media Bridging Capability: " + Name + " feedbacks to the handshake capabilities");
            if (capability.hasBridgeableOutputSets)
            {
                // Output sets are carried as a list, whereas bridges below are keyed by string in
                // a dictionary; each generic type has to match what implementDefaults supplies for
                // that key.
                this.implement<List<SOLNOTECMediaBridgingBridgeableOutputSet>>(
                    "bridgeableOutputSets");
            }
            if (capability.hasBridges)
            {
                this.implement<Dictionary<string, SOLNOTECMediaBridgingBridge>>(
                    "bridges");
            }
            // compatibilityIds is a plain list of strings, registered only when
            // hasCompatibilityIds is set.
            if (capability.hasCompatibilityIds)
            {
                this.implement<List<string>>(
                    "compatibilityIds");
            }
            if (capability.hasMaximumNumberOfBridges)
            {
                // The count is typed as long; implementDefaults seeds it from
                // capability.maximumNumberOfBridges under this key.
                this.implement<long>(
                    "maximumNumberOfBridges");
            }
            if (capability.hasAddToBridge)
            {
                // Each bridging command follows the same shape: a handler that only fires the
                // callback and a forwarder to the same-named capability method, so an addToBridge
                // input goes unchanged to capability.addToBridge.
                this.implement("addToBridge",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.addToBridge(input)
                    );
            }
            if (capability.hasCanBridge)
            {
                // canBridge is registered as a command like the others, not as a feedback, so it
                // has no entry in implementDefaults.
                this.implement("canBridge",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.canBridge(input)
                    );
            }
            if (capability.hasCreateBridge)
            {
                this.implement("createBridge",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.createBridge(input)
                    );
            }
            if (capability.hasDeleteBridge)
            {
                this.implement("deleteBridge",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.deleteBridge(input)
                    );
            }
            if (capability.hasRemoveFromBridge)
            {
                this.implement("removeFromBridge",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.removeFromBridge(input)
                    );
            }
        }
        
        /// <summary>
        /// Writes starting values for the four bridging feedbacks; the five commands need none.
        /// Each check mirrors implement, so hasCompatibilityIds false skips both the registration
        /// and this default.
        /// </summary>
        private void implementDefaults(SOLNOTECMediaBridging capability)
        {
            onConsole?.Invoke("Setting the values for Media Bridging Capability: " + Name);
            if (capability.hasBridgeableOutputSets)
            {
                this.setDefaultValueForCapabilityFeedback(
                    "bridgeableOutputSets", capability.bridgeableOutputSets);
            }
            if (capability.hasBridges)
            {
                this.setDefaultValueForCapabilityFeedback(
                    "bridges", capability.bridges);
            }
            if (capability.hasCompatibilityIds)
            {
                this.setDefaultValueForCapabilityFeedback(
                    "compatibilityIds", capability.compatibilityIds);
            }
            if (capability.hasMaximumNumberOfBridges)
            {
                // The key string here must stay identical to the one given to implement<long>
                // above, or the default lands on a key that was never registered.
                this.setDefaultValueForCapabilityFeedback(
                    "maximumNumberOfBridges", capability.maximumNumberOfBridges);
            }
        }

        /// <summary>
        /// Binds a media channel capability: current and name become string feedbacks, while down,
        /// last, set and up become commands forwarded to the capability.
        /// </summary>
        private void implement(SOLNOTECMediaChannel capability)
        {
            onConsole?.Invoke("Binding the selected Media Channel Capability: " + Name + " feedbacks to the handshake capabilities");
            if (capability.hasCurrent)
            {
                this.implement<string>(
                    "current");
            }
            if (capability.hasName)
            {
                this.implement<string>(
                    "name");
            }
            // The four commands below share the callback-then-forward shape; only the target
            // method differs.
            if (capability.hasDown)
            {
                this.implement("down",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.down(input)
                    );
            }
            if (capability.hasLast)
            {
                this.implement("last",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.last(input)
                    );
            }
            if (capability.hasSet)
            {
                this.implement("set",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.set(input)
                    );
            }
            if (capability.hasUp)
            {
                this.implement("up",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.up(input)
                    );
            }
        }
        
        /// <summary>
        /// Defaults cover only the two string feedbacks; if hasName is false, no "name" value is
        /// written even when capability.name holds one.
        /// </summary>
        private void implementDefaults(SOLNOTECMediaChannel capability)
        {
            onConsole?.Invoke("Setting the values for Media Channel Capability: " + Name);
            if (capability.hasCurrent)
            {
                this.setDefaultValueForCapabilityFeedback(
                    "current", capability.current);
            }
            if (capability.hasName)
            {
                this.setDefaultValueForCapabilityFeedback(
                    "name", capability.name);
            }
        }

        /// <summary>
        /// Binds a menu button capability as commands only; each of the thirteen has-flags gates
        /// one button, so a capability reporting just hasGuide gets only a "guide" command.
        /// </summary>
        private void implement(SOLNOTECMediaMenuButton capability)
        {
            onConsole?.Invoke("Binding the selected Media Menu Button Capability: " + Name + " feedbacks to the handshake capabilities");
            if (capability.hasAudio)
            {
                this.implement("audio",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.audio(input)
                    );
            }
            // The four color buttons are separate commands with separate flags; none of them
            // depends on another being present.
            if (capability.hasColorButtonBlue)
            {
                this.implement("colorButtonBlue",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.colorButtonBlue(input)
                    );
            }
            if (capability.hasColorButtonGreen)
            {
                this.implement("colorButtonGreen",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.colorButtonGreen(input)
                    );
            }
            if (capability.hasColorButtonRed)
            {
                this.implement("colorButtonRed",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.colorButtonRed(input)
                    );
            }
            if (capability.hasColorButtonYellow)
            {
                this.implement("colorButtonYellow",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.colorButtonYellow(input)
                    );
            }
            if (capability.hasGuide)
            {
                this.implement("guide",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.guide(input)
                    );
            }
            // Letter buttons A to D likewise each need their own flag.
            if (capability.hasLetterButtonA)
            {
                this.implement("letterButtonA",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.letterButtonA(input)
                    );
            }
            if (capability.hasLetterButtonB)
            {
                this.implement("letterButtonB",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.letterButtonB(input)
                    );
            }
            if (capability.hasLetterButtonC)
            {
                this.implement("letterButtonC",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.letterButtonC(input)
                    );
            }
            if (capability.hasLetterButtonD)
            {
                this.implement("letterButtonD",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.letterButtonD(input)
                    );
            }
            if (capability.hasOnDemand)
            {
                this.implement("onDemand",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.onDemand(input)
                    );
            }
            if (capability.hasSubtitle)
            {
                this.implement("subtitle",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.subtitle(input)
                    );
            }
            if (capability.hasVideo)
            {
                this.implement("video",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.video(input)
                    );
            }
        }
        
        /// <summary>
        /// Only logs: the menu button overload of implement registers no feedbacks, so there is no
        /// value to seed.
        /// </summary>
        private void implementDefaults(SOLNOTECMediaMenuButton capability)
        {
            onConsole?.Invoke("Setting the values for Media Menu Button Capability: " + Name);
        }

        /// <summary>
        /// Binds a media playback capability, the largest set here: six typed feedbacks, an extra
        /// shffleMode entry and twenty-seven commands, each behind its own has-flag.
        /// </summary>
        private void implement(SOLNOTECMediaPlayback capability)
        {
            onConsole?.Invoke("Binding the selected Media Playback Capability: " + Name + " feedbacks to the handshake capabilities");
            // The "shffleMode" entry, built from capability.supportedShuffleModes, is created when
            // either the shuffleMode feedback or the setShuffleMode command exists; a capability
            // with hasSetShuffleMode true but hasShuffleMode false still gets it, though no
            // shuffleMode feedback follows.
            if (capability.hasShuffleMode || capability.hasSetShuffleMode)
            {
                // The key is spelled "shffleMode" and is reused verbatim as the last argument of
                // the shuffleMode registration below, so the two strings must stay identical.
                this.implement("shffleMode", capability.supportedShuffleModes);
            }
            if (capability.hasChapterPosition)
            {
                // chapterPosition and position share the PlaybackPosition type but are separate
                // keys with separate flags.
                this.implement<SOLNOTECMediaPlaybackPlaybackPosition>(
                    "chapterPosition");
            }
            if (capability.hasContentInfo)
            {
                this.implement<SOLNOTECMediaPlaybackContentInfo>(
                    "contentInfo");
            }
            if (capability.hasPosition)
            {
                this.implement<SOLNOTECMediaPlaybackPlaybackPosition>(
                    "position");
            }
            if (capability.hasRepeatMode)
            {
                // The repeatMode feedback and the setRepeatMode command further down are gated by
                // different flags, so a capability can expose one without the other.
                this.implement<SOLNOTECMediaPlaybackRepeatMode>(
                    "repeatMode");
            }
            if (capability.hasShuffleMode)
            {
                // Passes null for the two middle arguments and the "shffleMode" key last, tying
                // this feedback to the entry registered above; that entry exists by this point
                // because hasShuffleMode alone satisfies the earlier condition.
                this.implement<String>(
                    "shuffleMode", null, null, "shffleMode");
            }
            if (capability.hasStatus)
            {
                // status is the last feedback; everything after this point is a command.
                this.implement<SOLNOTECMediaPlaybackPlaybackStatus>(
                    "status");
            }
            // From here on every playback command uses the same two-delegate form, forwarding its
            // input to the capability method of the same name.
            if (capability.hasEject)
            {
                this.implement("eject",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.eject(input)
                    );
            }
            if (capability.hasFavorite)
            {
                this.implement("favorite",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.favorite(input)
                    );
            }
            if (capability.hasFirst)
            {
                this.implement("first",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.first(input)
                    );
            }
            if (capability.hasForwardScan)
            {
                this.implement("forwardScan",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.forwardScan(input)
                    );
            }
            if (capability.hasForwardSkip)
            {
                this.implement("forwardSkip",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.forwardSkip(input)
                    );
            }
            // "last" is also a command key in the media channel overload; the two are in separate
            // overloads for separate capability types.
            if (capability.hasLast)
            {
                this.implement("last",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.last(input)
                    );
            }
            if (capability.hasLive)
            {
                this.implement("live",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.live(input)
                    );
            }
            if (capability.hasNext)
            {
                this.implement("next",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.next(input)
                    );
            }
            if (capability.hasNextDisc)
            {
                this.implement("nextDisc",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.nextDisc(input)
                    );
            }
            // pause, play and togglePlayPause each have their own flag, so togglePlayPause may be
            // bound when play and pause are not, or the reverse.
            if (capability.hasPause)
            {
                this.implement("pause",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.pause(input)
                    );
            }
            if (capability.hasPlay)
            {
                this.implement("play",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.play(input)
                    );
            }
            if (capability.hasPrevious)
            {
                this.implement("previous",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.previous(input)
                    );
            }
            if (capability.hasPreviousDisc)
            {
                this.implement("previousDisc",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.previousDisc(input)
                    );
            }
            if (capability.hasRecord)
            {
                this.implement("record",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.record(input)
                    );
            }
            // repeat and shuffle exist as commands alongside setRepeatMode and setShuffleMode;
            // each is registered only on its own flag.
            if (capability.hasRepeat)
            {
                this.implement("repeat",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.repeat(input)
                    );
            }
            if (capability.hasReplay)
            {
                this.implement("replay",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.replay(input)
                    );
            }
            if (capability.hasReverseScan)
            {
                this.implement("reverseScan",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.reverseScan(input)
                    );
            }
            if (capability.hasReverseSkip)
            {
                this.implement("reverseSkip",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.reverseSkip(input)
                    );
            }
            if (capability.hasSelectItem)
            {
                this.implement("selectItem",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.selectItem(input)
                    );
            }
            if (capability.hasSetRepeatMode)
            {
                this.implement("setRepeatMode",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.setRepeatMode(input)
                    );
            }
            if (capability.hasSetShuffleMode)
            {
                this.implement("setShuffleMode",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.setShuffleMode(input)
                    );
            }
            // The shuffle command is independent of the shffleMode entry, which depends only on
            // hasShuffleMode and hasSetShuffleMode.
            if (capability.hasShuffle)
            {
                this.implement("shuffle",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.shuffle(input)
                    );
            }
            if (capability.hasSpeedSlow)
            {
                this.implement("speedSlow",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.speedSlow(input)
                    );
            }
            if (capability.hasStop)
            {
                this.implement("stop",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.stop(input)
                    );
            }
            if (capability.hasTogglePlayPause)
            {
                this.implement("togglePlayPause",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.togglePlayPause(input)
                    );
            }
            // userFeedbackNegative and userFeedbackPositive are separate commands, each registered
            // only when its own flag is set.
            if (capability.hasUserFeedbackNegative)
            {
                this.implement("userFeedbackNegative",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.userFeedbackNegative(input)
                    );
            }
            if (capability.hasUserFeedbackPositive)
            {
                this.implement("userFeedbackPositive",
                    e =>
                    {
                        e.callback();
                    },
                    input => capability.userFeedbackPositive(input)
                    );
            }
        }
    }
}
