/*
 * Models an audio mixer. nodes maps keys to mixer nodes, gainRange bounds crosspoint gain, and
 * each of the five commands passes a handler that takes no parameter to the inherited run.
 * ToDictionary gathers minIsNegativeInfinity and nodes, keyed by field name, for the host.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// An audio mixer: its nodes and crosspoint gain.
  /// </summary>
  public class SOLNOTECAudioMixer : SOLNOTECCapability {
    #region Attribute

    public bool hasSetCrosspointGain = true;
    public bool hasMinIsNegativeInfinity = true;
    public bool hasNodes = true;
    public bool hasDisableAutoMix = true;
    public bool hasDisableMixChannel = true;
    public bool hasEnableAutoMix = true;
    public bool hasEnableMixChannel = true;

    public SOLNOTECRange gainRange;
    public bool minIsNegativeInfinity;
    /// <summary>
    /// Keyed by string. If this is null, ToDictionary stores null under "nodes", because a
    /// dictionary accepts null values.
    /// </summary>
    public Dictionary<string, SOLNOTECAudioMixerNode> nodes;

    public Action onDisableAutoMix;
    public Action onDisableMixChannel;
    public Action onEnableAutoMix;
    public Action onEnableMixChannel;
    public Action onSetCrosspointGain;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult DisableAutoMix() { return run(onDisableAutoMix); }

    public DriverEntityCommandResult DisableMixChannel() { return run(onDisableMixChannel); }

    public DriverEntityCommandResult EnableAutoMix() { return run(onEnableAutoMix); }

    public DriverEntityCommandResult EnableMixChannel() { return run(onEnableMixChannel); }

    public DriverEntityCommandResult SetCrosspointGain() { return run(onSetCrosspointGain); }

    /// <summary>
    /// The values that change with its commands, by the names the host shows.
    /// </summary>
    public Dictionary<string, object> ToDictionary() {
      // Builds a new dictionary on each call, so adding to it leaves the mixer's fields alone.
      // nodes goes in by reference, though, so the caller shares the same map.
      return new Dictionary<string, object> {
        { "minIsNegativeInfinity", minIsNegativeInfinity },
        { "nodes", nodes }
      };
    }

    #endregion Functions
  }

  public class SOLNOTECAudioMixerNode { }
}
