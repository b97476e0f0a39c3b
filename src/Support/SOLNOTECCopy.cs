/*
 * Converts between strings and byte arrays one char per byte, and expands \xHH escapes into the
 * characters they give.
 */
using System.Text;

namespace SOLNOTEC.Support {
  public static class SOLNOTECCopy {
    /// <summary>
    /// Each byte becomes the char with the same code, 0–255; null gives an empty string.
    /// </summary>
    public static string BytesToString(byte[] data) {
      if (data is null) { return string.Empty; }
      var array = new char[data.Length];
      for (var i = 0; i < data.Length; i++) { array[i] = (char)data[i]; }
      return new string(array);
    }

    /// <summary>
    /// Each char is cut to its low 8 bits; null gives an empty array.
    /// </summary>
    public static byte[] StringToBytes(string data) {
      if (data is null) { return new byte[0]; }
      var array = new byte[data.Length];
      for (var i = 0; i < data.Length; i++) { array[i] = (byte)data[i]; }
      return array;
    }

    /// <summary>
    /// Example: "A\x41\xZZ" gives "AA\xZZ": a complete escape with two hex digits becomes one char,
    /// while bad digits or a short tail stay as written.
    /// </summary>
    public static string ToBinaryString(string input) {
      if (string.IsNullOrEmpty(input)) { return string.Empty; }
      var sb = new StringBuilder(input.Length);
      for (var i = 0; i < input.Length; i++) {
        if (input[i] == '\\' && i + 3 < input.Length && input[i + 1] == 'x') {
          var high = hexDigit(input[i + 2]);
          var low = hexDigit(input[i + 3]);
          if (high >= 0 && low >= 0) {
            sb.Append((char)((high << 4) | low));
            i += 3;
            continue;
          }
        }
        sb.Append(input[i]);
      }
      return sb.ToString();
    }

    private static int hexDigit(char c) {
      if (c >= '0' && c <= '9') { return c - '0'; }
      if (c >= 'a' && c <= 'f') { return c - 'a' + 10; }
      if (c >= 'A' && c <= 'F') { return c - 'A' + 10; }
      return -1;
    }
  }
}
