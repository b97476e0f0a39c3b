/*
 * Drives configuration through ConfigurationController.ApplyConfiguration and checks the driver's
 * attributes, licence state and expiry events. Most tests start from
 * BluRayPlayerTests.newDriver(), whose definition holds one licence item. One test uses a subclass
 * that raises errors itself. Two tests build LicenseKey objects against this assembly whose
 * licence lapses within seconds, as the waits show. Item labels, step ids and error texts come
 * from SOLNOTECStrings.iu, so the tests compare against those calls rather than literal text.
 */
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.SDK;
using Crestron.DeviceDrivers.SDK.Common.EntityModel;
using SOLNOTEC.License;
using SOLNOTEC.SDK.Virtual.BluRayPlayer;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Xunit;
using static SOLNOTEC.Support.SOLNOTECStrings;

namespace SOLNOTEC.Tests {
  /// <summary>
  /// Configuration applied through the controller the driver hands the host, and its licence.
  /// </summary>
  public class ConfigurationTests {
    /// <summary>
    /// This is the only item label in the player driver's definition, as the first test checks.
    /// </summary>
    private static readonly string licenseItem = iu(-1618904904);

    /// <summary>
    /// Applies one item value for the given step; a null result means there were no errors.
    /// </summary>
    private static ConfigurationItemErrors apply(Extension driver, string stepId, string item, string value) {
      return driver.ConfigurationController.ApplyConfiguration(stepId, new Dictionary<string, DriverEntityValue?>() { { item, new DriverEntityValue(value) } });
    }

    /// <summary>
    /// A driver that finds an invalid IP address twice in each configuration.
    /// </summary>
    private class InvalidAddressDriver : Extension {
      public InvalidAddressDriver() : base(new DriverControllerCreationArgs(), new DriverImplementationResources()) { }

      /// <summary>
      /// Raises the same invalid-address error twice after the base apply. The test expects a
      /// single entry, so handleApplyConfigurationItemsReturn reports it once, and the licence
      /// value is not stored.
      /// </summary>
      protected override ConfigurationItemErrors ApplyConfigurationItems(DataDrivenConfigurationController.ApplyConfigurationAction action, string stepId, IDictionary<string, DriverEntityValue?> values) {
        base.ApplyConfigurationItems(action, stepId, values);
        invalidIPAddress();
        invalidIPAddress();
        return handleApplyConfigurationItemsReturn();
      }
    }

    [Fact]
    public void AKeyIsAppliedAndTheTrialGoesOn() {
      using var driver = BluRayPlayerTests.newDriver();
      Assert.Equal(new[] { licenseItem }, driver.ConfigurationController.Definition.Items.ConvertAll(i => i.Label));
      var definitionChanges = 0;
      driver.DefinitionChanged += () => definitionChanges++;
      // The first apply of ABC marks the attribute Changed and licenses the driver; applying the
      // same value again clears Changed.
      Assert.Null(apply(driver, null, licenseItem, "ABC"));
      Assert.True(driver.Attributes[licenseItem].Changed);
      Assert.Equal("ABC", driver.Attributes[licenseItem].Value);
      Assert.True(driver.isLicensed);
      Assert.Null(apply(driver, null, licenseItem, "ABC"));
      Assert.False(driver.Attributes[licenseItem].Changed);
      // Only a positive count of DefinitionChanged raises is required, not an exact number.
      Assert.True(definitionChanges > 0);
    }

    [Fact]
    public void UnknownItemsAreErrorsExceptInTheSkippedStep() {
      using var driver = BluRayPlayerTests.newDriver();
      // An unknown item comes back keyed by its own name. Under the step id from iu(-1618915507)
      // the same item is ignored and nothing is stored.
      var errors = apply(driver, null, "nosuch", "1");
      Assert.Equal(new[] { "nosuch" }, errors.Keys);
      Assert.Null(apply(driver, iu(-1618915507), "nosuch", "1"));
      Assert.Empty(driver.Attributes);
    }

    [Fact]
    public void AnInvalidAddressReachesTheHostOnce() {
      using var driver = new InvalidAddressDriver();
      var errors = apply(driver, null, licenseItem, "ABC");
      Assert.Equal(new Dictionary<string, string>() { { iu(-1618986186), iu(-1618986170) } }, errors);
      Assert.False(driver.Attributes.ContainsKey(licenseItem));
    }

    [Fact]
    public void ARefusedKeyDoesNotOutlastTheTrial() {
      using var key = new LicenseKey(Assembly.GetExecutingAssembly(), 1);
      var changes = 0;
      // Interlocked is used because onLicensed may run on another thread once the licence lapses.
      key.onLicensed = () => Interlocked.Increment(ref changes);
      // The key starts licensed, then turns unlicensed within five seconds. The 100 ms sleep gives
      // any second onLicensed call time to show before the count of one is checked.
      key.Changed("ABC");
      Assert.True(key.isLicensed);
      Assert.True(SpinWait.SpinUntil(() => !key.isLicensed, 5000));
      Thread.Sleep(100);
      Assert.Equal(1, changes);
    }

    [Fact]
    public void TheDriverExpiresWithItsTrial() {
      using var driver = BluRayPlayerTests.newDriver();
      var expired = 0;
      driver.OnLicenseExpired += () => Interlocked.Increment(ref expired);
      // The replacement key takes over the driver's onLicensed handler, so its expiry reaches the
      // driver; the old key is disposed before the swap.
      var key = new LicenseKey(Assembly.GetExecutingAssembly(), 1) { onLicensed = driver.licensekey.onLicensed };
      driver.licensekey.Dispose();
      driver.licensekey = key;
      var entity = BluRayPlayerTests.player(driver);
      Assert.True(SpinWait.SpinUntil(() => !driver.isLicensed, 5000));
      Thread.Sleep(100);
      Assert.Equal(1, expired);
      // After expiry the player reports isAvailable false and play returns an error.
      Assert.Equal(false, entity.Properties["isAvailable"]);
      Assert.NotNull(entity.Invoke("play", null));
      // onEnd raises it again at the end of both the validate and the apply step.
      Assert.Null(apply(driver, null, licenseItem, "ABC"));
      Assert.Equal(3, expired);
    }
  }
}
