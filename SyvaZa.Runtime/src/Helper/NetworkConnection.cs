/*
 * Adds a connection to a remote share with the given credentials through WNetAddConnection2 and
 * remembers its name so Restore can cancel it. Use calls Restore first, so at most one connection
 * is held at a time. A failed connect throws and leaves no name remembered.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SyvaZa.Runtime.Helper
{
    /// <summary>
    /// Connects a UNC share with other credentials (Windows networking) and drops the connection
    /// again on Restore.
    /// </summary>
    internal class NetworkConnection
    {
        private string _remoteName;

        public void Use(string remoteName, string userName, string password)
        {
            Restore();
            var resource = new NetResource
            {
                Scope = 2, // RESOURCE_GLOBALNET
                ResourceType = 1, // RESOURCETYPE_DISK
                DisplayType = 3, // RESOURCEDISPLAYTYPE_SHARE
                RemoteName = remoteName
            };
            // No local drive is mapped because LocalName stays null, and flags are 0; the call
            // returns a Win32 error code, 0 on success.
            var result = WNetAddConnection2(resource, password, userName, 0);
            if (result != 0)
                throw new Win32Exception(result, "Could not connect to '" + remoteName + "'.");
            _remoteName = remoteName;
        }

        public void Restore()
        {
            if (_remoteName == null)
                return;
            // Cancels with force set, dropping the connection even while files are open; the name
            // is forgotten whatever the result.
            WNetCancelConnection2(_remoteName, 0, true);
            _remoteName = null;
        }

        /// <summary>
        /// Sequential layout with fields in this order, matching the native NETRESOURCE structure
        /// the call expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class NetResource
        {
            public int Scope;
            public int ResourceType;
            public int DisplayType;
            public int Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(NetResource netResource, string password, string username, int flags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);
    }
}
