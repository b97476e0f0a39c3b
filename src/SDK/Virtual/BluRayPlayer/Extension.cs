/*
 * A simulated media player device whose power and playback commands change fields on a
 * SOLNOTECBluRayPlayerDevice and then push the new state out through a CPLLCSDKDeviceBluRayPlayer.
 * The static getDevice and getSettings build the device and its settings as base constructor
 * arguments, and the constructor then wires every power and playback callback to local handlers.
 * The base class handles licensing and debugging, and licenseStateChanged makes the device
 * available only while licensed. When configuration is applied without errors, the definition
 * change is raised, the state is sent again and onEnd is called.
 */
using SOLNOTEC.BaseClass;
using SOLNOTEC.BaseClass.EntityModel;
using SOLNOTEC.BaseClass.EntityModel.AV;
using SOLNOTEC.SDK.EntityModel.AV;
using SOLNOTEC.SDK.Host;
using SOLNOTEC.Support;
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.SDK;
using Crestron.DeviceDrivers.SDK.Common.EntityModel;
using Crestron.DeviceDrivers.SDK.EntityModel;
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.SDK.Virtual.BluRayPlayer {
  public class Extension : CPLLCSDKExtension {
    #region Attribute

    private CPLLCSDKDeviceBluRayPlayer sdkDevice;
    private SOLNOTECBluRayPlayerDevice device;
    private SOLNOTECDevicePower power;
    private SOLNOTECMediaPlayback playback;

    #endregion Attribute

    #region Constructor

    /// <summary>
    /// getDevice and getSettings run before the base constructor body, so the base already has both
    /// when establishLicense reads Settings.licenseKey.
    /// </summary>
    public Extension(DriverControllerCreationArgs args, DriverImplementationResources resources) : base(args, resources, getDevice(), getSettings(), iu(-1618987920)) {
      try {
        onConsole?.Invoke(string.Format(iu(-1618987638), iu(-1618987920), isTesting));
        // The cast holds because getDevice always builds a SOLNOTECBluRayPlayerDevice.
        device = (SOLNOTECBluRayPlayerDevice)Device;
        // The handlers below read and change power and playback through these fields.
        power = device.Capabilities.devicePower;
        playback = device.Capabilities.mediaPlayback;
        power.onOn = onDevicePowerOn;
        power.onOff = onDevicePowerOff;
        power.onToggle = onDevicePowerToggle;
        playback.onPlay = onMediaPlaybackPlay;
        playback.onPause = onMediaPlaybackPause;
        playback.onStop = onMediaPlaybackStop;
        playback.onForwardScan = onMediaPlaybackForwardScan;
        playback.onReverseScan = onMediaPlaybackReverseScan;
        playback.onTogglePlayPause = onMediaPlaybackTogglePlayPause;
        playback.onNext = onMediaPlaybackNext;
        playback.onPrevious = onMediaPlaybackPrevious;
        playback.onForwardSkip = onMediaPlaybackForwardSkip;
        playback.onReverseSkip = onMediaPlaybackReverseSkip;
        playback.onEject = onMediaPlaybackEject;
        sdkDevice = new CPLLCSDKDeviceBluRayPlayer(this, device);
        sdkDevice.onConsole = toConsole;
        sdkDevice.onException = onException;
        attributes();
        sdkDevice.Link();
      } catch (Exception e) {
        // If any step throws, onException reports it and the later steps, Link included, do not
        // run.
        onException(iu(-1618987602), e);
      }
    }

    #endregion Constructor

    #region Functions

    public override void Dispose() {
      onConsole?.Invoke(iu(-1618987564));
      // sdkDevice is null when the constructor failed before creating it, hence the
      // null-conditional call.
      sdkDevice?.Dispose();
      base.Dispose();
    }

    /// <summary>
    /// Use to create the device.
    /// </summary>
    private static SOLNOTECBluRayPlayerDevice getDevice() {
      // Power starts Off and the device starts available; licenseStateChanged later sets
      // availability from the license state.
      var device = new SOLNOTECBluRayPlayerDevice() {
        Name = iu(-1618987530),
        Manufacturer = iu(-1618987757),
        Model = iu(-1618987727),
        URL = iu(-1618987713),
        isAvailable = true,
        Capabilities = {
          devicePower = {
            state = SOLNOTECDevicePowerState.Off
          }
        }
      };
      // Both nodes and the connector share this one list holding video and audio.
      var contentAttributes = new List<SOLNOTECMediaDeviceContentAttribute> { SOLNOTECMediaDeviceContentAttribute.Video, SOLNOTECMediaDeviceContentAttribute.Audio };
      SOLNOTECMediaDevice media = device.Capabilities.mediaDevice;
      media.hasNodeSubContainers = false;
      media.hasRoute = false;
      // The node and the HDMI connector are stored under the same key, and the connector's Node
      // refers back to it.
      media.nodes[iu(-1618987653)] = new SOLNOTECMediaDeviceNode() {
        Entity = null,
        Name = iu(-1618987384),
        ContentAttributes = contentAttributes,
        SubContainerId = null
      };
      media.connectors[iu(-1618987653)] = new SOLNOTECMediaDeviceConnector() {
        Name = iu(-1618987384),
        Node = iu(-1618987653),
        Group = null,
        SlotLabel = null,
        Type = SOLNOTECMediaDeviceConnectorType.Hdmi,
        ContentAttributes = contentAttributes
      };
      // A second node under another key is the one source used by the route below.
      media.nodes[iu(-1618985116)] = new SOLNOTECMediaDeviceNode() {
        Entity = null,
        Name = iu(-1618987369),
        ContentAttributes = contentAttributes,
        SubContainerId = null
      };
      // The route for the first key permits only the second node for video and audio and is
      // permanently active; the active route selects that same node, so there is no choice of
      // source to switch.
      media.availableRoutes[iu(-1618987653)] = new SOLNOTECMediaDeviceAvailableRoute() {
        VideoSources = new List<string>() { iu(-1618985116) },
        AudioSources = new List<string>() { iu(-1618985116) },
        PermanentlyActive = true
      };
      media.activeRoutes[iu(-1618987653)] = new SOLNOTECMediaDeviceActiveRoute() {
        Video = iu(-1618985116),
        Audio = iu(-1618985116)
      };
      // Playback starts in Stop, and each optional feature below is switched off.
      var playback = device.Capabilities.mediaPlayback;
      playback.status = SOLNOTECMediaPlaybackPlaybackStatus.Stop;
      playback.hasChapterPosition = false;
      playback.hasContentInfo = false;
      playback.hasPosition = false;
      playback.hasRepeatMode = false;
      playback.hasShuffleMode = false;
      playback.hasFavorite = false;
      playback.hasFirst = false;
      playback.hasLast = false;
      playback.hasLive = false;
      playback.hasNextDisc = false;
      playback.hasPreviousDisc = false;
      playback.hasRecord = false;
      playback.hasRepeat = false;
      playback.hasReplay = false;
      playback.hasSelectItem = false;
      playback.hasSetRepeatMode = false;
      playback.hasSetShuffleMode = false;
      playback.hasShuffle = false;
      playback.hasSpeedSlow = false;
      playback.hasUserFeedbackNegative = false;
      playback.hasUserFeedbackPositive = false;
      return device;
    }

    /// <summary>
    /// Marks this as an extension rather than a device, with no actions, events, enable/disable,
    /// saved state or polling prompt; licenseKey is the key establishLicense passes to LicenseKey.
    /// </summary>
    private static CPLLCSDKDeviceSettings getSettings() {
      return new CPLLCSDKDeviceSettings() {
        isExtension = true,
        licenseKey = iu(-1618987358),
        isDevice = false,
        hasActions = false,
        hasEvents = false,
        hasEnableDisable = false,
        useSaveState = false,
        promptPolling = false
      };
    }

    /// <summary>
    /// Availability follows the license: the device is marked available or not, sdkDevice is told,
    /// and the new state is pushed with Update.
    /// </summary>
    public override void licenseStateChanged(bool state) {
      onConsole?.Invoke(string.Format(iu(-1618987344), iu(-1618987920), state));
      device.isAvailable = state;
      sdkDevice.licenseStateChanged(state);
      sdkDevice.Update();
    }

    /// <summary>
    /// The configuration is built between beginExtension and endExtension; passing
    /// ApplyConfigurationItems routes configuration changes to the override below.
    /// </summary>
    private void attributes() {
      onConsole?.Invoke($"{iu(-1618987310)}");
      beginExtension(true, true);
      standardPromptsExtension();
      endExtension(ApplyConfigurationItems);
    }

    /// <summary>
    /// Sets the power state directly and pushes it; there is no transition between states.
    /// </summary>
    private void onDevicePowerState(bool on) {
      onConsole?.Invoke(string.Format(iu(-1618987520), iu(-1618987920), on));
      power.state = on ? SOLNOTECDevicePowerState.On : SOLNOTECDevicePowerState.Off;
      sdkDevice.Update();
    }

    /// <summary>
    /// Calls with SOLNOTECCommandFunction.Low change nothing; any other function sets the status
    /// and pushes it. Example: onMediaPlaybackPause with a non-Low function sets Pause.
    /// </summary>
    private void mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus status, SOLNOTECCommandFunction f) {
      onConsole?.Invoke(string.Format(iu(-1618987497), iu(-1618987920), status, f));
      if (f == SOLNOTECCommandFunction.Low) { return; }
      playback.status = status;
      sdkDevice.Update();
    }

    protected override ConfigurationItemErrors ApplyConfigurationItems(DataDrivenConfigurationController.ApplyConfigurationAction action, string stepId, IDictionary<string, DriverEntityValue?> values) {
      try {
        onConsole?.Invoke(string.Format(iu(-1618987469), iu(-1618987920), action, stepId));
        // This step id returns null at once, as in the base.
        if (stepId == iu(-1618915507)) { return null; }
        base.ApplyConfigurationItems(action, stepId, values);
        // The definition change, state push and onEnd happen only when the base and its checks
        // recorded no errors.
        if (eDict.Count == 0) {
          RaiseDefinitionChangedEvent();
          sdkDevice.Update();
          onEnd();
          onConsole?.Invoke(iu(-1618987423));
        }
      } catch (Exception e) {
        // The exception is reported, and the errors gathered so far are still returned below.
        onException(iu(-1618987112), e);
      }
      return handleApplyConfigurationItemsReturn();
    }

    /// <summary>
    /// Sends the current state again without changing it.
    /// </summary>
    public override void onUpdate() {
      onConsole?.Invoke(iu(-1618987062));
      sdkDevice.Update();
    }

    #endregion Functions

    #region Callbacks

    private void onDevicePowerOn() { onDevicePowerState(true); }

    private void onDevicePowerOff() { onDevicePowerState(false); }

    /// <summary>
    /// Turns on from any state other than On, and off from On.
    /// </summary>
    private void onDevicePowerToggle() { onDevicePowerState(power.state != SOLNOTECDevicePowerState.On); }

    private void onMediaPlaybackPlay(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.Play, f); }

    private void onMediaPlaybackPause(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.Pause, f); }

    private void onMediaPlaybackStop(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.Stop, f); }

    private void onMediaPlaybackForwardScan(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.ForwardScan, f); }

    private void onMediaPlaybackReverseScan(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.ReverseScan, f); }

    /// <summary>
    /// Play becomes Pause; any other status, Stop or NoMedia included, becomes Play.
    /// </summary>
    private void onMediaPlaybackTogglePlayPause(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(playback.status == SOLNOTECMediaPlaybackPlaybackStatus.Play ? SOLNOTECMediaPlaybackPlaybackStatus.Pause : SOLNOTECMediaPlaybackPlaybackStatus.Play, f); }

    /// <summary>
    /// Next, Previous and both skips only set Play, as there is no track or position to move.
    /// </summary>
    private void onMediaPlaybackNext(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.Play, f); }

    private void onMediaPlaybackPrevious(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.Play, f); }

    private void onMediaPlaybackForwardSkip(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.Play, f); }

    private void onMediaPlaybackReverseSkip(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.Play, f); }

    /// <summary>
    /// Eject sets NoMedia; a later Play sets Play again.
    /// </summary>
    private void onMediaPlaybackEject(SOLNOTECCommandFunction f) { mediaPlaybackPlayback(SOLNOTECMediaPlaybackPlaybackStatus.NoMedia, f); }

    #endregion Callbacks
  }
}
