/*
 * Provides a combo box for choosing a link target. At run time it fills itself with fixed entries,
 * each pairing a localized caption with a target value. The Target property maps between the two:
 * it reads the caption shown and returns its value, and on write it selects the entry with that
 * value. Text that matches no entry passes through as a custom target.
 */
using System.ComponentModel;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Windows.Base;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.PageItems.DataInputs
{
    public class TargetComboBox : Ralvenor.EnterpriseLibrary.Windows.Controls.ExtendedComboBox
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        public TargetComboBox()
        {
            InitializeComponent();

            // Both checks are needed so the designer never stores these run-time items in the
            // form's generated code.
            if (!DesignMode && !UserControlBase.IsDesignMode(this))
            {
                Items.Clear();
                // The empty value stands for no explicit target, so setting Target to an empty
                // string selects this first entry.
                Items.Add(new Pair<string, string>(Resources.Str_UIPageItems_StandardOfThePage, string.Empty));
                Items.Add(new Pair<string, string>(Resources.Str_UIPageItems_TargetSelf, "_self"));
                Items.Add(new Pair<string, string>(Resources.Str_UIPageItems_TargetTop, "_top"));
                Items.Add(new Pair<string, string>(Resources.Str_UIPageItems_TargetBlank, "_blank"));
                Items.Add(new Pair<string, string>(Resources.Str_UIPageItems_TargetParent, "_parent"));
            }
        }

        /// <summary>
        /// These attributes keep the designer from showing or serializing Target, which only has
        /// meaning at run time.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string Target
        {
            get
            {
                // In design mode the getter returns null rather than a target value.
                if (UserControlBase.IsDesignMode(this))
                    return null;

                var text = Text;
                foreach (Pair<string, string> item in Items)
                {
                    // Captions are compared without regard to case against the current text, and
                    // the first match wins.
                    if (string.Compare(item.First, text, true) == 0)
                        return item.Second;
                }
                // Text that matches no caption, such as a typed frame name "myFrame", is returned
                // unchanged.
                return text;
            }
            set
            {
                if (!UserControlBase.IsDesignMode(this))
                {
                    foreach (Pair<string, string> item in Items)
                    {
                        // Matching ignores case, so a value of "_TOP" selects the "_top" entry.
                        if (string.Compare(item.Second, value, true) == 0)
                        {
                            SelectedItem = item;
                            return;
                        }
                    }
                    // A value with no matching entry is shown as free text, so a custom frame name
                    // survives a round trip through Target.
                    Text = value;
                }
            }
        }
    }
}
