// Stand-in for the licence server, which cannot be had here. It refuses every key: no key is
// accepted, so a driver is licensed only during its trial.
namespace LicenseServer {
  public static class SOLNOTECLicenseServer {
    public static bool accepts(string id, string key) { return false; }
  }
}
