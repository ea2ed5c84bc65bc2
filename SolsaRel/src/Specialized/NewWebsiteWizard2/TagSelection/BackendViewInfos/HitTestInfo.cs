/*
 * Hit-test outcome: the tag that was hit and whether the hit was on its text.
 */
using System;
using SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendViewInfos
{
  class HitTestInfo
  {
    public Boolean IsOnText { get; set; }

    public BackendTagWrapper HitTag { get; set; }
  }
}
