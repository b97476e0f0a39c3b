/*
 * Covers SOLNOTECAnalog's timed raise, lower and ramp behaviour, its routing of handler errors,
 * and its value conversions, along with SOLNOTECCopy's byte and escape-string helpers. The
 * assembly attribute turns off parallel runs for the whole test assembly, so the timing-based
 * tests and the console redirection in the debugging tests run one at a time.
 */
using SOLNOTEC.Support;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using static SOLNOTEC.Support.SOLNOTECStrings;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLNOTEC.Tests {
  public class SOLNOTECAnalogTests {
    /// <summary>
    /// Polls a condition for up to ten seconds by default.
    /// </summary>
    private static bool waitFor(Func<bool> condition, int milliseconds = 10000) {
      return SpinWait.SpinUntil(condition, milliseconds);
    }

    [Fact]
    public void RaiseStepsOnceThenRepeatsAndStopsAtMax() {
      // Raise steps once at once, waits startTimer (200 ms) and then repeats every incrementTimer
      // (10 ms), stopping at Max. With Max 3 the reported values are exactly 1, 2 and 3, and the
      // value is still 1 after 100 ms.
      using var analog = new SOLNOTECAnalog() { Max = 3, startTimer = 200, incrementTimer = 10 };
      var values = new List<ushort>();
      analog.onAnalog += (value) => { lock (values) { values.Add(value); } };
      analog.Raise(true);
      Assert.Equal(1, analog.uShortValue);
      Thread.Sleep(100);
      Assert.Equal(1, analog.uShortValue);
      Assert.True(waitFor(() => analog.uShortValue == 3));
      Thread.Sleep(100);
      lock (values) { Assert.Equal(new ushort[] { 1, 2, 3 }, values); }
    }

    [Fact]
    public void ReleaseStopsAndLowerStopsAtMin() {
      using var analog = new SOLNOTECAnalog() { Max = 1000, startTimer = 10, incrementTimer = 10 };
      analog.Raise(true);
      Assert.True(waitFor(() => analog.uShortValue >= 5));
      // Raise(false) stops the repeat, so the value stays the same over the next 100 ms.
      analog.Raise(false);
      var held = analog.uShortValue;
      Thread.Sleep(100);
      Assert.Equal(held, analog.uShortValue);
      // Lowering from 1 stops at 0 and does not wrap the unsigned value.
      analog.uShortValue = 1;
      analog.Lower(true);
      Thread.Sleep(100);
      Assert.Equal(0, analog.uShortValue);
    }

    [Fact]
    public void RampReachesTheTargetReportingEachValue() {
      using var analog = new SOLNOTECAnalog();
      var values = new List<ushort>();
      analog.onAnalog += (value) => { lock (values) { values.Add(value); } };
      // The ramp may report a value more than once, so the check uses Distinct. The default Max
      // admits 1000, and the ramp can also run back down to 0.
      analog.Ramp(5);
      Assert.True(waitFor(() => { lock (values) { return values.Count > 5; } }));
      lock (values) { Assert.Equal(new ushort[] { 1, 2, 3, 4, 5 }, values.Distinct()); }
      analog.Ramp(1000);
      Assert.True(waitFor(() => analog.uShortValue == 1000, 4000));
      analog.Ramp(0);
      Assert.True(waitFor(() => analog.uShortValue == 0, 4000));
    }

    [Fact]
    public void AThrowingHandlerGoesToOnException() {
      using var analog = new SOLNOTECAnalog();
      var failures = new List<string>();
      analog.onAnalog += (value) => throw new InvalidOperationException();
      analog.onException = (context, e) => failures.Add(context);
      // The throwing onAnalog handler is caught and passed to onException with a context string,
      // and the value 7 is still stored.
      analog.updateAnalog(7);
      Assert.Equal(new[] { iu(-1618987011) }, failures);
      Assert.Equal(7, analog.uShortValue);
    }

    [Fact]
    public void ConversionsAtTheirEdges() {
      // ToCrestron clamps -1 to 0 and maps 50, 99 and 100 to 32900, 65142 and 65535. FromCrestron
      // takes each of these back to the same percent.
      Assert.Equal(0, SOLNOTECAnalog.ToCrestron(-1));
      Assert.Equal(32900, SOLNOTECAnalog.ToCrestron(50));
      Assert.Equal(65142, SOLNOTECAnalog.ToCrestron(99));
      Assert.Equal(65535, SOLNOTECAnalog.ToCrestron(100));
      Assert.Equal(0, SOLNOTECAnalog.FromCrestron(0));
      Assert.Equal(50, SOLNOTECAnalog.FromCrestron(32900));
      Assert.Equal(99, SOLNOTECAnalog.FromCrestron(65142));
      Assert.Equal(100, SOLNOTECAnalog.FromCrestron(65535));
      // Scale maps 5 from 0..10 onto 0..100 as 50; with the empty source range 3..3 it returns the
      // target's lower end, -20.
      Assert.Equal(50, SOLNOTECAnalog.Scale(5, 0, 10, 0, 100));
      Assert.Equal(-20, SOLNOTECAnalog.Scale(5, 3, 3, -20, 20));
    }
  }

  public class SOLNOTECCopyTests {
    [Fact]
    public void BytesAndStringsRoundTrip() {
      // All 256 byte values survive BytesToString followed by StringToBytes, and null gives an
      // empty string or an empty array.
      var bytes = Enumerable.Range(0, 256).Select(b => (byte)b).ToArray();
      Assert.Equal(bytes, SOLNOTECCopy.StringToBytes(SOLNOTECCopy.BytesToString(bytes)));
      Assert.Equal(string.Empty, SOLNOTECCopy.BytesToString(null));
      Assert.Empty(SOLNOTECCopy.StringToBytes(null));
    }

    [Fact]
    public void ToBinaryStringDecodesTwoHexDigits() {
      // Only a backslash-x followed by two hex digits becomes a character; a shorter or non-hex
      // sequence stays as text.
      Assert.Equal("A", SOLNOTECCopy.ToBinaryString("\\x41"));
      Assert.Equal("xA\n", SOLNOTECCopy.ToBinaryString("x\\x41\\x0a"));
      Assert.Equal("A\\x4", SOLNOTECCopy.ToBinaryString("\\x41\\x4"));
      Assert.Equal("\\xG1", SOLNOTECCopy.ToBinaryString("\\xG1"));
    }
  }
}
