using Crestron.DeviceDrivers.SDK;
using Crestron.DeviceDrivers.SDK.Common.EntityModel;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.SDK.Extension {
  /// <summary>
  /// Holds a driver's configuration: the host's creation args with the definition, the controller
  /// that applies it, and the values applied so far. It logs through onConsole while debugging.
  /// </summary>
  public class CPLLCSDKDriverLogger {
    #region Attribute

    public Action<string> onConsole;
    private readonly IDictionary<string, CPLLCSDKAttribute> _attributes;
    private readonly DriverControllerCreationArgs _args;
    private DataDrivenConfigurationController _configurationController;

    #endregion Attribute

    #region Constructor

    public CPLLCSDKDriverLogger(DriverControllerCreationArgs args, IDictionary<string, CPLLCSDKAttribute> attributes) {
      _args = args;
      _attributes = attributes;
    }

    #endregion Constructor

    #region Properties

    public DriverControllerCreationArgs Args { get => _args; }

    public DataDrivenConfigurationController ConfigurationController { get => _configurationController; set => _configurationController = value; }

    #endregion Properties

    #region Functions

    /// <summary>
    /// The value last applied under key, or an empty string.
    /// </summary>
    public string getString(string key) {
      onConsole?.Invoke("getString " + key);
      return _attributes.TryGetValue(key, out var attribute) ? attribute.Value : string.Empty;
    }

    #endregion Functions
  }
}
