/*
 * Builds a form-like editor for a layout's simple configuration items: one label and one typed
 * edit control per item, stacked vertically. Values are read from and written back to the layout's
 * user item definitions. Initialize runs once per layout (NotifyLayoutChanged reruns it), collects
 * the root items and, on a deferred UI call, creates and fills the controls. Each edit control
 * carries its configuration item in Tag, which fill and store use to pair controls with items. A
 * value change restarts a timer whose tick stores modified controls, recalculates formulas and
 * raises the value-changed notification.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zeta.EnterpriseLibrary.Windows.Common;
using TellaRa.Runtime.ColorSchemes;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTextEdit;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple
{
    public partial class SimpleEditor : DevExpressXtraUserControlBase, ILayoutEditor, ISimpleEditControlOwner
    {
        /// <summary>
        /// Color scheme with an empty name whose Colors is an array copy of the live UsedColors
        /// list; FullEditor uses it as well.
        /// </summary>
        internal class ColorScheme : IColorScheme
        {
            public Color[] Colors
            {
                get
                {
                    checkAddTransparent();
                    return UsedColors.ToArray();
                }
            }

            private void checkAddTransparent()
            {
            }

            public string Name
            {
                get { return string.Empty; }
            }

            /// <summary>
            /// Returns the live list, which callers add to and remove from directly.
            /// </summary>
            public List<Color> UsedColors { get { return _usedColors; } }

            private readonly List<Color> _usedColors = new List<Color>();
        }

        private ColorScheme _colorScheme = new ColorScheme();
        private LayoutDesignerMainForm _owningForm;
        private Layout _layout;

        private bool _wasInitialized;

        public SimpleEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True as soon as any control implementing ISimpleEditControl reports a change; other
        /// controls in the panel are skipped.
        /// </summary>
        bool ILayoutEditor.IsModified
        {
            get
            {
                foreach (Control control in contentPanelControl.Controls)
                {
                    var editControl = control as ISimpleEditControl;
                    if (editControl != null
                        && editControl.IsModified)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        void ILayoutEditor.MarkAsUnmodified()
        {
            foreach (Control control in contentPanelControl.Controls)
            {
                var editControl = control as ISimpleEditControl;
                if (editControl != null)
                {
                    editControl.MarkAsUnmodified();
                }
            }
        }

        void ILayoutEditor.Refresh()
        {
            // The refill is queued, so CalculateFormulas runs before the controls are refilled.
            FormHelper.SyncBeginInvoke(this, fillAllControls);
            _layout.CalculateFormulas();
        }

        void ILayoutEditor.Initialize(Layout layout, LayoutDesignerMainForm owningForm)
        {
            // Only the first call after construction or NotifyLayoutChanged does anything.
            if (!_wasInitialized)
            {
                _wasInitialized = true;
                _colorScheme = new ColorScheme();

                _layout = layout;
                _owningForm = owningForm;

                // Recorded before any item controls are added.
                InitialHeight = Height;

                _items = _layout.Configuration.GetAllRootItems(LayoutElementVisibility.Simple, true);
                // With no simple items the panel is emptied instead of building rows.
                if ((_items != null) && _items.Count > 0)
                {
                    FormHelper.SyncBeginInvoke(this, delegate {
                                                         createAllControls();
                                                         fillAllControls();
                    });
                }
                else
                {
                    FormHelper.SyncBeginInvoke(this, removeAllControls);
                }
            }
        }


        void ILayoutEditor.NotifyLayoutChanged(Layout layout)
        {
            // Clearing the flag forces Initialize to rebuild for the new layout, reusing the
            // stored owning form.
            _wasInitialized = false;
            ((ILayoutEditor)this).Initialize(layout, _owningForm);
        }

        #region UI handling

        private int _oneLineHeight;

        /// <summary>
        /// Measured lazily from an auto-sized text edit in this control's font plus 2 px, and
        /// cached once positive; e.g. a 20 px text edit gives 22.
        /// </summary>
        private int oneLineHeight
        {
            get
            {
                if (_oneLineHeight <= 0)
                {
                    _oneLineHeight = new MyTextEdit
                                         {
                                             AutoSize = true,
                                             Font = (Font) Font.Clone()
                                         }.Height + 2;
                }
                return _oneLineHeight;
            }
        }


        private int distanceHeightLarge
        {
            get { return distanceHeight * 2; }
        }


        /// <summary>
        /// Integer quarter of a line: 22/4 = 5, so the large gap is 10.
        /// </summary>
        private int distanceHeight
        {
            get { return oneLineHeight / 4; }
        }

        private int distanceWidth
        {
            get { return oneLineHeight / 4; }
        }


        /// <summary>
        /// 9 px on every side, so Horizontal is 18.
        /// </summary>
        private readonly Padding _contentPanelControlPadding = new Padding(9, 9, 9, 9);


        public int InitialHeight { get; private set; }

        private int _minHeight;

        /// <summary>
        /// Rows start at the top padding and each advances the offset by its height plus
        /// distanceHeight; with padding 9, rows of 22 and a gap of 5 they sit at 9, 36, 63.
        /// </summary>
        private void createAllControls()
        {
            removeAllControls(); 

            int offsetY = _contentPanelControlPadding.Top;
            int index = 0;
            foreach (LayoutConfigurationItem item in _items)
            {
                int height = createOneControl(offsetY, item, index);
                offsetY += height + distanceHeight;
                ++index;
            }

            _minHeight = offsetY;
        }

        private void removeAllControls()
        {
            // Disposing a control removes it from its parent's collection, so taking index 0 each
            // time empties the panel.
            while (contentPanelControl.Controls.Count > 0)
            {
                contentPanelControl.Controls[0].Dispose();
            }
            contentPanelControl.Controls.Clear();

            // Reset so the label column width is measured again for the next item set.
            _xStart = 0;
        }

        private int _xStart;

        /// <summary>
        /// Label column width: the widest "name:" text plus distanceWidth, computed on first use;
        /// e.g. widest label 80 px and gap 5 give 85.
        /// </summary>
        private int xStart
        {
            get
            {
                if (_xStart <= 0)
                {
                    foreach (LayoutConfigurationItem item in _items)
                    {
                        string tag = item.Name;
                        int width = TextRenderer.MeasureText(tag + ":", Font).Width + distanceWidth;
                        if (width > _xStart)
                        {
                            _xStart = width;
                        }
                    }
                }
                return _xStart;
            }
        }

        /// <summary>
        /// Adds one label and one edit control at offsetY and returns the vertical space the row
        /// takes.
        /// </summary>
        private int createOneControl(int offsetY, LayoutConfigurationItem item, int index)
        {
            var label = new LabelControl
                       {
                           Text = string.Format("{0}:", item.Name ?? string.Empty),
                           AutoSize = true,
                           BackColor = Color.Transparent,
                           Font = Font,
                           Left = _contentPanelControlPadding.Left,
                           TabIndex = index * 5
                       };
            // Centers the label on one line height, e.g. (22 - 16) / 2 = 3 px down.
            label.Top = offsetY + ((oneLineHeight - label.Height) / 2);
            contentPanelControl.Controls.Add(label);

            Control control;
            // The editor type name is matched case-insensitively; font family and font size share
            // one control, and unknown types get a placeholder with a red label.
            switch ((item.EditorTypeName).ToLowerInvariant())
            {
                case "zeta.colorselection":
                    control = new SimpleColorEditControl();
                    break;
                case "zeta.fontfamilyselection":
                case "zeta.fontsizeselection":
                    control = new SimpleFontEditControl();
                    break;
                case "zeta.logoselection":
                    control = new SimpleLogoImageEditControl();
                    break;
                default:
                    control = new SimpleNotSupportedControl();
                    label.ForeColor = Color.Red;
                    break;
            }
            control.Top = offsetY;
            control.Left = xStart + _contentPanelControlPadding.Left;
            // The control starts after the label column plus left padding and ends at the right
            // padding: panel 400 and column 85 give left 94 and width 400-85-18 = 297.
            control.Width = contentPanelControl.Width - xStart - _contentPanelControlPadding.Horizontal;
            // Label gets index*5 and its control index*5+1, keeping tab order row by row.
            control.TabIndex = (index * 5) + 1;
            // The Tag is what fillAllControls, storeAllControls and the IsModified checks use to
            // find the item.
            control.Tag = item;
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            ((ISimpleEditControl)control).SetItem(item);
            ((ISimpleEditControl)control).SetOwner(this);
            ((ISimpleEditControl)control).EditControlValueChanged += (s, arg) =>
                                                                         {
                                                                             // Restarting the timer on each change means storing
                                                                             // happens once edits pause.
                                                                             notifyBackgroundGenerationTimer.Stop();
                                                                             notifyBackgroundGenerationTimer.Start();
                                                                         };
            contentPanelControl.Controls.Add(control);

            // Items flagged DistanceAfter add a double gap below their row.
            return control.Height + (item.DistanceAfter ? distanceHeightLarge : 0);
        }


        private void fillAllControls()
        {
            foreach (Control control in contentPanelControl.Controls)
            {
                // Labels carry no Tag and are skipped.
                var configurationItem = control.Tag as LayoutConfigurationItem;
                if (configurationItem != null)
                {
                    fillOneControl(control, configurationItem);
                }
            }
        }

        /// <summary>
        /// Writes back only controls that report a change; formulas are recalculated and the
        /// value-changed notification raised only when at least one was stored.
        /// </summary>
        private void storeAllControls()
        {
            bool atLeastOneModified = false;
            foreach (Control control in contentPanelControl.Controls)
            {
                var configurationItem = control.Tag as LayoutConfigurationItem;
                // Every tagged control is cast to IModifyAware here.
                if (configurationItem != null && ((NorvoFen.RuntimeGui.MiscControls.IModifyAware)control).IsModified)
                {
                    storeOneControl(control, configurationItem);
                    atLeastOneModified = true;
                }
            }
            if(atLeastOneModified)
            {
                _layout.CalculateFormulas();

                _layout.UserItemDefinitions.NotifyValueChanged();
            }
        }


        private void fillOneControl(Control control, LayoutConfigurationItem info)
        {
            ((IGetSetValue)control).ControlValue = _layout.UserItemDefinitions[info].Value;
            var multiValueControl = control as NorvoFen.RuntimeGui.MiscControls.IGetSetValueArray;
            if (multiValueControl != null)
            {
                // Multi-value controls also get a dictionary: key "0" holds this item's value and
                // "1".."n" the other items of its logical group in order; two group items give
                // keys "0","1","2".
                var values = new StringObjectDictionary { { "0", _layout.UserItemDefinitions[info].Value } };
                LayoutConfigurationItem[] items = info.GetOtherLogicalGroupItems();
                if ((items != null) && (items.Length > 0))
                {
                    int i = 1;
                    foreach (LayoutConfigurationItem item in items)
                    {
                        values.Add(i.ToString(CultureInfo.InvariantCulture), _layout.UserItemDefinitions[item].Value);
                        ++i;
                    }
                }
                multiValueControl.SetValues(values);
            }

            ((NorvoFen.RuntimeGui.MiscControls.IModifyAware)control).IsModified = false;
        }


        /// <summary>
        /// Stores ControlValue, then for multi-value controls with group items overwrites values
        /// from the returned dictionary; keys that are absent leave the matching item unchanged.
        /// </summary>
        private void storeOneControl(Control control, LayoutConfigurationItem info)
        {
            _layout.UserItemDefinitions[info].Value = ((IGetSetValue)control).ControlValue;
            var multiValueControl = control as NorvoFen.RuntimeGui.MiscControls.IGetSetValueArray;
            if (multiValueControl != null)
            {
                LayoutConfigurationItem[] items = info.GetOtherLogicalGroupItems();
                if ((items != null) && (items.Length > 0))
                {
                    var values = new StringObjectDictionary();
                    multiValueControl.GetValues(values);
                    if (values.ContainsKey("0"))
                    {
                        _layout.UserItemDefinitions[info].Value = values["0"];
                    }
                    int i = 1;
                    foreach (LayoutConfigurationItem item in items)
                    {
                        if (values.ContainsKey(i.ToString(CultureInfo.InvariantCulture)))
                        {
                            _layout.UserItemDefinitions[item].Value = values[i.ToString(CultureInfo.InvariantCulture)];
                        }
                        ++i;
                    }
                }
            }
        }


        #endregion

        #region ILayoutEditor implementation

        void ILayoutEditor.NotifyLoaded()
        {
        }

        /// <summary>
        /// Stores pending edits immediately instead of waiting for the timer.
        /// </summary>
        void ILayoutEditor.NotifyClosing(bool wantStore)
        {
            if (wantStore)
            {
                storeAllControls();
            }
        }

        void ILayoutEditor.NotifyBeforeSwitchAwayFrom(bool wantStore)
        {
            if (wantStore)
            {
                storeAllControls();
            }
        }

        void ILayoutEditor.NotifyAfterSwitchTo()
        {
            // Reloads values that may have changed in another editor.
            fillAllControls();
        }

        #endregion

        private IList<LayoutConfigurationItem> _items;

        private void notifyBackgroundGenerationTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so one burst of edits leads to a single store.
            notifyBackgroundGenerationTimer.Stop();
            storeAllControls();
        }

        IColorScheme ISimpleEditControlOwner.GetUsedColors()
        {
            return _colorScheme;
        }

        /// <summary>
        /// Adds the color only if absent; when maxColors are held the oldest (index 0) is dropped
        /// first.
        /// </summary>
        void ISimpleEditControlOwner.AddColorToUsedColors(Color color, int maxColors)
        {
            bool alreadyIn = false;
            foreach (Color usedColor in _colorScheme.UsedColors)
            {
                if (usedColor == color)
                {
                    alreadyIn = true;
                    break;
                }
            }
            if (!alreadyIn)
            {
                if (_colorScheme.UsedColors.Count >= maxColors)
                {
                    _colorScheme.UsedColors.RemoveAt(0);
                }
                _colorScheme.UsedColors.Add(color);
            }
        }

        LayoutConfiguration ISimpleEditControlOwner.LayoutConfiguration
        {
            // Valid only after Initialize has stored a layout.
            get { return _layout.Configuration; }
        }
    }
}
