/*
 * Holds whether an output's picture is frozen or hidden and its list of snapshots, with seven
 * command handlers. It has no command methods and no capability base, so callers invoke the on...
 * delegates directly. Every has... flag starts true.
 */
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The video content of an output: frozen or hidden, and its snapshots.
  /// </summary>
  public class SOLNOTECVideoContent {
    #region Attribute

    public bool hasIsFreezeFrameActive = true;
    public bool hasIsHidden = true;
    public bool hasSnapshotUriList = true;
    public bool hasFreeze = true;
    public bool hasHide = true;
    public bool hasTakeSnapshot = true;
    public bool hasToggleFreeze = true;
    public bool hasToggleHide = true;
    public bool hasUnfreeze = true;
    public bool hasUnhide = true;

    public bool isFreezeFrameActive;
    public bool isHidden;
    public List<SOLNOTECVideoContentSnapshotUri> snapshotUriList;

    public Action onFreeze;
    public Action onHide;
    public Action onTakeSnapshot;
    public Action onToggleFreeze;
    public Action onToggleHide;
    public Action onUnfreeze;
    public Action onUnhide;

    #endregion Attribute
  }

  /// <summary>
  /// Declares no members, so entries of snapshotUriList carry no data here.
  /// </summary>
  public class SOLNOTECVideoContentSnapshotUri { }
}
