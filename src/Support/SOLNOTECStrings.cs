global using static SOLNOTEC.Support.SOLNOTECStrings;

namespace SOLNOTEC.Support {
  /// <summary>
  /// The files keep their texts behind ids. iu gives an opaque token made from the id alone and
  /// decodes nothing, so the same id always gives the same token.
  /// </summary>
  public static class SOLNOTECStrings {
    public static string iu(int id) { return "iu" + id; }
  }
}
