/*
 * Fills the layout designer's variant selector from the working copy of the layout, and makes sure
 * the working copy of the variant may be edited. FillVariantsList reads the variants of all scopes
 * except the automatic one, adds the temporary variants from the editing context's automatic
 * folder, and hands them to the selector. It then selects either the first variant or the one
 * matching the working copy. EnsureEditableVariantCreatedAndWorkingCopy stores an editable variant
 * as it is; otherwise it records an automatic copy and points the working copy at it. All state is
 * read through the shared LayoutEditorInformation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine
{
    internal sealed class StateMachineControllerHelperHelper
    {
        private readonly LayoutEditorInformation _information;

        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public DidSelectVariantResult FillVariantsList(SelectWhatVariant selectWhat, TriggerEvent selectionTriggersEvent)
        {
            // Holds the selector's visibility for the finally block. It becomes the collapse state
            // when variants exist, false when none exist, and stays the original value if an
            // exception is thrown.
            bool isVisible = _information.GuiInfo.VariantSelectControl.Visible;
            try
            {
                RuntimeBusinessLogic.Layouts.Core.Layout layout = _information.EditingContext.WorkingCopyOfLayout.Value;
                // Automatic-scope variants are dropped here; the next line adds the temporary ones
                // kept in AutomaticVariantTemporaryFolderPath instead.
                List<LayoutVariant> variants = new ScopedVariantReadController(new FolderScopeSearchContext(_information.WebProject.Context.GlobalFolderEnvironment, _information.WebProject.Context.CachingEnvironment, _information.WebProject.Context.PersistanceEnvironment, _information.WebProject)).ReadAllVariants(layout).Where(v => v.Scope != FolderScope.Automatic).ToList();
                variants = new Helper.AutomaticTemporaryVariantController(_information.EditingContext.AutomaticVariantTemporaryFolderPath).CheckAddTemporaryVariants(variants, layout).ToList();
                if (variants.Any())
                {
                    bool visible = !_information.GuiInfo.ExpandCollapseHyperLink.IsCollapsed;
                    _information.GuiInfo.VariantSelectControl.Visible = isVisible = visible;
                    _information.GuiInfo.ShowHideOldLayoutsHyperLink.Visible = visible;

                    // The pauser is always on here, so filling the list raises no selection event,
                    // whatever the caller asked for.
                    using (var pause = new ExtendedControls.Core.General.EventPauser(_information.GuiInfo.VariantSelectControl, true))
                    {
                        _information.GuiInfo.VariantSelectControl.AddVariants(variants.Select(variant => new VariantInfo(variant)
                        {
                            Color = variant.GuiColor,
                            Tag = variant,
                            Variant = variant
                        }).Cast<ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration.BaseVariantInfo>().ToArray());
                    }

                    // Events are paused only for TriggerEvent.No. With TriggerEvent.Yes, the
                    // selection below raises the control's event, as HandleAddedVariant relies on.
                    using (var pause = new ExtendedControls.Core.General.EventPauser(_information.GuiInfo.VariantSelectControl, selectionTriggersEvent == TriggerEvent.No))
                    {
                        switch (selectWhat)
                        {
                            case SelectWhatVariant.First:
                                // Index 0 always exists, because this branch runs only when the
                                // list is non-empty.
                                _information.GuiInfo.VariantSelectControl.SetActiveVariant(0);
                                return DidSelectVariantResult.Yes;
                            case SelectWhatVariant.WorkingCopyOfVariant:
                                if (_information.EditingContext.WorkingCopyOfVariant.Value is null)
                                {
                                    return DidSelectVariantResult.No;
                                }
                                // Matching is by FolderNameIntelligent, ignoring case. If no entry
                                // matches, FindVariant gives a negative index and the current
                                // selection is left as it is.
                                int idx = _information.GuiInfo.VariantSelectControl.FindVariant(variant => ((VariantInfo)variant).Variant.FolderNameIntelligent.EqualsNoCase(_information.EditingContext.WorkingCopyOfVariant.Value.FolderNameIntelligent));
                                if (idx < 0)
                                {
                                    return DidSelectVariantResult.No;
                                }
                                _information.GuiInfo.VariantSelectControl.SetActiveVariant(idx);
                                return DidSelectVariantResult.Yes;
                            default:
                                // The finally block still runs and restores the visibility
                                // recorded so far.
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }

                // Setting isVisible as well keeps the empty selector hidden after the finally
                // block runs.
                _information.GuiInfo.VariantSelectControl.Visible = isVisible = false;
                return DidSelectVariantResult.No;
            }
            finally
            {
                _information.GuiInfo.VariantSelectControl.Visible = isVisible;
            }
            
        }

        internal DidCreateAutomaticVariant EnsureEditableVariantCreatedAndWorkingCopy()
        {
            DidCreateAutomaticVariant ret = ensureThatWorkingCopyOfVariantIsAnEditableVariant();
            return ret;
        }

        private DidCreateAutomaticVariant ensureThatWorkingCopyOfVariantIsAnEditableVariant()
        {
            // The working copy of the variant is dereferenced without a check, so it must not be
            // null; both callers in StateMachineControllerHelper test for null first.
            if (_information.EditingContext.WorkingCopyOfVariant.Value.CanNormalUserEdit(_information.EditingContext.WorkingCopyOfLayout.Value))
            {
                // An editable variant is written in place and no automatic variant is made.
                _information.EditingContext.WorkingCopyOfVariant.Value.Store();
                _information.ModificationController?.MarkAsUnmodified();
                return DidCreateAutomaticVariant.No;
            }

            // The name is computed from the same layout, variant and temporary folder that the
            // recording below uses.
            string alternativeName = LayoutVariantController.GetAutomaticVariantName(_information.EditingContext.WorkingCopyOfLayout.Value, _information.EditingContext.WorkingCopyOfVariant.Value, _information.EditingContext.AutomaticVariantTemporaryFolderPath);
            ZetaLongPaths.ZlpDirectoryInfo newVariantPath = LayoutVariantController.RecordAutomaticVariant(_information.EditingContext.WorkingCopyOfLayout.Value, _information.EditingContext.WorkingCopyOfVariant.Value, _information.EditingContext.AutomaticVariantTemporaryFolderPath);
            // The existing working-copy object is reloaded rather than replaced, so EditingContext
            // keeps the same instance, now reading from the recorded folder.
            _information.EditingContext.WorkingCopyOfVariant.Value.Load(newVariantPath);
            _information.EditingContext.WorkingCopyOfVariant.Value.Scope = FolderScope.Automatic;
            _information.EditingContext.WorkingCopyOfVariant.Value.AlternativeFolderName = alternativeName;
            _information.ModificationController.MarkAsUnmodified();
            return DidCreateAutomaticVariant.Yes;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public StateMachineControllerHelperHelper(LayoutEditorInformation information)
        {
            _information = information;
        }

    }
}
