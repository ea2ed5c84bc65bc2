/*
 * Drop-down editor content that lets the user pick a font family and a font size from two list
 * boxes filled with the owner's preset values. The owner must be set through SetOwner before
 * SetValues runs, because the first SetValues fills both lists from the owner's layout
 * configuration. SetValues selects matching entries from a keyed dictionary, and GetValues writes
 * the current selections back under the same keys. Every selection change sets the shared modified
 * flag and raises EditControlValueChanged. MarkAsUnmodified clears that flag again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaTor.Common.Collections;
using EltaTor.WinForms.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors
{
    #region SimpleFontEditContentControl - class

    /// <summary>
    /// Control zum Editieren von Größe und Schriftfamilie
    /// </summary>
    public partial class SimpleFontEditDropDownContentControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, IGetSetValueArray, ISimpleEditControl
    {
        #region Declarations

        /// <summary>
        /// Shared modified flag: set by SetValues and by both selection handlers, cleared by
        /// MarkAsUnmodified, and read through both IsModified properties.
        /// </summary>
        private bool _isModified;
        private LayoutConfigurationItem _item;
        private ISimpleEditControlOwner _owner;

        /// <summary>
        /// Dictionary keys shared by SetValues and GetValues: the font family goes under "0" and
        /// the size under "1".
        /// </summary>
        private const string FontNameKey = "0";
        private const string FontSizeKey = "1";

        #endregion Declarations

        #region Constructors

        /// <summary>
        /// Standard-Ctor.
        /// </summary>
        public SimpleFontEditDropDownContentControl()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region IGetSetValue - Members

        /// <summary>
        /// Control-Wert
        /// </summary>
        object IGetSetValue.ControlValue
        {
            get
            {
                // This single-value path carries nothing; family and size travel through the keyed
                // SetValues and GetValues instead.
                return null;
            }

            set
            {
            }
        }

        #endregion IGetSetValue - Members

        #region IGetSetValueArray - Members

        /// <summary>
        /// Setzt Werte
        /// </summary>
        void IGetSetValueArray.SetValues(StringObjectDictionary valuesToReadFrom)
        {
            // Ensures the lists hold the owner's presets before matching, since an entry can only
            // be selected once it is in the list.
            checkFilled();

            if (valuesToReadFrom.ContainsKey(FontNameKey))
            {
                string fontFamily = (string)valuesToReadFrom[FontNameKey];

                // Case-insensitive match, so "arial" selects a listed "Arial". If no entry
                // matches, no selection is made for this key.
                foreach (string entry in fontFamilyListBoxControl.Items)
                {
                    if (string.Compare(entry, fontFamily, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        fontFamilyListBoxControl.SelectedItem = entry;
                        break;
                    }
                }
            }

            if (valuesToReadFrom.ContainsKey(FontSizeKey))
            {
                string fontSize = (string)valuesToReadFrom[FontSizeKey];

                // Size entries are tuples, and the incoming value is compared with Item2 rather
                // than with the tuple itself.
                foreach (MyTuple<string, string> entry in fontSizeListBoxControl.Items)
                {
                    if (string.Compare(entry.Item2, fontSize, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        fontSizeListBoxControl.SelectedItem = entry;
                        break;
                    }
                }
            }

            // Set even when neither key is present, so any SetValues call counts as a change.
            _isModified = true;
        }

        /// <summary>
        /// Liest Werte aus
        /// </summary>
        void IGetSetValueArray.GetValues(StringObjectDictionary valuesToWriteTo)
        {
            string fontFamily = fontFamilyListBoxControl.SelectedItem as string;
            // Both keys are always written; when nothing is selected, null is written for that
            // key.
            valuesToWriteTo[FontNameKey] = fontFamily;

            MyTuple<string, string> fontSizeAndText = fontSizeListBoxControl.SelectedItem as MyTuple<string, string>;
            valuesToWriteTo[FontSizeKey] = fontSizeAndText == null ? null : fontSizeAndText.Item2;
        }

        #endregion IGetSetValueArray - Members

        #region IModifyAware - Members

        bool IModifyAware.IsModified
        {
            get
            {
                return _isModified;
            }

            set
            {
                _isModified = value;
            }
        }

        bool ISimpleEditControl.IsModified
        {
            // Reads the same flag as IModifyAware.IsModified, so the two properties never
            // disagree.
            get { return ((IModifyAware)this).IsModified; }
        }

        #endregion IModifyAware - Members

        #region ISimpleEditControl - Members

        /// <summary>
        /// Ereignis, das signalisiert, dass sich Werte geändert haben
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        /// <summary>
        /// Markiert das Kontroll als nicht geändert
        /// </summary>
        void ISimpleEditControl.MarkAsUnmodified()
        {
            ((IModifyAware)this).IsModified = false;
        }

        /// <summary>
        /// Setzt Ersteller
        /// </summary>
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Setzt Ebene
        /// </summary>
        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            _item = item;
        }

        #endregion ISimpleEditControl - Members

        #region Private helpers

        private void fillLists()
        {
            // Clearing first keeps repeated fills from duplicating entries.
            fontFamilyListBoxControl.Items.Clear();
            string[] ownerFonts = _owner.LayoutConfiguration.PresetFontNames;
            foreach (string s in ownerFonts)
            {
                fontFamilyListBoxControl.Items.Add(s);
            }

            fontSizeListBoxControl.Items.Clear();
            IEnumerable<MyTuple<string, string>> ownerFontSizes = _owner.LayoutConfiguration.PresetFontSizes;
            foreach (MyTuple<string, string> tuple in ownerFontSizes)
            {
                fontSizeListBoxControl.Items.Add(tuple);
            }
        }

        private void checkFilled()
        {
            // Refills when either list is empty. For example, if the owner has 12 preset fonts but
            // no sizes, every SetValues call clears and refills both lists.
            if (fontFamilyListBoxControl.Items.Count <= 0 || fontSizeListBoxControl.Items.Count <= 0)
            {
                fillLists();
            }
        }

        #endregion Private helpers

        #region Events

        private void fontFamilyListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is set before subscribers are notified, so a handler that reads IsModified
            // sees true.
            _isModified = true;
            if (EditControlValueChanged != null)
            {
                EditControlValueChanged(this, new EditControlValueChangedEventArgs());
            }
        }

        private void fontSizeListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Behaves like the family handler: a size change marks the control as modified and
            // notifies any subscribers.
            _isModified = true;
            if (EditControlValueChanged != null)
            {
                EditControlValueChanged(this, new EditControlValueChangedEventArgs());
            }
        }

        #endregion Events
    }

    #endregion SimpleFontEditContentControl - class
}
