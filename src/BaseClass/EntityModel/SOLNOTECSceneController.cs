using System;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// A scene controller that cycles through its scenes.
  /// </summary>
  public class SOLNOTECSceneController {
    #region Attribute

    public bool hasStartCycling = true;
    public bool hasStopCycling = true;

    public Action onStartCycling;
    public Action onStopCycling;

    #endregion Attribute
  }
}
