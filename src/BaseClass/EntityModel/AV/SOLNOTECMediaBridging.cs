/*
 * Models bridging of media outputs. bridgeableOutputSets, bridges, compatibilityIds and
 * maximumNumberOfBridges describe what the device can bridge and what it has bridged, and five
 * commands act on bridges. Each command takes the host's named argument map and passes it
 * unchanged, with its handler, to the inherited run. The handler therefore reads its own arguments
 * from the map.
 */
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The bridges of a media device: what can be bridged and the bridges there are.
  /// </summary>
  public class SOLNOTECMediaBridging : SOLNOTECCapability {
    #region Attribute

    public bool hasBridgeableOutputSets = true;
    public bool hasBridges = true;
    public bool hasCompatibilityIds = true;
    public bool hasMaximumNumberOfBridges = true;
    public bool hasAddToBridge = true;
    public bool hasCanBridge = true;
    public bool hasCreateBridge = true;
    public bool hasDeleteBridge = true;
    public bool hasRemoveFromBridge = true;

    public List<SOLNOTECMediaBridgingBridgeableOutputSet> bridgeableOutputSets;
    public Dictionary<string, SOLNOTECMediaBridgingBridge> bridges;
    public List<string> compatibilityIds;
    /// <summary>
    /// The driver reports this count; createBridge passes its input straight through without
    /// reading it.
    /// </summary>
    public long maximumNumberOfBridges;

    /// <summary>
    /// All five handlers receive the full argument dictionary, so argument names and types are read
    /// by the handler, not here.
    /// </summary>
    public Action<IDictionary<string, DriverEntityValue>> onAddToBridge;
    public Action<IDictionary<string, DriverEntityValue>> onCanBridge;
    public Action<IDictionary<string, DriverEntityValue>> onCreateBridge;
    public Action<IDictionary<string, DriverEntityValue>> onDeleteBridge;
    public Action<IDictionary<string, DriverEntityValue>> onRemoveFromBridge;

    #endregion Attribute

    #region Functions

    /// <summary>
    /// The method takes the raw argument map. canBridge follows the same run path as the commands
    /// that change bridges.
    /// </summary>
    public DriverEntityCommandResult addToBridge(IDictionary<string, DriverEntityValue> input) { return run(onAddToBridge, input); }

    public DriverEntityCommandResult canBridge(IDictionary<string, DriverEntityValue> input) { return run(onCanBridge, input); }

    public DriverEntityCommandResult createBridge(IDictionary<string, DriverEntityValue> input) { return run(onCreateBridge, input); }

    public DriverEntityCommandResult deleteBridge(IDictionary<string, DriverEntityValue> input) { return run(onDeleteBridge, input); }

    public DriverEntityCommandResult removeFromBridge(IDictionary<string, DriverEntityValue> input) { return run(onRemoveFromBridge, input); }

    #endregion Functions
  }

  public class SOLNOTECMediaBridgingBridgeableOutputSet { }

  public class SOLNOTECMediaBridgingBridge { }
}
