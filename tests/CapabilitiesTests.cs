/*
 * Checks how capability objects set on a SOLNOTECBaseDevice appear on a BaseDriverEntity through
 * CPLLCSDKCapabilities. Each test sets one capability on device.Capabilities and then calls
 * create(). It then checks three things: host invocations reach that capability's handlers,
 * has-flags set to false leave out the matching functions or properties, and current values are
 * published. xUnit builds a new instance of the class for each test, so the device, entity and
 * store fields start fresh every time.
 */
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.SDK.EntityModel;
using SOLNOTEC.BaseClass;
using SOLNOTEC.BaseClass.EntityModel;
using SOLNOTEC.BaseClass.EntityModel.AV;
using SOLNOTEC.SDK.EntityModel;
using System.Collections.Generic;
using Xunit;

namespace SOLNOTEC.Tests {
  /// <summary>
  /// A device's capabilities reaching the host through CPLLCSDKCapabilities, one family a file.
  /// </summary>
  public class CapabilitiesTests {
    private readonly SOLNOTECBaseDevice device = new SOLNOTECBaseDevice() { Name = "device" };
    private readonly BaseDriverEntity entity = new BaseDriverEntity("device");
    private CPLLCSDKCapabilities store;

    /// <summary>
    /// Builds the store over the shared entity and device, then runs Create followed by Update; the
    /// tests read functions and properties straight after this.
    /// </summary>
    private void create() {
      store = new CPLLCSDKCapabilities(entity, device);
      store.Create();
      store.Update();
    }

    /// <summary>
    /// Wraps one named argument in the dictionary shape that Invoke takes.
    /// </summary>
    private static Dictionary<string, DriverEntityValue> arguments(string name, DriverEntityValue value) {
      return new Dictionary<string, DriverEntityValue>() { { name, value } };
    }

    [Fact]
    public void AnAudioLevelReachesItsHandlersAndPublishes() {
      double decibels = 0;
      SOLNOTECAudioLevelMode mode = SOLNOTECAudioLevelMode.Fixed;
      var level = new SOLNOTECAudioLevel() { hasMute = false, onSetDecibels = (value) => decibels = value, onSetMode = (value) => mode = value };
      device.Capabilities.audioLevel = level;
      create();
      // Invoke returns null when a call goes through and a non-null result when it does not, as
      // with raise further down.
      Assert.Null(entity.Invoke("setDecibels", arguments("value", new DriverEntityValue(-20))));
      // The mode arrives as the string Variable and must reach onSetMode as the matching enum
      // value.
      Assert.Null(entity.Invoke("setMode", arguments("value", new DriverEntityValue("Variable"))));
      Assert.Equal(-20, decibels);
      Assert.Equal(SOLNOTECAudioLevelMode.Variable, mode);
      // The Values of setDecibels is a SOLNOTECAction whose range names the decibelRange property.
      Assert.Equal("decibelRange", ((SOLNOTECAction)entity.Functions["setDecibels"].Values).range);
      // hasMute = false keeps mute off the entity.
      Assert.False(entity.Functions.ContainsKey("mute"));
      Assert.NotNull(entity.Invoke("raise", null));
      // The new field value is read back after store.Update, and it is stored as a double (-20d)
      // even though an integer was assigned.
      level.decibels = -20;
      store.Update();
      Assert.Equal(-20d, entity.Properties["decibels"]);
    }

    [Fact]
    public void AnAudioToneAnswersWithItsNewValues() {
      var tone = new SOLNOTECAudioTone() { hasBassDecibels = false, hasSetBassDecibels = false };
      // The handler changes the tone's own field, and no Update is called, so the check below
      // shows values being republished after a function runs.
      tone.onRaiseTreble = () => tone.trebleDecibels = 3;
      device.Capabilities.audioTone = tone;
      create();
      Assert.Null(entity.Invoke("raiseTreble", null));
      Assert.Equal(3d, entity.Properties["trebleDecibels"]);
      // hasBassDecibels = false drops both the value and its range property; raiseBass and
      // controlOn, which have no handlers, return errors.
      Assert.False(entity.Properties.ContainsKey("bassDecibels"));
      Assert.False(entity.Properties.ContainsKey("bassDecibelRange"));
      Assert.NotNull(entity.Invoke("raiseBass", null));
      Assert.NotNull(entity.Invoke("controlOn", null));
    }

