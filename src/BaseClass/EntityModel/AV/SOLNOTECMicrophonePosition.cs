/*
 * Holds a microphone's pickup positions and whether active positions are enabled, plus two
 * commands that switch active positions. Every has... flag starts true. The capability layer
 * defines each property or action only when its flag is set, so a device clears the flags for what
 * it lacks. DisableActivePositions and EnableActivePositions hand their handler to the base run,
 * which answers Failure when the handler is unset.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// Where a microphone picks up: its positions and whether active positions are enabled.
  /// </summary>
  public class SOLNOTECMicrophonePosition : SOLNOTECCapability {
    #region Attribute

    public bool hasHorizontalActivePositions = true;
    public bool hasHorizontalPosition = true;
    public bool hasIsActivePositionsEnabled = true;
    public bool hasRectangularActivePositions = true;
    public bool hasRectangularPosition = true;
    public bool hasDisableActivePositions = true;
    public bool hasEnableActivePositions = true;

    public List<SOLNOTECMicrophonePositionHorizontalCoordinates> horizontalActivePositions;
    public SOLNOTECMicrophonePositionHorizontalCoordinates horizontalPosition;
    public bool isActivePositionsEnabled;
    public List<SOLNOTECMicrophonePositionRectangularCoordinates> rectangularActivePositions;
    public SOLNOTECMicrophonePositionRectangularCoordinates rectangularPosition;

    public Action onDisableActivePositions;
    public Action onEnableActivePositions;

    #endregion Attribute

    #region Functions

    /// <summary>
    /// When onDisableActivePositions is set, run calls it and returns null. run catches nothing, so
    /// an exception thrown by the handler reaches the caller.
    /// </summary>
    public DriverEntityCommandResult DisableActivePositions() { return run(onDisableActivePositions); }

    public DriverEntityCommandResult EnableActivePositions() { return run(onEnableActivePositions); }

    #endregion Functions
  }

  /// <summary>
  /// Declares no members, so a position of either shape carries no coordinate values here.
  /// </summary>
  public class SOLNOTECMicrophonePositionHorizontalCoordinates { }

  public class SOLNOTECMicrophonePositionRectangularCoordinates { }
}
