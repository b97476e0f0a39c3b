/*
 * Holds a device's consumable items by string key and a command that resets one. resetItem passes
 * the host's whole argument dictionary to onResetItem through the base run, so the handler has to
 * find the item in it. With no handler set, the command answers Failure.
 */
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The consumable items of a device and the command that resets one.
  /// </summary>
  public class SOLNOTECConsumable : SOLNOTECCapability {
    #region Attribute

    public bool hasItems = true;
    public bool hasResetItem = true;

    public Dictionary<string, SOLNOTECConsumableConsumableItem> items;

    public Action<IDictionary<string, DriverEntityValue>> onResetItem;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult resetItem(IDictionary<string, DriverEntityValue> input) { return run(onResetItem, input); }

    #endregion Functions
  }

  public class SOLNOTECConsumableConsumableItem { }
}
