using Crestron.DeviceDrivers.SDK.EntityModel;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The media nodes of a device, their connectors, and the routes between them, each by key.
  /// </summary>
  public class SOLNOTECMediaDevice {
    #region Attribute

    public bool hasNodeSubContainers;
    public bool hasRoute;
    public Dictionary<string, SOLNOTECMediaDeviceNode> nodes = new Dictionary<string, SOLNOTECMediaDeviceNode>();
    public Dictionary<string, SOLNOTECMediaDeviceConnector> connectors = new Dictionary<string, SOLNOTECMediaDeviceConnector>();
    public Dictionary<string, SOLNOTECMediaDeviceAvailableRoute> availableRoutes = new Dictionary<string, SOLNOTECMediaDeviceAvailableRoute>();
    public Dictionary<string, SOLNOTECMediaDeviceActiveRoute> activeRoutes = new Dictionary<string, SOLNOTECMediaDeviceActiveRoute>();

    #endregion Attribute
  }

  public class SOLNOTECMediaDeviceNode {
    public BaseDriverEntity Entity;
    public string Name;
    public List<SOLNOTECMediaDeviceContentAttribute> ContentAttributes;
    public string SubContainerId;
  }

  public class SOLNOTECMediaDeviceConnector {
    public string Name;
    public string Node;
    public string Group;
    public string SlotLabel;
    public SOLNOTECMediaDeviceConnectorType Type;
    public List<SOLNOTECMediaDeviceContentAttribute> ContentAttributes;
  }

  /// <summary>
  /// The sources that may be routed to an output. A permanently active route needs no routing.
  /// </summary>
  public class SOLNOTECMediaDeviceAvailableRoute {
    public List<string> VideoSources;
    public List<string> AudioSources;
    public bool PermanentlyActive;
  }

  /// <summary>
  /// The sources routed to an output now.
  /// </summary>
  public class SOLNOTECMediaDeviceActiveRoute {
    public string Video;
    public string Audio;
  }

  public enum SOLNOTECMediaDeviceContentAttribute { Video, Audio }

  public enum SOLNOTECMediaDeviceConnectorType { Hdmi }
}
