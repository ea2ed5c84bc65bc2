/*
 * Builds a simple settings form for a layout: one label and one typed edit control per root
 * configuration item marked visible to the simple editor. Values flow from the layout's user item
 * definitions into the controls, and modified controls are written back, after which formulas are
 * recalculated and a change notification is raised. Initialize must run first, since it sets the
 * layout, item list and owning form that every later call reads. Value edits restart a 500 ms
 * timer, so a burst of changes is stored once after the last one. A shared recently used colour
 * list is handed to the child controls through the owner interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TellaRa.ColorSchemes;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning.CustomUserControl;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple
{
    public class SimpleEditor : DevExpressXtraUserControlBase, ILayoutEditor, ISimpleEditControlOwner
    {
        /// <summary>
        /// Lets edit controls share a list of colours already picked; Colors returns a copy of the
        /// list as an array, so callers cannot change the stored list through it.
        /// </summary>
        internal class ColorScheme : IColorScheme
        {
            private readonly List<Color> _usedColors = new List<Color>();

            public List<Color> UsedColors
            {
                get { return _usedColors; }
            }


            #region Implementation of IColorScheme

            public Color[] Colors
            {
                get { return UsedColors.ToArray(); }
            }

            public string Name
            {
                get { return string.Empty; }
            }

            #endregion
        }

        /// <summary>
        /// Replaced on each Initialize, so used colours do not carry over from a previous layout.
        /// </summary>
        private ColorScheme _colorScheme = new ColorScheme();
        /// <summary>
        /// Inner margin for rows; Horizontal is 18, used when sizing the edit controls.
        /// </summary>
        private Padding _contentPanelControlPadding = new Padding(9, 9, 9, 9);
        private IList<LayoutConfigurationItem> _items;
        private Layout _layout;
        /// <summary>
        /// Cached row height; 0 means not yet measured.
        /// </summary>
        private int _oneLineHeight;
        private LayoutDesignerMainForm _owningForm;
        private bool _wasInitialized;
        /// <summary>
        /// Cached label column width; 0 means it is recomputed from the current items, which is why
        /// removeAllControls resets it.
        /// </summary>
        private int _xStart;

        public SimpleEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Measures a throwaway text edit with a clone of this control's font and adds 2 pixels;
        /// the result is cached after the first positive value.
        /// </summary>
        private int oneLineHeight
        {
            get
            {
                if (_oneLineHeight <= 0)
                {
                    var sampleEditControl =
                        new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit()
                            {
                                AutoSize = true,
                                Font = (Font) Font.Clone()
                            };
                    _oneLineHeight = sampleEditControl.Height + 2;
                }
                return _oneLineHeight;
            }
        }

        /// <summary>
        /// Extra gap added below items flagged DistanceAfter; for a 22 pixel line this is 2 × 5 =
        /// 10.
        /// </summary>
        private int distanceHeightLarge
        {
            get { return distanceHeight*2; }
        }

        private int distanceHeight
        {
            // Integer quarter of the line height, for example 22 / 4 = 5.
            get { return oneLineHeight/4; }
        }

        private int distanceWidth
        {
            get { return oneLineHeight/4; }
        }

        public int InitialHeight { get; private set; }

        private int xStart
        {
            // Widest "Name:" label text plus a small gap, so every edit control starts in the same
            // column.
            get
            {
                if (_xStart <= 0)
                {
                    foreach (LayoutConfigurationItem item in _items)
                    {
                        string name = item.Name;
                        int width =
                            TextRenderer.MeasureText(name + ":", Font).Width +
                            distanceWidth;
                        _xStart = Math.Max(_xStart, width);
                    }
                }
                return _xStart;
            }
        }


        bool ILayoutEditor.IsModified
        {
            get
            {
                // OfType skips the labels, so only edit controls are asked.
                foreach (ISimpleEditControl editControl in
                    contentPanelControl.Controls.OfType<ISimpleEditControl>())
                {
                    if (editControl.IsModified)
                        return true;
                }
                return false;
            }
        }


        void ILayoutEditor.MarkAsUnmodified()
        {
            foreach (ISimpleEditControl editControl in
                contentPanelControl.Controls.OfType<ISimpleEditControl>())
            {
                editControl.MarkAsUnmodified();
            }
        }


        void ILayoutEditor.ApplyFilter(string filter, bool immediately)
        {
            // Not supported at all
        }

        void ILayoutEditor.SelectCategory(string category, bool immediately)
        {
            // Not supported at all
        }


        /// <summary>
        /// Control filling is handed to FormHelper.AsyncInvoke, while formula calculation is called
        /// directly.
        /// </summary>
        void ILayoutEditor.Refresh()
        {
            FormHelper.AsyncInvoke(this, fillAllControls);
            _layout.CalculateFormulas();
        }

        void ILayoutEditor.Initialize(Layout layout, LayoutDesignerMainForm owningForm)
        {
            // Repeat calls are ignored until NotifyLayoutChanged clears the flag.
            if (_wasInitialized == false)
            {
                _wasInitialized = true;
                _colorScheme = new ColorScheme();
                _layout = layout;
                _owningForm = owningForm;

                InitialHeight = Height;

                // Only root items visible to the simple editor get rows.
                _items = _layout.Configuration.GetAllRootItems(
                    LayoutElementVisibility.SimpleEditorVisible,
                    true);
                // With no items, the panel is emptied instead of keeping rows from an earlier
                // layout.
                if (_items != null && _items.Count > 0)
                    FormHelper.AsyncInvoke(this, delegate
                        {
                            // Rows must exist before filling, because fillAllControls finds items
                            // through each control's Tag.
                            createAllControls();
                            fillAllControls();
                        });
                else
                    FormHelper.AsyncInvoke(this, removeAllControls);
            }
        }

        void ILayoutEditor.NotifyLayoutChanged(Layout layout)
        {
            // Clearing the flag forces a full rebuild with the new layout while keeping the
            // current owning form.
            _wasInitialized = false;
            ((ILayoutEditor) this).Initialize(layout, _owningForm);
        }

        void ILayoutEditor.NotifyLoaded()
        {
        }

        void ILayoutEditor.NotifyClosing(bool wantStore)
        {
            if (wantStore)
                storeAllControls();
        }

        void ILayoutEditor.NotifyBeforeSwitchAwayFrom(bool wantStore)
        {
            if (wantStore)
                storeAllControls();
        }

        void ILayoutEditor.NotifyAfterSwitchTo()
        {
            // Reloads values, since another editor may have changed the layout while this one was
            // hidden.
            fillAllControls();
        }


        IColorScheme ISimpleEditControlOwner.GetUsedColors()
        {
            return _colorScheme;
        }

        void ISimpleEditControlOwner.AddColorToUsedColors(Color color, int maxColors)
        {
            // Keeps a bounded list: a new colour is appended and the oldest is dropped once the
            // limit is reached; for example, with maxColors 3, [A,B,C] plus D gives [B,C,D]. A
            // colour that is already present is not moved.
            bool alreadyExists = _colorScheme.UsedColors.Any(usedColor => usedColor == color);
            if (alreadyExists == false)
            {
                // The Count > 0 check means a maxColors of 0 on an empty list still adds the
                // colour.
                if (_colorScheme.UsedColors.Count >= maxColors && _colorScheme.UsedColors.Count > 0)
                    _colorScheme.UsedColors.RemoveAt(0);
                _colorScheme.UsedColors.Add(color);
            }
        }

        LayoutConfiguration ISimpleEditControlOwner.LayoutConfiguration
        {
            get { return _layout.Configuration; }
        }

        private void createAllControls()
        {
            removeAllControls();

            // Each row's height plus distanceHeight advances offsetY, so rows stack top to bottom.
            int offsetY = _contentPanelControlPadding.Top;
            int index = 0;
            foreach (LayoutConfigurationItem info in _items)
            {
                int height = createOneControl(offsetY, info, index);
                offsetY += height + distanceHeight;
                index++;
            }
        }

        private void removeAllControls()
        {
            // Copied to an array first because disposing a control can remove it from the
            // collection being enumerated.
            foreach (Control control in contentPanelControl.Controls.Cast<Control>().ToArray())
            {
                control.Dispose();
            }
            contentPanelControl.Controls.Clear();
            // Forces xStart to be measured again for the next item set.
            _xStart = 0;
        }


        private int createOneControl(int offsetY, LayoutConfigurationItem item, int index)
        {
            var label = new DevExpress.XtraEditors.LabelControl();
            label.Text = string.Format("{0}:", item.Name ?? string.Empty);
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Font = Font;
            label.Left = _contentPanelControlPadding.Left;
            // Centres the label vertically within one line; for a 22 pixel line and a 16 pixel
            // label, the label sits 3 pixels below offsetY.
            label.Top = offsetY + (oneLineHeight - label.Height)/2;
            // Steps of 5 keep rows in order: row 2 gets label 10 and control 11.
            label.TabIndex = index*5;
            contentPanelControl.Controls.Add(label);
            var control = createEditControl(item, label);
            var editControl = (ISimpleEditControl) control;
            control.Top = offsetY;
            control.Left = xStart + _contentPanelControlPadding.Left;
            // The control fills the rest of the row; with a 296 pixel panel and xStart 80, Left is
            // 89 and Width is 296 − 80 − 18 = 198, ending 9 pixels from the edge.
            control.Width = contentPanelControl.Width - xStart - _contentPanelControlPadding.Horizontal;
            control.TabIndex = index*5 + 1;
            // The Tag is how fill and store later tell edit controls from labels and find their
            // item.
            control.Tag = item;
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editControl.SetItem(item);
            editControl.SetOwner(this);
            // Each change restarts the 500 ms countdown, so storing happens only after edits
            // pause.
            editControl.EditControlValueChanged += (param0, param1) =>
                {
                    // Switch to background layout generation (and keep UI really responsive)
                    notifyBackgroundGenerationTimer.Stop();
                    notifyBackgroundGenerationTimer.Start();
                };
            contentPanelControl.Controls.Add(control);
            // The returned height includes the large gap for DistanceAfter items, and the caller
            // adds distanceHeight on top of it.
            return control.Height + (item.DistanceAfter ? distanceHeightLarge : 0);
        }

        private Control createEditControl(LayoutConfigurationItem item, DevExpress.XtraEditors.LabelControl label)
        {
            Control control;
            {
                // Compared in lower case so the type name matches regardless of casing.
                string lower = item.EditorTypeName.ToLowerInvariant();
                switch (lower)
                {
                    case "ralvenor.colorselection":
                        control = new SimpleColorEditControl();
                        break;
                    case "ralvenor.fontfamilyselection":
                    case "ralvenor.fontsizeselection":
                        control = new SimpleFontEditControl();
                        break;
                    case "ralvenor.logoselection":
                        control = new SimpleLogoImageEditControl();
                        break;
                    case "ralvenor.imageselection":
                        control = new SimpleImageSelectionEditControl();
                        break;
                    default:
                        // Unknown editor types still get a row, a placeholder control with its
                        // label shown in red.
                        control = new SimpleNotSupportedControl();
                        label.ForeColor = Color.Red;
                        break;
                }
            }
            return control;
        }

        private void fillAllControls()
        {
            foreach (Control control in contentPanelControl.Controls)
            {
                var item = control.Tag as LayoutConfigurationItem
                           ;
                // Labels have no Tag and are skipped.
                if (item != null)
                    fillOneControl(control, item);
            }
        }

        private void storeAllControls()
        {
            bool didChange = false;
            foreach (Control control in contentPanelControl.Controls)
            {
                var item = control.Tag as LayoutConfigurationItem;
                if (item != null)
                {
                    // Unmodified controls are left alone, so unchanged values are not rewritten.
                    if (((IModifyAware) control).IsModified == false)
                        continue;
                    storeOneControl(control, item);
                    didChange = true;
                }
            }

            // Formulas and the change notification run only when at least one value was written.
            if (didChange)
            {
                _layout.CalculateFormulas();
                _layout.UserItemDefinitions.NotifyValueChanged();
            }
        }

        private void fillOneControl(Control control, LayoutConfigurationItem info)
        {
            ((IGetSetValue) control).ControlValue = _layout.UserItemDefinitions[info].Value;
            var gsva = control as IGetSetValueArray;
            if (gsva != null)
            {
                // Key "0" holds this item's value, and keys "1".."n" hold the other items in its
                // logical group, in the order GetOtherLogicalGroupItems returns them.
                StringObjectDictionary values = new StringObjectDictionary {{"0", _layout.UserItemDefinitions[info].Value}};
                LayoutConfigurationItem[] logicalGroup = info.GetOtherLogicalGroupItems();
                if (logicalGroup != null && logicalGroup.Length > 0)
                {
                    int index = 1;
                    foreach (LayoutConfigurationItem logicalGroupItem in logicalGroup)
                    {
                        values.Add(
                            index.ToString(CultureInfo.InvariantCulture),
                            _layout.UserItemDefinitions[logicalGroupItem].Value);
                        index++;
                    }
                }
                gsva.SetValues(values);
            }
            ((IModifyAware) control).IsModified = false;
        }

        private void storeOneControl(Control control, LayoutConfigurationItem info)
        {
            _layout.UserItemDefinitions[info].Value = ((IGetSetValue) control).ControlValue;
            var gsva = control as IGetSetValueArray;
            if (gsva != null)
            {
                LayoutConfigurationItem[] logicalGroup = info.GetOtherLogicalGroupItems();
                if (logicalGroup != null && logicalGroup.Length > 0)
                {
                    StringObjectDictionary values = new StringObjectDictionary();
                    gsva.GetValues(values);
                    // A "0" entry overrides the single ControlValue written above.
                    if (values.ContainsKey("0"))
                    {
                        _layout.UserItemDefinitions[info].Value = values["0"];
                    }
                    int index = 1;
                    foreach (LayoutConfigurationItem logicalGroupItem in logicalGroup)
                    {
                        // A group item whose key is missing keeps its current value.
                        if (values.ContainsKey(index.ToString(CultureInfo.InvariantCulture)))
                        {
                            _layout.UserItemDefinitions[logicalGroupItem].Value =
                                values[index.ToString(CultureInfo.InvariantCulture)];
                        }
                        index++;
                    }
                }
            }
        }

        private void notifyBackgroundGenerationTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so one pause in editing triggers exactly one store.
            notifyBackgroundGenerationTimer.Stop();

            storeAllControls();
        }


        void ISimpleEditControlOwner.AddWebProjectActionToDoOnOK(Action<WebProject> action)
        {
            // Forwards to the owning form, so it needs Initialize to have set _owningForm.
            _owningForm.AddWebProjectActionToDoOnOK(action);
        }

        #region private variables

        private IContainer components;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel contentPanelControl;
        private System.Windows.Forms.Timer notifyBackgroundGenerationTimer;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contentPanelControl = new SolsaRel.Skinning.CustomPanel.MyThinBorderColoredPanel();
            notifyBackgroundGenerationTimer = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(contentPanelControl)).BeginInit();
            SuspendLayout();
            // 
            // contentPanelControl
            // 
            contentPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            contentPanelControl.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            contentPanelControl.Location = new System.Drawing.Point(0, 0);
            contentPanelControl.Name = "contentPanelControl";
            contentPanelControl.Size = new System.Drawing.Size(296, 450);
            contentPanelControl.TabIndex = 0;
            // 
            // notifyBackgroundGenerationTimer
            // 
            notifyBackgroundGenerationTimer.Interval = 500;
            notifyBackgroundGenerationTimer.Tick += notifyBackgroundGenerationTimer_Tick;
            // 
            // SimpleEditor
            // 
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(contentPanelControl);
            Name = "SimpleEditor";
            Size = new System.Drawing.Size(296, 450);
            ((System.ComponentModel.ISupportInitialize)(contentPanelControl)).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
