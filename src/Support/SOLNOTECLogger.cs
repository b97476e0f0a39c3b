using System;

namespace SOLNOTEC.Support {
  /// <summary>
  /// Collects what a driver writes to onConsole and hands it to displayMessage while started.
  /// </summary>
  public class SOLNOTECLogger {
    #region Attribute

    private volatile bool _isStarted;
    private Action<string> _displayMessage;

    #endregion Attribute

    #region Properties

    public Action<string> displayMessage { get => _displayMessage; set => _displayMessage = value; }

    #endregion Properties

    #region Functions

    public void Start() { _isStarted = true; }

    public void Stop() { _isStarted = false; }

    public void Log(string message) {
      if (_isStarted) { displayMessage?.Invoke(message); }
    }

    #endregion Functions
  }
}
