/*
 * Carries the new state name and optional user data for the host's StateChanged event. Both values
 * are set once in the constructor and are read-only after that.
 */
using System;
namespace NorvoFen.PlugInConnector
{
    public class HostStateChangedEventArgs : EventArgs
    {
        private readonly string _newState;
        private readonly object _userData;

        public HostStateChangedEventArgs(string newState, object userData)
        {
            _newState = newState;
            _userData = userData;
        }

        public string NewState
        {
            get { return _newState; }
        }

        public object UserData
        {
            get { return _userData; }
        }
    }
}
