using LicenseServer;
using System;
using System.Reflection;
using System.Threading;

namespace SOLNOTEC.License {
  /// <summary>
  /// A driver is licensed during a trial of the given number of seconds from the key's creation,
  /// and after it only while the licence server has accepted its key. onLicensed is raised when
  /// the state changes.
  /// </summary>
  internal class LicenseKey : IDisposable {
    #region Attribute

    public Action onLicensed;
    private readonly object _lockingObject = new object();
    private readonly Timer _timer;
    private string _id;
    private bool _isTrial = true;
    private bool _isAccepted;
    private bool _isLicensed = true;

    #endregion Attribute

    #region Constructor

    public LicenseKey(Assembly assembly, int trialSeconds) {
      _id = assembly.GetName().Name;
      _timer = new Timer(endTrial, null, TimeSpan.FromSeconds(trialSeconds), Timeout.InfiniteTimeSpan);
    }

    #endregion Constructor

    #region Properties

    public bool isLicensed { get { lock (_lockingObject) { return _isLicensed; } } }

    #endregion Properties

    #region Functions

    /// <summary>
    /// Sets the product id under which keys are checked.
    /// </summary>
    public void setID(string id) { _id = id; }

    /// <summary>
    /// Asks the licence server with the new key.
    /// </summary>
    public void Changed(string key) {
      var accepted = SOLNOTECLicenseServer.accepts(_id, key);
      update(() => _isAccepted = accepted);
    }

    /// <summary>
    /// Drops any accepted key, so only the trial counts.
    /// </summary>
    public void ignoreLicense() { update(() => _isAccepted = false); }

    public void Dispose() { _timer.Dispose(); }

    private void endTrial(object state) { update(() => _isTrial = false); }

    private void update(Action change) {
      lock (_lockingObject) {
        change();
        var licensed = _isTrial || _isAccepted;
        if (licensed == _isLicensed) { return; }
        _isLicensed = licensed;
      }
      onLicensed?.Invoke();
    }

    #endregion Functions
  }
}
