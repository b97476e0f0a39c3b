/*
 * Checks debugging output. A flag file in a directory named by iu switches the driver's testing
 * mode on and off, and SOLNOTECLogger passes messages on only between Start and Stop.
 */
using SOLNOTEC.Support;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using static SOLNOTEC.Support.SOLNOTECStrings;

namespace SOLNOTEC.Tests {
  public class DebuggingTests {
    private static int count(StringWriter output, string text) {
      return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
    }

    [Fact]
    public void AFlagFileTurnsDebuggingOnAndOffOnceEach() {
      var output = new StringWriter();
      var console = Console.Out;
      var flag = Path.Combine(iu(-1618907530), iu(-1618908475));
      // Console output goes into a synchronized writer because the driver may write from other
      // threads; the finally block restores the console and removes the flag.
      Console.SetOut(TextWriter.Synchronized(output));
      try {
        using var driver = BluRayPlayerTests.newDriver();
        var entity = BluRayPlayerTests.player(driver);
        Directory.CreateDirectory(iu(-1618907530));
        File.WriteAllText(flag, string.Empty);
        // The flag file is noticed asynchronously, so the test waits until both the driver and its
        // settings report testing.
        Assert.True(SpinWait.SpinUntil(() => driver.isTesting && driver.Settings.isTesting, 5000));
        entity.Invoke("On", null);
        // The On invoke logs the marker text once while testing; after the flag is gone, Off adds
        // no second one.
        Assert.Equal(1, count(output, iu(-1618987520)));
        // The 1.2 s pauses give background output time to appear before the next step and before
        // the final counts.
        Thread.Sleep(1200);
        File.Delete(flag);
        Assert.True(SpinWait.SpinUntil(() => !driver.isTesting, 5000));
        entity.Invoke("Off", null);
        Thread.Sleep(1200);
        Assert.Equal(1, count(output, iu(-1618987520)));
        // Each of the two combined messages must appear exactly once.
        Assert.Equal(1, count(output, iu(-1618986335) + iu(-1618922862)));
        Assert.Equal(1, count(output, iu(-1618986335) + iu(-1618933671)));
      } finally {
        Console.SetOut(console);
        File.Delete(flag);
      }
    }

    [Fact]
    public void TheLoggerDeliversWhileStarted() {
      var shown = new List<string>();
      var logger = new SOLNOTECLogger() { displayMessage = shown.Add };
      logger.Log("before");
      logger.Start();
      logger.Log("started");
      logger.Stop();
      logger.Log("stopped");
      Assert.Equal(new[] { "started" }, shown);
    }
  }
}
