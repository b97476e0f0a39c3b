namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The range a value may take.
  /// </summary>
  public class SOLNOTECRange {
    public double minimum;
    public double maximum;
  }
}
