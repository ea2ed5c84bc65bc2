/*
 * Event data for GradientSelectionControl.DoEditStopMark, carrying the stop mark to edit and a
 * flag the handler sets to have its edit accepted.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Frontend;

public class DoEditStopMarkEventArgs : EventArgs
{
    /// <summary>
    /// The setter is private, so a handler changes the passed mark in place rather than replacing
    /// it.
    /// </summary>
    public GradientStopMark StopMark { get; private set; }
    /// <summary>
    /// When set to true, EditStopMark re-sorts, repaints and raises NeedUpdateUI even if no change
    /// is detected.
    /// </summary>
    public bool Handled { get; set; }
    public DoEditStopMarkEventArgs(GradientStopMark stopMark)
    {
        StopMark = stopMark;
    }
}
