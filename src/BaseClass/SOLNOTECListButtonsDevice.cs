using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass {
  /// <summary>
  /// A device whose buttons a UI list shows: the items in order, how their buttons are covered,
  /// and the handler told of the item selected.
  /// </summary>
  public class SOLNOTECListButtonsDevice {
    public List<string> items = new List<string>();
    public string coverType;
    public Action<string> onSelected;
  }
}
