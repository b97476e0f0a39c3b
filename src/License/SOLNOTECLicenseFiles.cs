using System.Reflection;

namespace SOLNOTEC.License {
  public static class SOLNOTECLicenseFiles {
    /// <summary>
    /// The assembly's file version, or an empty string when it has none.
    /// </summary>
    public static string driverVersion(Assembly assembly) {
      return assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? string.Empty;
    }
  }
}
