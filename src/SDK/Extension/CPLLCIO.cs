using Crestron.DeviceDrivers.SDK;
using System.Collections.Generic;
using System.Diagnostics;

namespace SOLNOTEC.SDK.Extension {
  public static class CPLLCIO {
    /// <summary>
    /// True while a debugger is attached to the driver.
    /// </summary>
    public static bool isTesting() { return Debugger.IsAttached; }

    /// <summary>
    /// Gives each configuration item without a label its id as the label the host shows.
    /// </summary>
    public static void fillIn(List<ConfigurationItem> items) {
      foreach (var item in items) { item.Label = item.Label ?? item.Id; }
    }
  }
}
