/*
 * Holds a ushort analog value that can be stepped up or down while a button is held, ramped toward
 * a target over timed ticks, or set directly, and reports changes through onAnalog. All value and
 * timer state is guarded by one lock, and each change goes through setValue, which counts changes
 * so notify can tell whether listeners are behind. Starting a new step or ramp, or calling Stop,
 * disposes the current timer and bumps a version number, so ticks from an old timer do nothing.
 * Static helpers convert between 0–100 percentages and the 0–65535 range and scale values between
 * ranges.
 */
using SOLNOTEC.BaseClass;
using System;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;

namespace SOLNOTEC.Support {
  public class SOLNOTECAnalog : IDisposable {
    /// <summary>
    /// onAnalog event.
    /// </summary>
    public event SOLNOTECAnalogChanged onAnalog;

    #region Attributes

    public Action<string, Exception> onException;
    private readonly object _lockingObject = new object();
    /// <summary>
    /// Crestron1Percent times 99 gives Crestron99Percent (65142), but times 100 gives 65800, beyond
    /// the ushort range, so ToCrestron returns Crestron100Percent for 100.
    /// </summary>
    public const ushort Crestron0Percent = 0;
    public const ushort Crestron1Percent = 658;
    public const ushort Crestron99Percent = 65142;
    public const ushort Crestron100Percent = 65535;
    private ushort _min;
    private ushort _max;
    private ushort _incrementTimer;
    private ushort _startTimer;
    private ushort _value;
    private Timer _timer;
    /// <summary>
    /// Bumped by each stopTimer; a tick whose captured version differs returns without acting.
    /// </summary>
    private int _timerVersion;
    /// <summary>
    /// _changeCount counts setValue calls and _notifiedCount the count last delivered; _notifying
    /// is 1 while one thread runs notify's delivery loop.
    /// </summary>
    private int _changeCount;
    private int _notifiedCount;
    private int _notifying;

    #endregion Attributes

    #region Constructor

    public SOLNOTECAnalog() {
      Min = 0;
      Max = 100;
      incrementTimer = 100;
      startTimer = 250;
    }

    #endregion Constructor

    #region Properties

    public ushort Min { get => _min; set => _min = value; }

    public ushort Max { get => _max; set => _max = value; }
    public ushort incrementTimer { get => _incrementTimer; set => _incrementTimer = value; }
    public ushort startTimer { get => _startTimer; set => _startTimer = value; }

    /// <summary>
    /// Gets, Sets _value.
    /// </summary>
    public ushort uShortValue {
      get { lock (_lockingObject) { return _value; } }
      // Writes _value without setValue, so it neither counts as a change nor raises onAnalog.
      set { lock (_lockingObject) { _value = value; } }
    }

    public override string ToString() { return string.Format(iu(-1618987027), base.ToString(), uShortValue); }

    #endregion Properties

    #region Functions

    /// <summary>
    /// Press starts stepping up; release stops the timer and leaves the value where it is, without
    /// a notification.
    /// </summary>
    public void Raise(bool press) {
      if (press) { startStep(true); }
      else { Stop(); }
    }

    public void Lower(bool press) {
      if (press) { startStep(false); }
      else { Stop(); }
    }

    public void updateAnalog(ushort analog) {
      lock (_lockingObject) { setValue(analog); }
      notify();
    }

    public void Stop() {
      lock (_lockingObject) { stopTimer(); }
    }

    public void Dispose() { Stop(); }

    /// <summary>
    /// The interval is 2000 ms divided by the distance, so a ramp takes about two seconds; below
    /// 150 ms the interval is held at 150 and each tick moves several units. Example: from 10 to 50
    /// gives 50 ms, so skip is 4 and the interval 150, reaching 50 after 10 ticks.
    /// </summary>
    public void Ramp(ushort target) {
      lock (_lockingObject) {
        stopTimer();
        var interval = 0d;
        var value = _value;
        // An equal target still counts as a change, so listeners get one notification.
        if (target == value) {
          setValue(target);
        } else {
          interval = 2000d / Math.Abs(target - value);
          var skip = 1;
          if (interval < 150) {
            skip = (int)Math.Round(150 / interval) + 1;
            interval = 150;
          }
          var rising = target > value;
          var version = _timerVersion;
          _timer = new Timer(interval) { AutoReset = true };
          _timer.Elapsed += delegate {
            lock (_lockingObject) {
              if (version != _timerVersion) { return; }
              if (rising ? _value >= target : _value <= target) {
                stopTimer();
                setValue(target);
              } else {
                // Each tick moves skip units, and never past the target.
                setValue((ushort)(rising ? Math.Min(_value + skip, target) : Math.Max(_value - skip, target)));
              }
            }
            notify();
          };
          _timer.Start();
          // Returning skips the notify below; the first notification comes from the first tick.
          return;
        }
      }
      notify();
    }

