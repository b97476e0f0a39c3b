using Crestron.DeviceDrivers.EntityModel.Data;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// Describes the value an action works on: the argument that carries it (none when the action
  /// takes none), its type, the capability holding its range or values, its unit, and the names an
  /// enum value may take.
  /// </summary>
  public class SOLNOTECAction {
    public string argument;
    public JsonDataType type;
    public string range;
    public string unit;
    public List<string> values;
  }
}
