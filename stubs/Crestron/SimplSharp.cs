// Stand-in for the host SDK's console: the host prints to standard output.
using System;

namespace Crestron.SimplSharp {
  public static class CrestronConsole {
    public static void PrintLine(string message) { Console.WriteLine(message); }
  }
}
