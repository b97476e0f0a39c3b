using SOLNOTEC.BaseClass;
using SOLNOTEC.SDK.Host;
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.SDK;
using Crestron.DeviceDrivers.SDK.Common.EntityModel;
using Crestron.DeviceDrivers.SDK.EntityModel;
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SOLNOTEC.SDK.Extension {
  /// <summary>
  /// The driver's base on the host: it holds the driver's state, records the configuration values
  /// the host applies, builds the configuration definition, and is the owner whose entity the
  /// host sees the devices and UI lists under.
  /// </summary>
  public abstract class CPLLCSDKExtensionBase : DriverController, ICPLLCOwner {
    #region Attribute

    public Action<string> onConsole;
    protected string _module;
    protected string _licenseKey;
    private readonly CPLLCSDKDriverLogger _driverLogger;
    private readonly Dictionary<string, string> _eDict = new Dictionary<string, string>();
    private readonly Dictionary<string, CPLLCSDKAttribute> _attributes = new Dictionary<string, CPLLCSDKAttribute>();
    private BaseDriverEntity _entity;
    private CPLLCSDKExtensionBase _base;
    private SOLNOTECBaseDevice _device;
    private CPLLCSDKDeviceSettings _settings;
    private bool _isTesting;
    private bool _isLicensed;
    private bool _hasLicensePrompt;

    #endregion Attribute

    #region Constructor

    protected CPLLCSDKExtensionBase(DriverControllerCreationArgs args, DriverImplementationResources resources, string controllerId) : base(args, resources, controllerId) {
      _driverLogger = new CPLLCSDKDriverLogger(args, _attributes);
    }

    #endregion Constructor

    #region Properties

    /// <summary>
    /// Raised while licensed at the end of a configuration.
    /// </summary>
    public event Action OnIsLicensed;

    /// <summary>
    /// Raised when the licence expires, and at the end of a configuration while unlicensed.
    /// </summary>
    public event Action OnLicenseExpired;

    public BaseDriverEntity Entity { get => _entity; set => _entity = value; }
    public CPLLCSDKExtensionBase Base { get => _base; set => _base = value; }
    public SOLNOTECBaseDevice Device { get => _device; set => _device = value; }
    public CPLLCSDKDeviceSettings Settings { get => _settings; set => _settings = value; }
    public bool isTesting { get => _isTesting; set => _isTesting = value; }
    public bool isLicensed { get => _isLicensed; set => _isLicensed = value; }
    public string Name { get => _module; }
    public CPLLCSDKDriverLogger driverLogger { get => _driverLogger; }

    /// <summary>
    /// The errors the current configuration step found, by item.
    /// </summary>
    public Dictionary<string, string> eDict { get => _eDict; }

    /// <summary>
    /// The configuration values applied so far, by item.
    /// </summary>
    public Dictionary<string, CPLLCSDKAttribute> Attributes { get => _attributes; }

    #endregion Properties

    #region Functions

    /// <summary>
    /// Registers a device's or UI list's entity under the driver, so the host sees it.
    /// </summary>
    public void addEntity(BaseDriverEntity entity) {
      Entity.SubEntities[entity.ControllerId] = entity;
    }

    /// <summary>
    /// Removes the UI lists registered so far.
    /// </summary>
    protected void removePropertiesUI() {
      foreach (var list in Entity.SubEntities.Where(e => e.Value is CPLLCSDKExtensionUIButtonList).ToList()) { Entity.SubEntities.Remove(list.Key); }
    }

    public virtual void licenseStateChanged(bool state) { }

    public virtual void onUpdate() { }

    /// <summary>
    /// Ends a configuration. A reset forgets the values recorded so far, so the next apply counts
    /// each as changed.
    /// </summary>
    public virtual void onEnd(bool reset) {
      if (reset) { Attributes.Clear(); }
      if (isLicensed) { onIsLicensed(); }
    }

    public void onEnd() { onEnd(false); }

    /// <summary>
    /// Checks each value against the configuration definition and, when applying, records it. The
    /// errors of the previous step and the Changed marks are cleared first.
    /// </summary>
    protected override ConfigurationItemErrors ApplyConfigurationItems(DataDrivenConfigurationController.ApplyConfigurationAction action, string stepId, IDictionary<string, DriverEntityValue?> values) {
      eDict.Clear();
      foreach (var attribute in Attributes.Values) { attribute.Changed = false; }
      foreach (var value in values) {
        if (!driverLogger.Args.Definition.Items.Exists(item => item.Id == value.Key)) {
          eDict.Add(value.Key, "not a configuration item of " + _module);
        } else if (action == DataDrivenConfigurationController.ApplyConfigurationAction.Apply) {
          record(value.Key, text(value.Value));
        }
      }
      return handleApplyConfigurationItemsReturn();
    }

    /// <summary>
    /// The errors in eDict for the host, or null when there are none.
    /// </summary>
    protected ConfigurationItemErrors handleApplyConfigurationItemsReturn() {
      return eDict.Count == 0 ? null : new ConfigurationItemErrors(eDict);
    }

    // Configuration definition --------------------------------------------------------------------

    /// <summary>
    /// Starts the definition, from no items when reset, with the licence-key prompt among the
    /// standard prompts when hasLicense.
    /// </summary>
    protected void beginExtension(bool reset, bool hasLicense) {
      if (reset) { driverLogger.Args.Definition.Items.Clear(); }
      _hasLicensePrompt = hasLicense;
    }

    protected void standardPromptsExtension() {
      if (_hasLicensePrompt) { driverLogger.Args.Definition.Items.Add(new ConfigurationItem() { Id = iu(-1618904904) }); }
    }

    /// <summary>
    /// Ends the definition and hands the driver's apply function to the host.
    /// </summary>
    protected void endExtension(DelegateDataDrivenConfigurationController.ApplyConfigurationItemValuesFunc func) {
      establishConfiguration(func);
    }

    protected abstract void establishConfiguration(DelegateDataDrivenConfigurationController.ApplyConfigurationItemValuesFunc func);

    private void record(string key, string value) {
      if (!Attributes.TryGetValue(key, out var attribute)) { Attributes[key] = attribute = new CPLLCSDKAttribute(); }
      attribute.Changed = attribute.Value != value;
      attribute.Value = value;
    }

    private static string text(DriverEntityValue? value) {
      return value?.Type == JsonDataType.Number ? value.Value.NumberValue.ToString(CultureInfo.InvariantCulture) : value?.StringValue;
    }

    #endregion Functions

    #region Callbacks

    protected void onException(string context, Exception e) {
      CrestronConsole.PrintLine($"{_module}: {context}: {e.Message}");
    }

    protected void toConsole(string message) {
      onConsole?.Invoke(message);
    }

    protected void onIsLicensed() {
      OnIsLicensed?.Invoke();
    }

    protected void onLicenseExpired() {
      OnLicenseExpired?.Invoke();
    }

    #endregion Callbacks
  }
}
