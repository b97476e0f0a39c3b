using SOLNOTEC.BaseClass;
using SOLNOTEC.BaseClass.EntityModel.AV;
using Crestron.DeviceDrivers.SDK.EntityModel;
using System;

namespace SOLNOTEC.SDK.EntityModel.AV {
  /// <summary>
  /// The host side of a Blu-ray player: an entity named after the device, with the properties and
  /// functions of its capabilities, what the device is, its media nodes, connectors and routes,
  /// its power state and whether it is available.
  /// </summary>
  public class CPLLCSDKDeviceBluRayPlayer : IDisposable {
    #region Attribute

    public Action<string> onConsole;
    public Action<string, Exception> onException;
    private readonly ICPLLCOwner _owner;
    private readonly SOLNOTECBluRayPlayerDevice _device;
    private readonly BaseDriverEntity _entity;
    private CPLLCSDKCapabilities _capabilities;

    #endregion Attribute

    #region Constructor

    public CPLLCSDKDeviceBluRayPlayer(ICPLLCOwner owner, SOLNOTECBluRayPlayerDevice device) {
      _owner = owner;
      _device = device;
      _entity = new BaseDriverEntity(device.Name);
    }

    #endregion Constructor

    #region Functions

    /// <summary>
    /// Builds the entity and registers it with the owner.
    /// </summary>
    public void Link() {
      onConsole?.Invoke("Link " + _device.Name);
      _capabilities = new CPLLCSDKCapabilities(_entity, _device) { onConsole = onConsole };
      _capabilities.Create();
      var properties = _entity.Properties;
      properties["name"] = _device.Name;
      properties["manufacturer"] = _device.Manufacturer;
      properties["model"] = _device.Model;
      properties["url"] = _device.URL;
      SOLNOTECMediaDevice media = _device.Capabilities.mediaDevice;
      properties["nodes"] = media.nodes;
      properties["connectors"] = media.connectors;
      properties["availableRoutes"] = media.availableRoutes;
      properties["activeRoutes"] = media.activeRoutes;
      _owner.addEntity(_entity);
      Update();
    }

    /// <summary>
    /// Publishes the capabilities' values, the power state and the availability.
    /// </summary>
    public void Update() {
      try {
        _capabilities?.Update();
        _entity.Properties["powerState"] = _device.Capabilities.devicePower.state;
        _entity.Properties["isAvailable"] = _device.isAvailable;
      } catch (Exception e) {
        onException?.Invoke("Update " + _device.Name, e);
      }
    }

    /// <summary>
    /// An unlicensed player offers the host no functions until it is licensed again.
    /// </summary>
    public void licenseStateChanged(bool state) {
      onConsole?.Invoke("Licensed " + _device.Name + ": " + state);
      if (state) { _capabilities?.Create(); }
      else { _capabilities?.Dispose(); }
    }

    public void Dispose() { _capabilities?.Dispose(); }

    #endregion Functions
  }
}
