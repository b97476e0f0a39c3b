using SOLNOTEC.BaseClass;
using System.Linq;

namespace SOLNOTEC.SDK.Extension {
  /// <summary>
  /// A button list where one item at a time is current. Selecting an item clears the others. The
  /// item numbered number, counting from 1, starts selected when there is one.
  /// </summary>
  public class CPLLCSDKExtensionUIListInterlock : CPLLCSDKExtensionUIButtonList {
    #region Attribute

    private string _current;

    #endregion Attribute

    #region Constructor

    public CPLLCSDKExtensionUIListInterlock(SOLNOTECListButtonsDevice device, string coverType, int maximum, string item, int number) : base(device, coverType, maximum, item, number) {
      if (number >= 1 && number <= device.items.Count) { mark(device.items[number - 1]); }
    }

    #endregion Constructor

    #region Properties

    /// <summary>
    /// The item selected, or null while none is.
    /// </summary>
    public string Current { get => _current; }

    #endregion Properties

    #region Functions

    /// <summary>
    /// Selects the item named mode.
    /// </summary>
    public void setMode(string mode) { select(mode); }

    protected override bool select(string name) {
      if (!isItem(name)) { return false; }
      mark(name);
      return base.select(name);
    }

    private void mark(string name) {
      foreach (var key in Properties.Keys.Where(isItem).ToList()) { Properties[key] = key == name; }
      _current = name;
    }

    #endregion Functions
  }
}
