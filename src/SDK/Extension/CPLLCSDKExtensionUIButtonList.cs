using SOLNOTEC.BaseClass;
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Extensions;
using Crestron.DeviceDrivers.SDK.EntityModel;
using System.Linq;

namespace SOLNOTEC.SDK.Extension {
  /// <summary>
  /// A list of buttons on the driver's UI, an entity named after its item. Each of the list
  /// device's items, up to the maximum, is a property that is true while it is selected. The
  /// host's select function, with the item's name, selects it and tells the list device.
  /// </summary>
  public class CPLLCSDKExtensionUIButtonList : BaseDriverEntity {
    #region Attribute

    private readonly SOLNOTECListButtonsDevice _device;

    #endregion Attribute

    #region Constructor

    public CPLLCSDKExtensionUIButtonList(SOLNOTECListButtonsDevice device, string coverType, int maximum, string item, int number) : base(item) {
      _device = device;
      Properties["coverType"] = coverType;
      var items = device.items.Take(maximum).ToList();
      foreach (var name in items) { Properties[name] = false; }
      Functions["select"] = new DriverEntityFunction() {
        Handler = (arguments) => select(arguments.GetActionValue<string>("item")) ? null : DriverEntityCommandResult.Failure,
        Values = items
      };
    }

    #endregion Constructor

    #region Functions

    /// <summary>
    /// Tells the list device of the item selected. A name that is not an item is refused.
    /// </summary>
    protected virtual bool select(string name) {
      if (!isItem(name)) { return false; }
      _device.onSelected?.Invoke(name);
      return true;
    }

    protected bool isItem(string name) {
      return name != null && Properties.TryGetValue(name, out var selected) && selected is bool;
    }

    #endregion Functions
  }
}
