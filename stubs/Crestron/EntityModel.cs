// Stand-in for the host SDK's entity values, command results and their extension methods.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Crestron.DeviceDrivers.EntityModel.Data;

namespace Crestron.DeviceDrivers.EntityModel {
  /// <summary>
  /// The answer to a function call. A null result means the call succeeded.
  /// </summary>
  public class DriverEntityCommandResult {
    public static readonly DriverEntityCommandResult Failure = new DriverEntityCommandResult();
  }
}

namespace Crestron.DeviceDrivers.EntityModel.Data {
  public enum JsonDataType { String, Number }

  /// <summary>
  /// One value the host hands to the driver: a function argument or a configuration value.
  /// </summary>
  public struct DriverEntityValue {
    public DriverEntityValue(string value) : this() { Type = JsonDataType.String; StringValue = value; }

    public DriverEntityValue(double value) : this() { Type = JsonDataType.Number; NumberValue = value; }

    public JsonDataType Type { get; }
    public double NumberValue { get; }
    public string StringValue { get; }
  }
}

namespace Crestron.DeviceDrivers.EntityModel.Extensions {
  public static class EntityModelExtensions {
    /// <summary>
    /// The text of the member's Description attribute, or its name when it has none.
    /// </summary>
    public static string ToDescription(this Enum value) {
      return value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }

    /// <summary>
    /// Converts the named argument of a function call to T: a number, a text or an enum member
    /// given by name or number. A missing argument throws KeyNotFoundException.
    /// </summary>
    public static T GetActionValue<T>(this IDictionary<string, DriverEntityValue> values, string key) {
      var value = values[key];
      object raw = value.Type == JsonDataType.Number ? value.NumberValue : value.StringValue;
      if (typeof(T).IsEnum) { return (T)Enum.Parse(typeof(T), Convert.ToString(raw, CultureInfo.InvariantCulture), true); }
      return (T)Convert.ChangeType(raw, typeof(T), CultureInfo.InvariantCulture);
    }
  }
}