    /// <summary>
    /// Clamps Int32 to Crestron (UShort)
    /// </summary>
    public static ushort ToCrestron(int percentage) {
      // Example: 50 gives 50 * 658 = 32900; values at or below 0 give 0, and 100 or more give
      // 65535.
      if (percentage <= Crestron0Percent) { return Crestron0Percent; }
      if (percentage >= 100) { return Crestron100Percent; }
      return (ushort)(percentage * Crestron1Percent);
    }

    /// <summary>
    /// Clamps Crestron (UShort) to Int32
    /// </summary>
    public static ushort FromCrestron(ushort percentage) {
      // Rounds to the nearest percent: 32900 / 658 is 50.0, plus 0.5 truncates to 50, and 65534
      // gives 100.
      if (percentage == Crestron100Percent) { return 100; }
      return (ushort)(percentage / ((float)Crestron1Percent) + .5f);
    }

    /// <summary>
    /// Scales
    /// </summary>
    public static short Scale(short value, short inLow, short inHigh, short outLow, short outHigh) {
      // Equal input bounds return outLow to avoid dividing by zero. Example: Scale(5, 0, 10, 0,
      // 100) gives 50; the cast truncates toward zero.
      if (inHigh == inLow) { return outLow; }
      return (short)(((value - inLow) / (float)(inHigh - inLow) * (outHigh - outLow)) + outLow);
    }

    /// <summary>
    /// Moves a given value one unit, kept within Min..Max, without touching the stored value.
    /// </summary>
    public ushort IncrementCrestron(ushort percentage) {
      if (percentage < Max) { ++percentage; }
      return percentage;
    }

    public ushort DecrementCrestron(ushort percentage) {
      if (percentage > Min) { --percentage; }
      return percentage;
    }

    /// <summary>
    /// One step happens at once; if the bound is not reached, a one-shot timer fires after
    /// startTimer ms and then repeats every incrementTimer ms. With the defaults, holding raise
    /// from 50 gives 51 at once, 52 at 250 ms and 100 at 5050 ms, where the timer stops.
    /// </summary>
    private void startStep(bool up) {
      lock (_lockingObject) {
        stopTimer();
        if (step(up)) {
          var version = _timerVersion;
          // Intervals are kept at least 1 because a System.Timers.Timer needs a positive interval.
          _timer = new Timer(Math.Max(startTimer, (ushort)1)) { AutoReset = false };
          _timer.Elapsed += delegate {
            lock (_lockingObject) {
              if (_timerVersion != version) { return; }
              if (!_timer.AutoReset) {
                _timer.Interval = Math.Max(incrementTimer, (ushort)1);
                _timer.AutoReset = true;
                _timer.Start();
              }
              if (!step(up)) { stopTimer(); }
            }
            notify();
          };
          _timer.Start();
        }
      }
      notify();
    }

    /// <summary>
    /// Raises or lowers the analog.
    /// </summary>
    private bool step(bool up) {
      var v = _value;
      // A value at or beyond the bound becomes the bound and still counts as a change; the result
      // tells whether a further step in this direction can still move it.
      var result = up ? ((v < Max) ? ((ushort)(v + 1u)) : Max) : ((v > Min) ? ((ushort)(v - 1u)) : Min);
      setValue(result);
      return !up ? result > Min : result < Max;
    }

    private void setValue(ushort uShortValue) {
      _value = uShortValue;
      _changeCount++;
    }

    private void stopTimer() {
      _timerVersion++;
      if (_timer is null) { return; }
      _timer.Stop();
      _timer.Dispose();
      _timer = null;
    }

    private void notify() {
      // Only the thread that wins the compare-exchange delivers; others return and leave their
      // change to that loop. The value is read under the lock but onAnalog runs outside it, and
      // quick changes are merged, so listeners see the latest value.
      while (Interlocked.CompareExchange(ref _notifying, 1, 0) == 0) {
        try {
          while (true) {
            ushort crestronValue;
            lock (_lockingObject) {
              if (_changeCount == _notifiedCount) { break; }
              _notifiedCount = _changeCount;
              crestronValue = _value;
            }
            try { onAnalog?.Invoke(crestronValue); } catch (Exception e) { onException?.Invoke(iu(-1618987011), e); }
          }
        } finally { Volatile.Write(ref _notifying, 0); }
        // After the flag is cleared, a change that arrived meanwhile sends this thread round
        // again, since the thread that made it may have returned without delivering.
        lock (_lockingObject) { if (_changeCount == _notifiedCount) { break; } }
      }
    }

    #endregion Functions
  }
}
