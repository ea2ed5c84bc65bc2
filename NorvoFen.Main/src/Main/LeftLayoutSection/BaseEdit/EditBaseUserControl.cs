using System;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.Main;

namespace NorvoFen.Main.Main.LeftLayoutSection.BaseEdit
{
    /// <summary>
    /// The base of the sections of the left layout panel (container, paragraph, column, article and
    /// their symlink variants): the selection they edit, their expand/collapse state and the
    /// panel that owns them.
    /// </summary>
    public class EditBaseUserControl : DevExpressXtraUserControlBase
    {
        private Panel _deltaAfterPanel;

        /// <summary>Raised after the section was expanded or collapsed.</summary>
        public event EventHandler<ExpandCollapseChangedEventArgs> ExpandCollapseChanged;

        /// <summary>The selection in the preview this section edits; set by <see cref="Initialize"/>.</summary>
        public InlineEditingSelectionInformation Information { get; private set; }

        /// <summary>The left layout panel this section sits in.</summary>
        protected MainLeftLayoutSectionUserControl MainLayoutControl
        {
            get
            {
                var parent = Parent;
                while (parent != null && !(parent is MainLeftLayoutSectionUserControl))
                {
                    parent = parent.Parent;
                }
                return (MainLeftLayoutSectionUserControl)parent;
            }
        }

        /// <summary>The gap the panel puts below this section and its symlink variant.</summary>
        public Panel DeltaAfterPanel => _deltaAfterPanel ?? (_deltaAfterPanel = new Panel
        {
            Dock = DockStyle.Top,
            Height = 8,
            Margin = new Padding(0),
            Padding = new Padding(0),
        });

        /// <summary>The project's global attribute "inlineLayoutEditing.showCssControls".</summary>
        public virtual bool ShowCssControls => getGlobalFlag(@"inlineLayoutEditing.showCssControls", false);

        /// <summary>The project's global attribute "inlineLayoutEditing.showArticleFields".</summary>
        public virtual bool ShowArticleFields => getGlobalFlag(@"inlineLayoutEditing.showArticleFields", true);

        /// <summary>The project's global attribute "inlineLayoutEditing.showIDs".</summary>
        protected bool ShowIDs => getGlobalFlag(@"inlineLayoutEditing.showIDs", false);

        protected bool IsInsideExpandCollapse { get; set; }

        /// <summary>Set by the dynamic fields when a font was changed (IDynamicDialogPartOwnerForm).</summary>
        public bool FontsChanged { get; set; }

        public void Initialize(InlineEditingSelectionInformation information)
        {
            Information = information;
            DoInitialize();
        }

        protected virtual void DoInitialize()
        {
        }

        /// <summary>Puts the values of the selected item into the controls.</summary>
        public virtual void FillItemToControls()
        {
        }

        /// <summary>Puts the values of the controls into the selected item.</summary>
        public virtual void FillControlsToItem()
        {
        }

        public virtual void ExpandCollapse(bool expanded, bool fromExternal)
        {
            NotifyExpandCollapseChanged(expanded, fromExternal);
        }

        protected virtual void DoHandleExpandCollapsedChanged(bool expanded, bool fromExternal)
        {
        }

        protected void NotifyExpandCollapseChanged(bool expanded, bool fromExternal)
        {
            DoHandleExpandCollapsedChanged(expanded, fromExternal);
            ExpandCollapseChanged?.Invoke(this, new ExpandCollapseChangedEventArgs { Expanded = expanded, FromExternal = fromExternal });
        }

        /// <summary>The panel is narrow, so the dynamic fields put their labels above the controls.</summary>
        protected DynamicDialogPartConfigurationInformation GetDynamicDialogPartConfigurationInformation()
        {
            return new DynamicDialogPartConfigurationInformation { SmallLabelsAboveControls = true };
        }

        private static bool getGlobalFlag(string name, bool defaultValue)
        {
            var project = MainHost.Instance?.WebProject;
            if (project == null) return defaultValue;

            return ConvertHelper.ToBoolean(
                project.AttributeManager.GetCachedGlobalAttribute(name, "", true, true), defaultValue);
        }
    }
}
