/*
 * Tests drive the Blu-ray driver only through what the host sees. Each test builds a driver, takes
 * its one sub entity, calls functions by name through Invoke, then reads the entity's Properties.
 * A call passes only when Invoke returns null, which the entity model treats as success. Each test
 * disposes its driver at its end through using var.
 */
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.SDK;
using Crestron.DeviceDrivers.SDK.EntityModel;
using SOLNOTEC.BaseClass.EntityModel;
using SOLNOTEC.BaseClass.EntityModel.AV;
using SOLNOTEC.SDK.Virtual.BluRayPlayer;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SOLNOTEC.Tests {
  /// <summary>
  /// The Blu-ray driver built as the host stand-in builds it, called through its entity.
  /// </summary>
  public class BluRayPlayerTests {
    internal static Extension newDriver() {
      return new Extension(new DriverControllerCreationArgs(), new DriverImplementationResources());
    }

    /// <summary>
    /// Single throws unless the driver registered exactly one sub entity, so every test below fails
    /// if a second entity is added.
    /// </summary>
    internal static BaseDriverEntity player(Extension driver) { return driver.SubEntities.Values.Single(); }

    /// <summary>
    /// A function value, when given, is the only argument, passed as text under the key function. A
    /// name the entity doesn't offer makes Invoke return Failure and fails the assertion. An
    /// exception from a handler reaches the test as it is.
    /// </summary>
    private static void call(BaseDriverEntity entity, string name, string function = null) {
      var arguments = new Dictionary<string, DriverEntityValue>();
      if (function != null) { arguments["function"] = new DriverEntityValue(function); }
      Assert.Null(entity.Invoke(name, arguments));
    }

    [Fact]
    public void TheEntityOffersExactlyTheWiredCommands() {
      using var driver = newDriver();
      var entity = player(driver);
      var wired = new[] { "On", "Off", "Toggle", "play", "pause", "stop", "forwardScan", "reverseScan", "togglePlayPause", "next", "previous", "forwardSkip", "reverseSkip", "eject" };
      // Both sides are sorted, so order doesn't matter, but any function added or removed fails
      // the test.
      Assert.Equal(wired.OrderBy(n => n), entity.Functions.Keys.OrderBy(n => n));
      Assert.Equal(SOLNOTECMediaPlaybackPlaybackStatus.Stop, entity.Properties["status"]);
      Assert.Equal(true, entity.Properties["isAvailable"]);
      // The cast needs the property to be exactly this dictionary type, and Single needs exactly
      // one route.
      var route = ((Dictionary<string, SOLNOTECMediaDeviceAvailableRoute>)entity.Properties["availableRoutes"]).Values.Single();
      Assert.True(route.PermanentlyActive);
    }

    [Fact]
    public void PowerOnOffAndToggle() {
      using var driver = newDriver();
      var entity = player(driver);
      Assert.Equal(SOLNOTECDevicePowerState.Off, entity.Properties["powerState"]);
      call(entity, "On");
      Assert.Equal(SOLNOTECDevicePowerState.On, entity.Properties["powerState"]);
      call(entity, "Toggle");
      Assert.Equal(SOLNOTECDevicePowerState.Off, entity.Properties["powerState"]);
      call(entity, "Toggle");
      Assert.Equal(SOLNOTECDevicePowerState.On, entity.Properties["powerState"]);
      call(entity, "Off");
      Assert.Equal(SOLNOTECDevicePowerState.Off, entity.Properties["powerState"]);
    }

    [Fact]
    public void APlaybackSequenceWithEjectAndToggle() {
      using var driver = newDriver();
      var entity = player(driver);
      var steps = new[] {
        ("togglePlayPause", SOLNOTECMediaPlaybackPlaybackStatus.Play), ("togglePlayPause", SOLNOTECMediaPlaybackPlaybackStatus.Pause),
        ("next", SOLNOTECMediaPlaybackPlaybackStatus.Play), ("forwardScan", SOLNOTECMediaPlaybackPlaybackStatus.ForwardScan),
        ("reverseSkip", SOLNOTECMediaPlaybackPlaybackStatus.Play), ("eject", SOLNOTECMediaPlaybackPlaybackStatus.NoMedia),
        ("togglePlayPause", SOLNOTECMediaPlaybackPlaybackStatus.Play), ("stop", SOLNOTECMediaPlaybackPlaybackStatus.Stop)
      };
      // Each step is checked against the status left by the steps before it. So togglePlayPause is
      // expected to give Pause the second time, and Play again after eject has left NoMedia.
      foreach (var (name, status) in steps) {
        call(entity, name);
        Assert.Equal(status, entity.Properties["status"]);
      }
    }

    [Fact]
    public void LowChangesNothing() {
      using var driver = newDriver();
      var entity = player(driver);
      // The expectation is that play with function Low still succeeds but leaves status at Stop,
      // while play with High sets it to Play.
      call(entity, "play", "Low");
      Assert.Equal(SOLNOTECMediaPlaybackPlaybackStatus.Stop, entity.Properties["status"]);
      call(entity, "play", "High");
      Assert.Equal(SOLNOTECMediaPlaybackPlaybackStatus.Play, entity.Properties["status"]);
    }
  }
}
