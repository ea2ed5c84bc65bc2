/*
 * Startup dialog contract, where Initialize receives the load-project and create-project callbacks
 * before ShowDialog is called.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.Main.UI.Main.Startup
{
    public interface IStartupCenterForm : IDisposable
    {
        void Initialize(HighLevelMethod loadProject, HighLevelMethod createProject);
        DialogResult ShowDialog(IWin32Window owner);
    }
}
