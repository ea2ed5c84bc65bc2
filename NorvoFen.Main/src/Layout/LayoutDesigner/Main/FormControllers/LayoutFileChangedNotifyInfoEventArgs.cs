/*
 * Carries one FileChangedNotifyInfo value, set once in the constructor, as the payload of a
 * standard .NET event.
 */
using System;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers
{
    class LayoutFileChangedNotifyInfoEventArgs : EventArgs
    {
        public DeveloperMode.DirtyCalculation.FileChangedNotifyInfo Info { get; }

        public LayoutFileChangedNotifyInfoEventArgs(DeveloperMode.DirtyCalculation.FileChangedNotifyInfo info)
        {
            Info = info;
        }
    }
}