    [Fact]
    public void AMediaChannelHandsOnItsArguments() {
      IDictionary<string, DriverEntityValue> set = null;
      var edges = new List<SOLNOTECCommandFunction>();
      // onUp is List.Add, so every up call appends the SOLNOTECCommandFunction that the handler
      // received.
      var channel = new SOLNOTECMediaChannel() { current = "7", onSet = (input) => set = input, onUp = edges.Add };
      device.Capabilities.mediaChannel = channel;
      create();
      // onSet receives the whole argument dictionary rather than a single extracted value.
      Assert.Null(entity.Invoke("set", arguments("channel", new DriverEntityValue(5))));
      // Called without arguments, up reaches the handler as High; called with function Low, it
      // arrives as Low, which gives the order checked below.
      Assert.Null(entity.Invoke("up", null));
      Assert.Null(entity.Invoke("up", arguments("function", new DriverEntityValue("Low"))));
      Assert.Equal(5, set["channel"].NumberValue);
      Assert.Equal(new[] { SOLNOTECCommandFunction.High, SOLNOTECCommandFunction.Low }, edges);
      // down has no handler and fails, while current is published exactly as given, the string 7.
      Assert.NotNull(entity.Invoke("down", null));
      Assert.Equal("7", entity.Properties["current"]);
    }

    [Fact]
    public void ARadioTunerChecksItsArguments() {
      var presets = new List<int>();
      SOLNOTECRadioTunerFrequencyBand band = SOLNOTECRadioTunerFrequencyBand.AM;
      // numberedPresets maps 3 to three, and the same dictionary object becomes the Values of
      // RecallPreset, as the Assert.Same check shows.
      var tuner = new SOLNOTECRadioTuner() {
        numberedPresets = new Dictionary<int, string>() { { 3, "three" } },
        onRecallPreset = presets.Add,
        onSavePreset = presets.Add,
        onSetFrequencyBand = (value) => band = value,
        frequency = "101.1"
      };
      device.Capabilities.radioTuner = tuner;
      create();
      // This capability uses capitalised function and argument names. A preset number is accepted,
      // but the preset's name string or a missing Preset argument returns an error, so presets
      // records only the 3.
      Assert.Null(entity.Invoke("RecallPreset", arguments("Preset", new DriverEntityValue(3))));
      Assert.NotNull(entity.Invoke("RecallPreset", arguments("Preset", new DriverEntityValue("three"))));
      Assert.NotNull(entity.Invoke("RecallPreset", new Dictionary<string, DriverEntityValue>()));
      Assert.NotNull(entity.Invoke("SavePreset", new Dictionary<string, DriverEntityValue>()));
      Assert.Null(entity.Invoke("SetFrequencyBand", arguments("Band", new DriverEntityValue("FM"))));
      Assert.Equal(new[] { 3 }, presets);
      Assert.Equal(SOLNOTECRadioTunerFrequencyBand.FM, band);
      Assert.Same(tuner.numberedPresets, entity.Functions["RecallPreset"].Values);
      Assert.NotNull(entity.Invoke("SeekUp", null));
      Assert.Equal("101.1", entity.Properties["frequency"]);
    }

    [Fact]
    public void APowerBankWithoutHandlersSwitchesAndPublishes() {
      // With no handlers, On and Off still set isOn; hasToggle = false removes Toggle, and
      // CyclePower fails.
      device.Capabilities.powerBank = new SOLNOTECPowerBank() { hasToggle = false };
      create();
      Assert.Null(entity.Invoke("On", null));
      Assert.Equal(true, entity.Properties["isOn"]);
      Assert.Null(entity.Invoke("Off", null));
      Assert.Equal(false, entity.Properties["isOn"]);
      Assert.False(entity.Functions.ContainsKey("Toggle"));
      Assert.NotNull(entity.Invoke("CyclePower", null));
    }
  }
}
