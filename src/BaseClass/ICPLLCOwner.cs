using Crestron.DeviceDrivers.SDK.EntityModel;

namespace SOLNOTEC.BaseClass {
  /// <summary>
  /// The driver that devices and UI lists register their entities with, so the host sees them.
  /// </summary>
  public interface ICPLLCOwner {
    string Name { get; }

    void addEntity(BaseDriverEntity entity);
  }
}
