/*
 * Models stereo balance and mono mode. balance and isMono are the reported state, and balanceRange
 * bounds balance. Each of the seven commands passes its parameterless handler to the inherited
 * run. ToDictionary exposes balance and isMono under their field names, since these are the values
 * the commands change.
 */
using Crestron.DeviceDrivers.EntityModel;
using System;
using System.Collections.Generic;

namespace SOLNOTEC.BaseClass.EntityModel.AV {
  /// <summary>
  /// The balance of a stereo output and its mono mode.
  /// </summary>
  public class SOLNOTECAudioStereoBalance : SOLNOTECCapability {
    #region Attribute

    public bool hasBalance = true;
    public bool hasSetBalance = true;
    public bool hasIsMono = true;
    public bool hasBalanceLeft = true;
    public bool hasBalanceRight = true;
    public bool hasMonoOff = true;
    public bool hasMonoOn = true;
    public bool hasSetBalanceToCenter = true;
    public bool hasToggleMono = true;

    public SOLNOTECRange balanceRange;
    /// <summary>
    /// Held as a long, so only whole steps are represented, and ToDictionary boxes it as a long
    /// rather than a double.
    /// </summary>
    public long balance;
    public bool isMono;

    public Action onBalanceLeft;
    public Action onBalanceRight;
    public Action onSetBalance;
    public Action onMonoOff;
    public Action onMonoOn;
    public Action onSetBalanceToCenter;
    public Action onToggleMono;

    #endregion Attribute

    #region Functions

    public DriverEntityCommandResult BalanceLeft() { return run(onBalanceLeft); }

    public DriverEntityCommandResult BalanceRight() { return run(onBalanceRight); }

    public DriverEntityCommandResult SetBalance() { return run(onSetBalance); }

    public DriverEntityCommandResult MonoOff() { return run(onMonoOff); }

    public DriverEntityCommandResult MonoOn() { return run(onMonoOn); }

    public DriverEntityCommandResult SetBalanceToCenter() { return run(onSetBalanceToCenter); }

    public DriverEntityCommandResult ToggleMono() { return run(onToggleMono); }

    /// <summary>
    /// The values that change with its commands, by the names the host shows.
    /// </summary>
    public Dictionary<string, object> ToDictionary() {
      // Builds a fresh dictionary on each call. Both entries are boxed copies, so later changes to
      // balance or isMono do not show up in a dictionary already returned.
      return new Dictionary<string, object> {
        { "balance", balance },
        { "isMono", isMono }
      };
    }

    #endregion Functions
  }
}
