/*
 * Event data naming the layout an event refers to, set once at construction.
 */
using System;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend
{
  public class LayoutItemEventArgs : EventArgs
  {
    public BaseLayoutInfo Layout { get; }

    public LayoutItemEventArgs(BaseLayoutInfo layout) => this.Layout = layout;
  }
}
