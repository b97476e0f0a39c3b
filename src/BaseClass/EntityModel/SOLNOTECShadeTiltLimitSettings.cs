/*
 * Holds five handlers for the tilt upper limit and for tilt movement. There are no state fields
 * and no command methods, so callers invoke the delegates directly. Every has... flag starts true.
 */
using System;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The tilt limits of a shade.
  /// </summary>
  public class SOLNOTECShadeTiltLimitSettings {
    #region Attribute

    public bool hasClearUpperLimit = true;
    public bool hasSetUpperLimit = true;
    public bool hasStartTiltDown = true;
    public bool hasStartTiltUp = true;
    public bool hasStopTilt = true;

    public Action onClearUpperLimit;
    public Action onSetUpperLimit;
    public Action onStartTiltDown;
    public Action onStartTiltUp;
    public Action onStopTilt;

    #endregion Attribute
  }
}
