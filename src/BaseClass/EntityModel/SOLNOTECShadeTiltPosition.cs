/*
 * Holds nine handlers for moving a shade's tilt: open, close, jog, tilt and stop. There are no
 * state fields and no command methods, so callers invoke the delegates directly. Every has... flag
 * starts true, so a device must clear the flags it cannot honour.
 */
using System;

namespace SOLNOTEC.BaseClass.EntityModel {
  /// <summary>
  /// The tilt of a shade.
  /// </summary>
  public class SOLNOTECShadeTiltPosition {
    #region Attribute

    public bool hasClose = true;
    public bool hasJogClosed = true;
    public bool hasJogDown = true;
    public bool hasJogOpen = true;
    public bool hasJogUp = true;
    public bool hasOpen = true;
    public bool hasStop = true;
    public bool hasTiltDown = true;
    public bool hasTiltUp = true;

    public Action onClose;
    public Action onJogClosed;
    public Action onJogDown;
    public Action onJogOpen;
    public Action onJogUp;
    public Action onOpen;
    public Action onStop;
    public Action onTiltDown;
    public Action onTiltUp;

    #endregion Attribute
  }
}
