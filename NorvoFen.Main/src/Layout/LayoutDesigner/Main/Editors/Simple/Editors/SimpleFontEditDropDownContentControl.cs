/*
 * Edits a font as a family name plus a size, picked from two list boxes that are filled from the
 * owner's layout configuration presets. Values move in and out as a string-keyed dictionary under
 * two fixed keys. SetOwner must run before SetValues or any selection change, because filling the
 * lists, marking modifications and the change handlers all read the owner. Each selection change
 * marks the owner as modified and raises EditControlValueChanged.
 */
using System;
using System.Windows.Forms;

using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.WinForms.Common;

using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeGui.MiscControls;

using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors
{
    public partial class SimpleFontEditDropDownContentControl : DevExpressXtraUserControlBase, IGetSetValue, IGetSetValueArray, ISimpleEditControl
    {
        /// <summary>
        /// Dictionary keys shared with whatever reads or writes this control's values; the name and
        /// the size are stored as strings.
        /// </summary>
        private const string FontNameKey = "0";
        private const string FontSizeKey = "1";

        private LayoutConfigurationItem _item;
        private ISimpleEditControlOwner _owner;

        public SimpleFontEditDropDownContentControl()
        {
            InitializeComponent();
        }

        #region IGetSetValue members

        /// <summary>
        /// Unused: the font travels only through the array interface below.
        /// </summary>
        object IGetSetValue.ControlValue
        {
            get { return null; }
            set { }
        }

        #endregion IGetSetValue members

        #region IGetSetValueArray members

        /// <summary>
        /// If a key is missing, or its value matches no list item, that list's selection is left as
        /// it was. The owner is still marked as modified at the end.
        /// </summary>
        void IGetSetValueArray.SetValues(StringObjectDictionary valuesToReadFrom)
        {
            checkFilled();

            if (valuesToReadFrom.ContainsKey(FontNameKey))
            {
                var fontName = (string)valuesToReadFrom[FontNameKey];

                foreach (string s in fontFamilyListBoxControl.Items)
                {
                    if (string.Compare(s, fontName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        fontFamilyListBoxControl.SelectedItem = s;
                        break;
                    }
                }
            }

            if (valuesToReadFrom.ContainsKey(FontSizeKey))
            {
                var fontSize = (string)valuesToReadFrom[FontSizeKey];

                // Size items are tuples and only Item2 is matched, so a stored "12" selects the
                // tuple whose Item2 is "12", whatever its Item1 holds.
                foreach (MyTuple<string, string> tuple in fontSizeListBoxControl.Items)
                {
                    if (string.Compare(tuple.Item2, fontSize, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        fontSizeListBoxControl.SelectedItem = tuple;
                        break;
                    }
                }
            }

            _owner.ModificationController.MarkAsModified();
        }

        /// <summary>
        /// Both keys are always written; a list with no selection writes null.
        /// </summary>
        void IGetSetValueArray.GetValues(StringObjectDictionary valuesToWriteTo)
        {
            var fontFamilyName = fontFamilyListBoxControl.SelectedItem as string;

            valuesToWriteTo[FontNameKey] = fontFamilyName;

            var fontSizeTuple = fontSizeListBoxControl.SelectedItem as MyTuple<string, string>;

            valuesToWriteTo[FontSizeKey] = fontSizeTuple?.Item2;
        }

        #endregion IGetSetValueArray members

        /// <summary>
        /// Raised by both selection handlers with empty arguments, so listeners must call GetValues
        /// to read the new font.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        #region ISimpleEditControl members

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            this._owner = owner;
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            this._item = item;
        }

        #endregion ISimpleEditControl members

        #region Private Members

        /// <summary>
        /// Items appear in the order the presets give them; earlier items are cleared first.
        /// </summary>
        private void fillLists()
        {
            fontFamilyListBoxControl.Items.Clear();

            var fontFamilyNames = _owner.LayoutConfiguration.PresetFontNames;

            foreach (var familyName in fontFamilyNames)
            {
                fontFamilyListBoxControl.Items.Add(familyName);
            }

            fontSizeListBoxControl.Items.Clear();

            var fontSizes = _owner.LayoutConfiguration.PresetFontSizes;

            foreach (var fontSizeTuple in fontSizes)
            {
                fontSizeListBoxControl.Items.Add(fontSizeTuple);
            }
        }

        /// <summary>
        /// Refills both lists when either one is empty, so an empty preset list causes a refill on
        /// every SetValues call.
        /// </summary>
        private void checkFilled()
        {
            if (fontFamilyListBoxControl.Items.Count <= 0 || fontSizeListBoxControl.Items.Count <= 0)
            {
                fillLists();
            }
        }

        #endregion Private Members

        /// <summary>
        /// Runs for any selection change, whether made by the user or by SetValues.
        /// </summary>
        private void fontFamilyListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _owner.ModificationController.MarkAsModified();

            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }

        private void fontSizeListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _owner.ModificationController.MarkAsModified();

            EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
        }
    }
}
