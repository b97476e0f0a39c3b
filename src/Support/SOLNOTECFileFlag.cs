using System;
using System.IO;
using System.Threading;

namespace SOLNOTEC.Support {
  /// <summary>
  /// A flag that is set while the file folder/name exists. After Start it checks the file twice a
  /// second and reports each change through onChanged.
  /// </summary>
  public class SOLNOTECFileFlag : IDisposable {
    #region Attribute

    public Action<string, Exception> onException;
    public Action<bool> onChanged;
    private readonly object _lockingObject = new object();
    private readonly string _path;
    private bool _isSet;
    private Timer _timer;

    #endregion Attribute

    #region Constructor

    public SOLNOTECFileFlag(string folder, string name) {
      _path = Path.Combine(folder, name);
    }

    #endregion Constructor

    #region Properties

    public bool isSet { get { lock (_lockingObject) { return _isSet; } } }

    #endregion Properties

    #region Functions

    /// <summary>
    /// Reports the current state once, then every later change.
    /// </summary>
    public void Start() {
      lock (_lockingObject) { _isSet = File.Exists(_path); }
      onChanged?.Invoke(isSet);
      _timer = new Timer(check, null, 500, 500);
    }

    public void Dispose() { _timer?.Dispose(); }

    private void check(object state) {
      try {
        var set = File.Exists(_path);
        lock (_lockingObject) {
          if (set == _isSet) { return; }
          _isSet = set;
        }
        onChanged?.Invoke(set);
      } catch (Exception e) {
        onException?.Invoke(_path, e);
      }
    }

    #endregion Functions
  }
}
