/*
 * Rejects a key repeated within a short window. WasPressedTooFast only compares with the key
 * stored by the last RecordKey call, so the caller must record each accepted key itself.
 */
using System;
using System.Windows.Forms;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase {
  /// <summary>
  /// Class to prevent twice pressing keys
  /// </summary>
  internal class KeyTwicePressPreventer {
    /// <summary>
    /// Currently pressed key
    /// </summary>
    private Keys _currentKeyboardState;

    /// <summary>
    /// Date
    /// </summary>
    private DateTime _date;

    /// <summary>
    /// Determine is <see cref="_currentKeyboardState"/> was pressed too fast
    /// </summary>
    /// <returns>Return <c>true</c> if it was pressed too fast, otherwise <c>false</c></returns>
    public bool WasPressedTooFast(Keys keys) {
      const int MIN_TIME_DELAY_MS = 100;
      DateTime now = System.DateTime.Now;

      if (this._currentKeyboardState == keys) {
        // Elapsed milliseconds are compared with the larger of 100 and
        // SystemInformation.KeyboardDelay, and a different key is never too fast. Before any
        // RecordKey call the stored time is DateTime.MinValue, so even a Keys.None match does not
        // count as too fast.
        return (now - this._date).TotalMilliseconds < Math.Max(MIN_TIME_DELAY_MS, SystemInformation.KeyboardDelay);
      }

      return false;
    }

    /// <summary>
    /// Record this <paramref name="keys"/> as currently pressed
    /// </summary>
    /// <param name="keys">Key to record</param>
    public void RecordKey(Keys keys) {
      this._currentKeyboardState = keys;
      this._date = System.DateTime.Now;
    }
  }
}
