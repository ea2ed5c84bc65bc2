/*
 * Provides a combo box of link targets that maps display text to target values. At run time it is
 * filled with pairs of localized display text and a target value: empty for the page default,
 * "_self", "_top", "_blank" and "_parent". The Target property converts between the typed or
 * selected text and the value, and free text is passed through unchanged.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeGui.BaseControls;
using Zeta.EnterpriseLibrary.Common.Collections;

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    public class TargetComboBoxNew : ComboBoxEdit
    {
        public TargetComboBoxNew()
        {
            if (!DesignMode && !DevExpressXtraUserControlBase.IsDesignMode(this))
            {
                Properties.Items.Clear();

                Properties.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIPageItems_StandardOfThePage, String.Empty));
                Properties.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIPageItems_TargetSelf, "_self"));
                Properties.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIPageItems_TargetTop, "_top"));
                Properties.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIPageItems_TargetBlank, "_blank"));
                Properties.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIPageItems_TargetParent, "_parent"));
            }
        }

        /// <summary>
        /// Hidden from the designer and from serialization. The getter returns null in design mode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string Target
        {
            get
            {
                if (DesignMode && !DevExpressXtraUserControlBase.IsDesignMode(this))
                {
                    return null;
                }

                string theText = Text;
                // Display texts are compared case-insensitively. Text matching the TargetSelf
                // entry returns "_self", and unmatched text such as "myFrame" is returned as
                // typed.
                foreach (Pair<string, string> p in this.Properties.Items)
                {
                    if (string.Compare(p.First, theText, true) == 0)
                    {
                        return p.Second;
                    }
                }
                return theText;
            }
            set
            {
                if (!DesignMode && !DevExpressXtraUserControlBase.IsDesignMode(this))
                {
                    // Values are matched case-insensitively, so "_TOP" selects the top entry and
                    // an empty string selects the page-default entry. Any other value becomes the
                    // free text.
                    foreach (Pair<string, string> p in this.Properties.Items)
                    {
                        if (string.Compare(p.Second, value, true) == 0)
                        {
                            this.SelectedItem = p;
                            return;
                        }
                    }
                    this.Text = value;
                }
            }
        }
    }
}
