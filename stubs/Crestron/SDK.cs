// Stand-in for the host SDK's driver base and the entities a driver shows the host. An entity holds
// named properties with values and named functions that the host invokes with named arguments.
using System;
using System.Collections.Generic;
using Crestron.DeviceDrivers.EntityModel;
using Crestron.DeviceDrivers.EntityModel.Data;
using Crestron.DeviceDrivers.SDK.Common.EntityModel;
using Crestron.DeviceDrivers.SDK.EntityModel;

namespace Crestron.DeviceDrivers.SDK {
  public class DriverControllerCreationArgs {
    public DriverDefinition Definition { get; } = new DriverDefinition();
  }

  public class DriverImplementationResources { }

  /// <summary>
  /// The configuration items the host shows on its setup screen.
  /// </summary>
  public class DriverDefinition {
    public List<ConfigurationItem> Items { get; } = new List<ConfigurationItem>();
  }

  public class ConfigurationItem {
    public string Id { get; set; }
    public string Label { get; set; }
  }

  /// <summary>
  /// The class a driver derives from. The driver is the host's root entity; its devices are sub
  /// entities.
  /// </summary>
  public abstract class DriverController : BaseDriverEntity, IDisposable {
    protected DriverController(DriverControllerCreationArgs args, DriverImplementationResources resources, string controllerId) : base(controllerId) { }

    public event Action DefinitionChanged;

    public DataDrivenConfigurationController ConfigurationController { get; set; }

    protected void RaiseDefinitionChangedEvent() { DefinitionChanged?.Invoke(); }

    protected abstract ConfigurationItemErrors ApplyConfigurationItems(DataDrivenConfigurationController.ApplyConfigurationAction action, string stepId, IDictionary<string, DriverEntityValue?> values);

    public virtual void Dispose() { SubEntities.Clear(); }
  }
}

namespace Crestron.DeviceDrivers.SDK.EntityModel {
  public class BaseDriverEntity {
    public BaseDriverEntity(string controllerId) { ControllerId = controllerId; }

    public string ControllerId { get; }
    public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();
    public IDictionary<string, DriverEntityFunction> Functions { get; } = new Dictionary<string, DriverEntityFunction>();
    public IDictionary<string, BaseDriverEntity> SubEntities { get; } = new Dictionary<string, BaseDriverEntity>();

    /// <summary>
    /// Calls the named function. A name the entity doesn't offer, or one without a handler, fails.
    /// </summary>
    public DriverEntityCommandResult Invoke(string name, IDictionary<string, DriverEntityValue> arguments) {
      return Functions.TryGetValue(name, out var function) && function.Handler != null ? function.Handler(arguments) : DriverEntityCommandResult.Failure;
    }
  }

  /// <summary>
  /// A function of an entity: its handler and the argument values it offers (a description or a
  /// list of presets), if any.
  /// </summary>
  public class DriverEntityFunction {
    public Func<IDictionary<string, DriverEntityValue>, DriverEntityCommandResult> Handler;
    public object Values;
  }

  public static class AvConstants {
    public const string ChapterPositionPropertyName = "chapterPosition";
    public const string ContentInfoPropertyName = "contentInfo";
    public const string PositionPropertyName = "position";
    public const string RepeatModePropertyName = "repeatMode";
    public const string ShuffleModePropertyName = "shuffleMode";
    public const string StatusPropertyName = "status";
    public const string SupportedShuffleModesPropertyName = "supportedShuffleModes";
  }

  public static class SdkConstants {
    public const string CloseFunctionName = "Close";
    public const string DisablePanelLockFunctionName = "DisablePanelLock";
    public const string EnablePanelLockFunctionName = "EnablePanelLock";
    public const string FreezeFunctionName = "Freeze";
    public const string HideFunctionName = "Hide";
    public const string OffFunctionName = "Off";
    public const string OnFunctionName = "On";
    public const string OpenFunctionName = "Open";
    public const string RecallPresetFunctionName = "RecallPreset";
    public const string StopFunctionName = "Stop";
    public const string TakeSnapshotFunctionName = "TakeSnapshot";
    public const string ToggleFreezeFunctionName = "ToggleFreeze";
    public const string ToggleFunctionName = "Toggle";
    public const string ToggleHideFunctionName = "ToggleHide";
    public const string UnfreezeFunctionName = "Unfreeze";
    public const string UnhideFunctionName = "Unhide";
  }

  public static class RadioTunerConstants {
    public const string BandPropertyName = "band";
    public const string FrequencyPropertyName = "frequency";
    public const string SupportedBandsPropertyName = "supportedBands";
    public const string CycleBandFunctionName = "CycleBand";
    public const string FrequencyDownFunctionName = "FrequencyDown";
    public const string FrequencyUpFunctionName = "FrequencyUp";
    public const string PresetDownFunctionName = "PresetDown";
    public const string PresetUpFunctionName = "PresetUp";
    public const string RecallPresetFunctionName = "RecallPreset";
    public const string SavePresetFunctionName = "SavePreset";
    public const string SeekDownFunctionName = "SeekDown";
    public const string SeekUpFunctionName = "SeekUp";
    public const string SetFrequencyFunctionName = "SetFrequency";
    public const string SetFrequencyBandFunctionName = "SetFrequencyBand";
    public const string ToggleSeekDownFunctionName = "ToggleSeekDown";
    public const string ToggleSeekUpFunctionName = "ToggleSeekUp";
  }

