namespace SOLNOTEC.BaseClass {
  /// <summary>
  /// A sensor device that meters energy.
  /// </summary>
  public class SOLNOTECSensorDevice : SOLNOTECBaseDevice {
    public double energy;

    public void setResetEnergy() { energy = 0; }
  }
}
