/*
 * Models a media channel. current and name are reported state, and four commands take the host's
 * argument map. down, last and up pass a handler that takes a SOLNOTECCommandFunction to the
 * inherited press. set passes a handler that takes the map itself to run. So set's handler gets
 * the map as is, while the other three get whatever press hands them.
 */
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The channel of a media source: the current one, its name, and the commands that change it.
  /// </summary>
  public class SOLNOTECMediaChannel : SOLNOTECCapability {
    #region Attribute

    public bool hasCurrent = true;
    public bool hasName = true;
    public bool hasDown = true;
    public bool hasLast = true;
    public bool hasSet = true;
    public bool hasUp = true;

    public string current;
    public string name;

    /// <summary>
    /// These are button-style handlers; press receives both the handler and the input map.
    /// </summary>
    public Action<SOLNOTECCommandFunction> onDown;
    public Action<SOLNOTECCommandFunction> onLast;
    public Action<IDictionary<string, DriverEntityValue>> onSet;
    public Action<SOLNOTECCommandFunction> onUp;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult down(IDictionary<string, DriverEntityValue> input) { return press(onDown, input); }

    public DriverEntityCommandResult last(IDictionary<string, DriverEntityValue> input) { return press(onLast, input); }

    public DriverEntityCommandResult set(IDictionary<string, DriverEntityValue> input) { return run(onSet, input); }

    public DriverEntityCommandResult up(IDictionary<string, DriverEntityValue> input) { return press(onUp, input); }

    #endregion Functions
  }
}
