/*
 * Ties a device and its settings to the host, decides whether the driver is licensed, and switches
 * debug logging on and off at run time. The constructor stores the device and settings, then runs
 * establishLicense and establishDebugging in that order, so Settings.licenseKey is in place before
 * it is read. Later changes arrive through callbacks: LicenseKey calls checkLicense, and two
 * SOLNOTECFileFlag objects call onFlag, which leads to updateDebugging. Configuration passes
 * through ApplyConfigurationItems, which hands a changed license key attribute to licensing only
 * when no error was recorded in eDict.
 */
using SOLNOTEC.BaseClass;
using SOLNOTEC.License;
using SOLNOTEC.SDK.Extension;
using SOLNOTEC.Support;
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.SDK;
using Crestron.DeviceDrivers.SDK.Common.EntityModel;
using Crestron.DeviceDrivers.SDK.EntityModel;
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SOLNOTEC.SDK.Host {
  /// <summary>
  /// Subclasses supply a device, settings and module name, and react to license and debug changes
  /// by overriding licenseStateChanged and debuggingChanged.
  /// </summary>
  public class CPLLCSDKExtension : CPLLCSDKExtensionBase {
    #region Attribute

    private LicenseKey _licensekey;
    private bool _isLicenseManager;
    private SOLNOTECFileFlag _flagLayer;
    private SOLNOTECFileFlag _flagConsole;
    private bool _isConsole;
    private SOLNOTECLogger _logger = new SOLNOTECLogger();
    /// <summary>
    /// Default version text; establishDebugging puts this same value back when the assembly reports
    /// an empty version.
    /// </summary>
    private string _driverVersion = iu(-1618986611);

    #endregion Attribute

    #region Constructor

    /// <summary>
    /// onConsole is pointed at toLog before anything else logs, so every later onConsole message
    /// goes to the logger. An exception during setup is passed to onException rather than thrown,
    /// so the object can exist with later steps not run.
    /// </summary>
    protected CPLLCSDKExtension(DriverControllerCreationArgs args, DriverImplementationResources resources, BaseClass.SOLNOTECBaseDevice device, CPLLCSDKDeviceSettings settings, string module) : base(args, resources, iu(-1618986603)) {
      try {
        Entity = this;
        Base = this;
        Device = device;
        Settings = settings;
        _module = module;
        onConsole = toLog;
        isTesting = CPLLCIO.isTesting();
        Settings.isTesting = isTesting;
        if (!Settings.hasUi) { removePropertiesUI(); }
        // In testing mode the logger starts at once and prints through displayConsole;
        // updateDebugging sets a display callback only when none is set yet.
        if (isTesting) {
          logger.Start();
          logger.displayMessage = displayConsole;
        }
        onConsole?.Invoke(string.Format(iu(-1618986591), isTesting));
        // establishLicense reads Settings.licenseKey, so Settings must be assigned before this
        // call.
        establishLicense();
        establishDebugging();
      } catch (Exception e) {
        onException(iu(-1618986541), e);
      }
    }

    #endregion Constructor

    #region License

    /// <summary>
    /// Gets, Sets LicenseKey.
    /// </summary>
    internal LicenseKey licensekey { get => _licensekey; set => _licensekey = value; }

    /// <summary>
    /// True only when the executing assembly's name matches the fixed name checked in
    /// establishLicense; such a build counts as licensed and never creates a LicenseKey.
    /// </summary>
    public bool isLicenseManager { get => _isLicenseManager; private set => _isLicenseManager = value; }

    #endregion License

    #region Debugging

    internal SOLNOTECLogger logger { get => _logger; set => _logger = value; }

    /// <summary>
    /// Gets, Sets logLayerFlag.
    /// </summary>
    private SOLNOTECFileFlag flagLayer { get => _flagLayer; set => _flagLayer = value; }

    /// <summary>
    /// Gets, Sets consoleFlag.
    /// </summary>
    private SOLNOTECFileFlag flagConsole { get => _flagConsole; set => _flagConsole = value; }

    /// <summary>
    /// Gets or sets the value indicating whether Debugging is showing.
    /// </summary>
    private bool isConsole { get => _isConsole; set => _isConsole = value; }

    /// <summary>
    /// Gets or sets the driver version shown on the console.
    /// </summary>
    private string driverVersion { get => _driverVersion; set => _driverVersion = value; }

    #endregion Debugging

    #region Functions

    /// <summary>
    /// licensekey stays null in the license manager build, and the flags are null if the
    /// constructor failed early, hence the null-conditional calls; base.Dispose runs last.
    /// </summary>
    public override void Dispose() {
      onConsole?.Invoke(iu(-1618986505));
      licensekey?.Dispose();
      flagLayer?.Dispose();
      flagConsole?.Dispose();
      logger?.Stop();
      base.Dispose();
    }

    // Establish debugging -------------------------------------------------------------------------

    /// <summary>
    /// use to setup debugging logging
    /// </summary>
    protected void establishDebugging() {
      var name = Assembly.GetExecutingAssembly().GetName().Name;
      // isConsole keeps the start-up testing state and is set only here, so a driver that started
      // in testing mode keeps debugging on in updateDebugging whatever the flags say.
      isConsole = isTesting;
      driverVersion = SOLNOTECLicenseFiles.driverVersion(Assembly.GetExecutingAssembly());
      if (driverVersion == string.Empty) { driverVersion = iu(-1618986611); }
      onConsole?.Invoke(iu(-1618986729) + name);
      if (isConsole) {
        CrestronConsole.PrintLine($"{_module}{iu(-1618907374)}{driverVersion}{iu(-1618986651)}");
      }
      // Two flags are watched, one named after this assembly and one with a fixed name; either
      // being set turns debugging on.
      flagLayer = new SOLNOTECFileFlag(iu(-1618907530), name);
      flagConsole = new SOLNOTECFileFlag(iu(-1618907530), iu(-1618908475));
      foreach (var flag in new SOLNOTECFileFlag[] { flagLayer, flagConsole }) {
        flag.onException = onException;
        flag.onChanged = onFlag;
        flag.Start();
      }
    }

    /// <summary>
    /// Checks to see if the extension should change state.
    /// </summary>
    private void updateDebugging() {
      onConsole?.Invoke(iu(-1618986631));
      // A null flag counts as not set. Example: isConsole false, flagLayer set and flagConsole
      // clear give true.
      var debugging = isConsole || (flagLayer?.isSet ?? false) || (flagConsole?.isSet ?? false);
      // isTesting holds the current state, so nothing happens unless the wanted state differs;
      // repeated flag callbacks therefore do not restart or stop the logger again.
      if (debugging == isTesting) { return; }
      CrestronConsole.PrintLine($"{_module}{iu(-1618907374)}{driverVersion}{iu(-1618986335) + (debugging ? iu(-1618922862) : iu(-1618933671))}");
      isTesting = debugging;
      Settings.isTesting = debugging;
      if (debugging) {
        logger.Start();
        // A display callback set earlier, such as displayConsole from the constructor, is kept.
        if (logger.displayMessage is null) { logger.displayMessage = displayMessage; }
      } else { logger.Stop(); }
      onConsole?.Invoke(string.Format(iu(-1618986317), debugging, driverLogger != null));
      // Console output of driverLogger follows the state: toConsole when on, none when off.
      if (driverLogger != null) { driverLogger.onConsole = debugging ? toConsole : null; }
      debuggingChanged(debugging);
    }

    /// <summary>
    /// allows sub classes to easily check the debug state
    /// </summary>
    public virtual void debuggingChanged(bool on) { }

    // Establish License ---------------------------------------------------------------------------

    /// <summary>
    /// use to setup the license key
    /// </summary>
    protected void establishLicense() {
      var name = Assembly.GetExecutingAssembly().GetName().Name;
      isLicenseManager = name == iu(-1618986261);
      onConsole?.Invoke(string.Format(iu(-1618986486), name, isLicenseManager));
      if (isLicenseManager) {
        isLicensed = true;
        return;
      }
      // The key is built only for non-manager builds; isLicensed takes its first value here, and
      // later changes arrive through checkLicense.
      licensekey = new LicenseKey(Assembly.GetExecutingAssembly(), 2 * 60 * 60);
      licensekey.setID(Settings.licenseKey);
      isLicensed = licensekey.isLicensed;
      licensekey.onLicensed = checkLicense;
    }

    /// <summary>
    /// Raises OnIsLicensed and OnLicenseExpired events.
    /// </summary>
    public override void onEnd(bool reset) {
      onConsole?.Invoke(string.Format(iu(-1618986434), reset, isLicensed));
      base.onEnd(reset);
      // checkLicense reports only changes, so a driver unlicensed from the start would raise no
      // event there; this call raises onLicenseExpired for it after the base end-of-setup work.
      if (!isLicensed) { onLicenseExpired(); }
    }

    /// <summary>
    /// use to validate configuration values BEFORE they get to your device
    /// </summary>
    /// <param name="action">to know if the configuration values are being
    /// validated or applied.</param>
    /// <param name="stepId">id in the UI EntityModel</param>
    /// <param name="values">the new values</param>
    protected override ConfigurationItemErrors ApplyConfigurationItems(DataDrivenConfigurationController.ApplyConfigurationAction action, string stepId, IDictionary<string, DriverEntityValue?> values) {
      onConsole?.Invoke(string.Format(iu(-1618986387), action, stepId));
      // This step id is answered with null at once, skipping the base and the license handling.
      if (stepId == iu(-1618915507)) { return null; }
      base.ApplyConfigurationItems(action, stepId, values);
      // The license key is handled only when the base recorded no errors and this is not the
      // license manager build, which also means licensekey is not null here.
      if (eDict.Count == 0 && !isLicenseManager) {
        // If the attribute exists, only a change to it is passed on to licensekey.Changed; if the
        // configuration has no such attribute, licensekey.ignoreLicense is called instead.
        if (Attributes.ContainsKey(iu(-1618904904))) {
          if (Attributes[iu(-1618904904)].Changed) {
            _licenseKey = driverLogger.getString(iu(-1618904904));
            licensekey.Changed(_licenseKey);
          }
        } else { licensekey.ignoreLicense(); }
      }
      onConsole?.Invoke(iu(-1618986071));
      return handleApplyConfigurationItemsReturn();
    }

    protected override void establishConfiguration(DelegateDataDrivenConfigurationController.ApplyConfigurationItemValuesFunc func) {
      onConsole?.Invoke(iu(-1618986018));
      // The definition items are filled in before the controller is built from driverLogger.Args,
      // and the same controller is then stored both here and on driverLogger.
      CPLLCIO.fillIn(driverLogger.Args.Definition.Items);
      ConfigurationController = new DelegateDataDrivenConfigurationController(driverLogger.Args, func, null, null);
      driverLogger.ConfigurationController = ConfigurationController;
    }

    /// <summary>
    /// Each invalid method records one entry in eDict under its own key, and the ContainsKey check
    /// makes repeated calls add it once. Any entry makes eDict.Count non-zero, which skips the
    /// license handling in ApplyConfigurationItems.
    /// </summary>
    protected void invalidIPAddress() {
      onConsole?.Invoke(iu(-1618986227));
      if (eDict.ContainsKey(iu(-1618986186))) { return; }
      eDict.Add(iu(-1618986186), iu(-1618986170));
    }

    protected void invalidUsernamePassword() {
      onConsole?.Invoke(iu(-1618986145));
      if (eDict.ContainsKey(iu(-1618987889))) { return; }
      eDict.Add(iu(-1618987889), iu(-1618987874));
    }

    protected void invalidToken() {
      onConsole?.Invoke(iu(-1618987839));
      if (eDict.ContainsKey(iu(-1618987802))) { return; }
      eDict.Add(iu(-1618987802), iu(-1618987790));
    }

    protected void invalidURL() {
      onConsole?.Invoke(iu(-1618988026));
      if (eDict.ContainsKey(iu(-1618987991))) { return; }
      eDict.Add(iu(-1618987991), iu(-1618987981));
    }

    #endregion Functions

    #region Callbacks

    /// <summary>
    /// onConsole target set in the constructor, so debug messages are written to the logger.
    /// </summary>
    private void toLog(string message) {
      logger.Log(message);
    }

    private void displayConsole(string message) {
      CrestronConsole.PrintLine($"{_module}{iu(-1618907374)}{message}");
    }

    /// <summary>
    /// Both file flags share this handler; isSet is not used because updateDebugging reads both
    /// flags again.
    /// </summary>
    private void onFlag(bool isSet) {
      updateDebugging();
    }

    private void displayMessage(string message) {
      CrestronConsole.PrintLine($"{_module}{iu(-1618907374)}{message}");
    }

    /// <summary>
    /// Acts only when the key's state differs from isLicensed, then raises onIsLicensed or
    /// onLicenseExpired and lets the subclass react through licenseStateChanged.
    /// </summary>
    private void checkLicense() {
      onConsole?.Invoke(string.Format(iu(-1618987963), licensekey.isLicensed, isLicensed));
      if (isLicensed == licensekey.isLicensed) { return; }
      isLicensed = licensekey.isLicensed;
      if (isLicensed) { onIsLicensed(); }
      else { onLicenseExpired(); }
      licenseStateChanged(isLicensed);
    }

    #endregion Callbacks
  }
}