  public static class VideoContentConstants {
    public const string IsFreezeFrameActivePropertyName = "isFreezeFrameActive";
    public const string IsHiddenPropertyName = "isHidden";
    public const string SnapshotUriListPropertyName = "snapshotUriList";
  }

  public static class VoiceControlConstants {
    public const string IsReadyToBeginSessionPropertyName = "isReadyToBeginSession";
    public const string SupportedFormatsPropertyName = "supportedFormats";
    public const string BeginSessionFunctionName = "BeginSession";
    public const string CancelSessionFunctionName = "CancelSession";
    public const string EndSessionFunctionName = "EndSession";
    public const string SendAudioFunctionName = "SendAudio";
  }

  public static class ShadeTiltLimitSettingsConstants {
    public const string ClearUpperLimitFunctionName = "ClearUpperLimit";
    public const string SetUpperLimitFunctionName = "SetUpperLimit";
    public const string StartTiltDownFunctionName = "StartTiltDown";
    public const string StartTiltUpFunctionName = "StartTiltUp";
    public const string StopTiltFunctionName = "StopTilt";
  }

  public static class ImageConfigurationConstants {
    public const string DisableAutoWhiteBalanceFunctionName = "DisableAutoWhiteBalance";
    public const string EnableAutoWhiteBalanceFunctionName = "EnableAutoWhiteBalance";
    public const string TriggerWhiteBalanceFunctionName = "TriggerWhiteBalance";
    public const string IsAutoWhiteBalanceEnabledPropertyName = "isAutoWhiteBalanceEnabled";
  }

  public static class PowerMeterConstants {
    public const string ResetEnergyFunctionName = "ResetEnergy";
  }

  public static class PowerBankConstants {
    public const string CyclePowerFunctionName = "CyclePower";
    public const string IsOnPropertyName = "isOn";
  }

  public static class MicrophonePositionConstants {
    public const string DisableActivePositionsFunctionName = "DisableActivePositions";
    public const string EnableActivePositionsFunctionName = "EnableActivePositions";
    public const string IsActivePositionsEnabledPropertyName = "isActivePositionsEnabled";
  }

  public static class SceneControllerConstants {
    public const string StartCyclingFunctionName = "StartCycling";
    public const string StopCyclingFunctionName = "StopCycling";
  }

  public static class ShadeTiltPositionConstants {
    public const string JogClosedFunctionName = "JogClosed";
    public const string JogDownFunctionName = "JogDown";
    public const string JogOpenFunctionName = "JogOpen";
    public const string JogUpFunctionName = "JogUp";
    public const string TiltDownFunctionName = "TiltDown";
    public const string TiltUpFunctionName = "TiltUp";
  }

  public static class AudioLowCutConstants {
    public const string IsOnPropertyName = "isOn";
  }
}

namespace Crestron.DeviceDrivers.SDK.Common.EntityModel {
  /// <summary>
  /// The errors of a configuration apply, by item id.
  /// </summary>
  public class ConfigurationItemErrors : Dictionary<string, string> {
    public ConfigurationItemErrors(IDictionary<string, string> errors) : base(errors) { }
  }

  /// <summary>
  /// Applies the values from the host's setup screen: it validates them first and applies them
  /// only when validation found no errors.
  /// </summary>
  public abstract class DataDrivenConfigurationController {
    public enum ApplyConfigurationAction { Validate, Apply }

    protected DataDrivenConfigurationController(DriverControllerCreationArgs args) { Definition = args.Definition; }

    public DriverDefinition Definition { get; }

    public ConfigurationItemErrors ApplyConfiguration(string stepId, IDictionary<string, DriverEntityValue?> values) {
      return ApplyConfigurationItems(ApplyConfigurationAction.Validate, stepId, values) ?? ApplyConfigurationItems(ApplyConfigurationAction.Apply, stepId, values);
    }

    protected abstract ConfigurationItemErrors ApplyConfigurationItems(ApplyConfigurationAction action, string stepId, IDictionary<string, DriverEntityValue?> values);
  }

  /// <summary>
  /// A controller that hands each step to the driver's function. A separate validate function and
  /// a function called after each apply are optional.
  /// </summary>
  public class DelegateDataDrivenConfigurationController : DataDrivenConfigurationController {
    public delegate ConfigurationItemErrors ApplyConfigurationItemValuesFunc(ApplyConfigurationAction action, string stepId, IDictionary<string, DriverEntityValue?> values);

    private readonly ApplyConfigurationItemValuesFunc _apply;
    private readonly ApplyConfigurationItemValuesFunc _validate;
    private readonly Action _applied;

    public DelegateDataDrivenConfigurationController(DriverControllerCreationArgs args, ApplyConfigurationItemValuesFunc apply, ApplyConfigurationItemValuesFunc validate, Action applied) : base(args) {
      _apply = apply;
      _validate = validate;
      _applied = applied;
    }

    protected override ConfigurationItemErrors ApplyConfigurationItems(ApplyConfigurationAction action, string stepId, IDictionary<string, DriverEntityValue?> values) {
      if (action == ApplyConfigurationAction.Validate) { return (_validate ?? _apply)(action, stepId, values); }
      var errors = _apply(action, stepId, values);
      if (errors is null) { _applied?.Invoke(); }
      return errors;
    }
  }
}
