// Stand-in for the building-control host, which cannot be had here. It constructs the Blu-ray
// driver as the host would, prints the entities the driver registered, then reads lines from
// standard input:
//   NAME [ARGUMENT=VALUE ...]   invokes the function NAME on the entity that offers it
//   config ITEM=VALUE ...       applies configuration values and prints the errors
//   show                        prints every property
// A VALUE that reads as a number is passed as a number, any other as text. After each line it
// prints the properties that changed. The end of input disposes the driver.
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.SDK;
using SOLNOTEC.SDK.Virtual.BluRayPlayer;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

var options = new JsonSerializerOptions() { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };
var driver = new Extension(new DriverControllerCreationArgs(), new DriverImplementationResources());
driver.DefinitionChanged += () => Console.WriteLine("host: definition changed");
foreach (var item in driver.ConfigurationController.Definition.Items) { Console.WriteLine("host: configuration item " + item.Label); }
foreach (var entity in driver.SubEntities.Values) {
  Console.WriteLine("host: entity " + entity.ControllerId);
  foreach (var function in entity.Functions) {
    Console.WriteLine("host:   function " + function.Key + (function.Value.Values is null ? "" : " " + JsonSerializer.Serialize(function.Value.Values, options)));
  }
}
var shown = new Dictionary<string, string>();
print(false);
string line;
while ((line = Console.ReadLine()) != null) {
  var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
  if (words.Length == 0) { continue; }
  var arguments = words.Skip(1).Select(word => word.Split('=', 2)).ToDictionary(pair => pair[0], pair => value(pair.Length > 1 ? pair[1] : string.Empty));
  if (words[0] == "show") {
    print(false);
    continue;
  }
  if (words[0] == "config") {
    var errors = driver.ConfigurationController.ApplyConfiguration(null, arguments.ToDictionary(pair => pair.Key, pair => (DriverEntityValue?)pair.Value));
    Console.WriteLine(errors is null ? "host: configuration applied" : "host: configuration errors " + JsonSerializer.Serialize(errors, options));
  } else {
    var entity = driver.SubEntities.Values.FirstOrDefault(e => e.Functions.ContainsKey(words[0]));
    try {
      var result = entity is null ? DriverEntityCommandResult.Failure : entity.Invoke(words[0], arguments);
      Console.WriteLine("host: " + words[0] + (result is null ? " succeeded" : " failed"));
    } catch (Exception e) {
      Console.WriteLine("host: " + words[0] + " failed: " + e.Message);
    }
  }
  print(true);
}
driver.Dispose();
Console.WriteLine("host: driver ended");

// Prints the properties of every entity, or only those that changed since the last print.
void print(bool changes) {
  var now = driver.SubEntities.Values.SelectMany(e => e.Properties.Select(p => (name: e.ControllerId + "." + p.Key, json: JsonSerializer.Serialize(p.Value, options)))).ToList();
  foreach (var (name, json) in now.Where(p => !changes || !shown.TryGetValue(p.name, out var old) || old != p.json)) { Console.WriteLine("host: " + name + " = " + json); }
  shown = now.ToDictionary(p => p.name, p => p.json);
}

static DriverEntityValue value(string text) {
  return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? new DriverEntityValue(number) : new DriverEntityValue(text);
}
