using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.EntityModel.Extensions;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// Base of the capabilities with commands. A command runs its on... handler with the host's
  /// argument values and answers Failure when no handler is set.
  /// </summary>
  public class SOLNOTECCapability {
    #region Functions

    protected static DriverEntityCommandResult run(Action handler) {
      if (handler is null) { return DriverEntityCommandResult.Failure; }
      handler();
      return null;
    }

    protected static DriverEntityCommandResult run<T>(Action<T> handler, T value) {
      return run(handler is null ? null : () => handler(value));
    }

    /// <summary>
    /// A button command. Its "function" argument gives the edge; a call without one is a press.
    /// </summary>
    protected static DriverEntityCommandResult press(Action<SOLNOTECCommandFunction> handler, IDictionary<string, DriverEntityValue> input) {
      return run(handler, input != null && input.ContainsKey("function") ? input.GetActionValue<SOLNOTECCommandFunction>("function") : SOLNOTECCommandFunction.High);
    }

    #endregion Functions
  }
}
