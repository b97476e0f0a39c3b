/*
 * Checks CPLLCSDKDeviceListInterlock. It publishes one boolean property per item of a
 * SOLNOTECListButtonsDevice on the sub-entity named by its third argument, and after each
 * selection exactly one item reads true. A selection can come from the host through select or from
 * code through setMode.
 */
using Crestron.DeviceDrivers.EntityModel.Data;
using SOLNOTEC.BaseClass;
using SOLNOTEC.SDK.Device;
using System.Collections.Generic;
using Xunit;

namespace SOLNOTEC.Tests {
  public class ListInterlockTests {
    [Fact]
    public void TheHostSelectsOneItemAtATime() {
      using var driver = BluRayPlayerTests.newDriver();
      var selected = new List<string>();
      var device = new SOLNOTECListButtonsDevice() { items = new List<string>() { "A", "B", "C" }, coverType = "text", onSelected = selected.Add };
      var list = new CPLLCSDKDeviceListInterlock(driver, device, "inputs");
      var entity = driver.SubEntities["inputs"];
      // Before any selection, Current is empty and every item reads false.
      Assert.Equal(string.Empty, list.Current);
      Assert.Equal(new object[] { false, false, false }, new[] { entity.Properties["A"], entity.Properties["B"], entity.Properties["C"] });
      Assert.Null(entity.Invoke("select", new Dictionary<string, DriverEntityValue>() { { "item", new DriverEntityValue("B") } }));
      Assert.Equal("B", list.Current);
      Assert.Equal(new object[] { false, true, false }, new[] { entity.Properties["A"], entity.Properties["B"], entity.Properties["C"] });
      // setMode also reaches onSelected, since selected ends with B then C. The unknown item D
      // returns an error and changes nothing.
      list.setMode("C");
      Assert.Equal("C", list.Current);
      Assert.Equal(new object[] { false, false, true }, new[] { entity.Properties["A"], entity.Properties["B"], entity.Properties["C"] });
      Assert.NotNull(entity.Invoke("select", new Dictionary<string, DriverEntityValue>() { { "item", new DriverEntityValue("D") } }));
      Assert.Equal(new[] { "B", "C" }, selected);
    }

    [Fact]
    public void NumberSelectsTheDefaultItem() {
      using var driver = BluRayPlayerTests.newDriver();
      var device = new SOLNOTECListButtonsDevice() { items = new List<string>() { "A", "B" } };
      // The fourth argument counts from one: 2 picks B, the second of two items.
      Assert.Equal("B", new CPLLCSDKDeviceListInterlock(driver, device, "inputs", 2).Current);
    }
  }
}
