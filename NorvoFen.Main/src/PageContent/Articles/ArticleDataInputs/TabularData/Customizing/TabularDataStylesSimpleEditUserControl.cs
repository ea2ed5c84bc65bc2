/*
 * Edits the header visibility and six CSS colours (text and background for the header row, even
 * rows and odd rows) of one tabular-data field kept in a StringObjectDictionary. SetInformation
 * reads the record through TabularDataController.GetTabularData and fills the pickers and
 * checkbox. GetInformationShared writes back only the colours, and GetInformationUnique writes
 * back only the header flag; each reads the stored record again, changes its own part and stores
 * it with PutTabularData. The colour pickers report edits through notifyChanged and ChangedByUser,
 * and the _ignore flag, shared by SetInformation and notifyChanged, keeps programmatic loads and
 * listener callbacks from being reported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing
{
    /// <summary>
    /// Works on one field at a time. The fieldName passed to each public method selects which
    /// record in values is read and written.
    /// </summary>
    public class TabularDataStylesSimpleEditUserControl : DevExpressXtraUserControlBase
    {
        #region Felder
        private WebArticle _article;
        private string _fieldName;

        /// <summary>
        /// Plain bool, not a counter, so nested suppression is not tracked. Whichever caller sets
        /// it to false ends the suppression for all of them.
        /// </summary>
        private bool _ignore;
        #endregion

        #region ChangedByUser
        /// <summary>
        /// Raised only through notifyChanged, with this control as sender and EventArgs.Empty as
        /// arguments. It says that something changed, not which picker or what value.
        /// </summary>
        public event EventHandler ChangedByUser;
        private void notifyChanged()
        {
            // While SetInformation is loading values, or while listeners are being notified,
            // picker changes are not reported as user changes.
            if (_ignore)
                return;

            // With no subscribers the flag is left as it was and nothing else happens.
            if (ChangedByUser != null)
            {
                // The flag is raised around the call so that a listener which writes values back
                // into this panel does not raise ChangedByUser again from inside the handler.
                _ignore = true;
                ChangedByUser(this, EventArgs.Empty);
                _ignore = false;
            }
        }
        #endregion

        #region SetInformation
        /// <summary>
        /// Loads the pickers from the record stored under fieldName. Each colour picker receives
        /// one CSS property read out of the attribute string for its row group. The header checkbox
        /// is loaded only when excludeHeadCheck is false.
        /// </summary>
        public void SetInformation(StringObjectDictionary values, string fieldName, WebArticle article, bool excludeHeadCheck)
        {
            // Every picker assignment below fires EditControlValueChanged. The flag keeps those
            // loads from being reported to listeners as user edits.
            _ignore = true;
            _article = article;
            _fieldName = fieldName;

            // A fresh record is read on each call, so values stays the single store. The pickers
            // only show copies of its properties.
            var td = TabularDataController.GetTabularData(values, fieldName);
            // When excludeHeadCheck is true, the checkbox keeps whatever state it already had, so
            // it may not match td.ShowTableHead.
            if (!excludeHeadCheck)
            {
                showTableHeadCheckBox.Checked = td.ShowTableHead;
            }

            // The header, even-row and odd-row attribute strings each hold a "color" and a
            // "background-color" entry. GetCssProp takes one of them out, so two pickers share one
            // attribute string.
            fgColorHeadControl.ControlValue = CssHelper.GetCssProp(td.HtmlAttributesHeadRow,
                                                                   "color");
            bgColorHeadControl.ControlValue = CssHelper.GetCssProp(td.HtmlAttributesHeadRow,
                                                                   "background-color");
            fgColorEvenRowsControl.ControlValue = CssHelper.GetCssProp(td.HtmlAttributesEvenRows,
                                                                       "color");
            bgColorEvenRowsControl.ControlValue = CssHelper.GetCssProp(td.HtmlAttributesEvenRows,
                                                                       "background-color");
            fgColorOddRowsControl.ControlValue = CssHelper.GetCssProp(td.HtmlAttributesOddRows,
                                                                      "color");
            bgColorOddRowsControl.ControlValue = CssHelper.GetCssProp(td.HtmlAttributesOddRows,
                                                                      "background-color");
            // If any step above throws, the flag stays set and the panel stops reporting changes
            // until it is loaded again.
            _ignore = false;
        }
        #endregion

        #region GetInformationShared
        /// <summary>
        /// Writes only the six colour properties back into the stored attributes. ShowTableHead is
        /// written separately by GetInformationUnique, so a caller can apply the colours to several
        /// tables while keeping each table's header setting.
        /// </summary>
        public void GetInformationShared(StringObjectDictionary values, string fieldName)
        {
            // Only the "color" and "background-color" entries of the three attribute strings are
            // passed to CssHelper here. Header visibility on the record is not assigned by this
            // method.
            var td = TabularDataController.GetTabularData(values, fieldName);

            // Empty or "transparent" colours are turned into null, so checkSetCssProp removes the
            // property instead of writing it. Clearing a picker therefore deletes the stored style
            // rather than saving an empty value.
            td.HtmlAttributesHeadRow = checkSetCssProp(td.HtmlAttributesHeadRow,
                                                       "color",
                                                       convert(((string) fgColorHeadControl.ControlValue)));

            // Each assignment feeds its result back into the same property. The background-color
            // call therefore works on the head-row string already updated with the colour from the
            // call above. The same pairing follows for even and odd rows.
            td.HtmlAttributesHeadRow = checkSetCssProp(td.HtmlAttributesHeadRow,
                                                       "background-color",
                                                       convert(((string) bgColorHeadControl.ControlValue)));

            td.HtmlAttributesEvenRows = checkSetCssProp(td.HtmlAttributesEvenRows,
                                                        "color",
                                                        convert(((string) fgColorEvenRowsControl.ControlValue)));

            td.HtmlAttributesEvenRows = checkSetCssProp(td.HtmlAttributesEvenRows,
                                                        "background-color",
                                                        convert(((string) bgColorEvenRowsControl.ControlValue)));

            td.HtmlAttributesOddRows = checkSetCssProp(td.HtmlAttributesOddRows,
                                                       "color",
                                                       convert(((string) fgColorOddRowsControl.ControlValue)));

            td.HtmlAttributesOddRows = checkSetCssProp(td.HtmlAttributesOddRows,
                                                       "background-color",
                                                       convert(((string) bgColorOddRowsControl.ControlValue)));
            // Stores the changed record under the same fieldName it was read from.
            TabularDataController.PutTabularData(values, fieldName, td);
        }
        #endregion

        #region checkSetCssProp
        /// <summary>
        /// An empty value, or "transparent" in any letter case, removes styleName from
        /// htmlAttributes. Any other value is set as given. For example, "color" with "#ff0000"
        /// stores that colour, while "color" with "Transparent" drops the property.
        /// </summary>
        private static string checkSetCssProp(string htmlAttributes, string styleName, string color)
        {
            // EqualsNoCase is reached only when color is non-empty, because || stops after the
            // first true test. A null color therefore never reaches it.
            if (string.IsNullOrEmpty(color) ||
                color.EqualsNoCase("transparent"))
            {
                return CssHelper.RemoveCssProp(htmlAttributes, styleName);
            }
            else
            {
                return CssHelper.SetCssProp(htmlAttributes, styleName, color);
            }
        }
        #endregion

        #region GetInformationUnique
        /// <summary>
        /// Stores only the header visibility and leaves the colour attributes as they are.
        /// </summary>
        public void GetInformationUnique(StringObjectDictionary values, string fieldName)
        {
            // Same read, change and put cycle as GetInformationShared, but limited to one
            // property. The two methods can be called in either order without overwriting each
            // other's part.
            var td = TabularDataController.GetTabularData(values, fieldName);
            td.ShowTableHead = showTableHeadCheckBox.Checked;
            TabularDataController.PutTabularData(values, fieldName, td);
        }
        #endregion

        #region convert
        /// <summary>
        /// Maps an empty or "transparent" picker value to null. checkSetCssProp repeats this test,
        /// so either one alone is enough to remove the property.
        /// </summary>
        private static string convert(string value)
        {
            // Worked cases: "#00ff00" is returned unchanged, "" and null both give null, and
            // "TRANSPARENT" gives null because the comparison ignores letter case.
            return string.IsNullOrEmpty(value) || value.EqualsNoCase("transparent")
                       ? null
                       : value;
        }
        #endregion

        #region Ctor
        public TabularDataStylesSimpleEditUserControl()
        {
            // Creates the pickers and wires their change events, so it must run before the
            // NullColor and button setup below touches them.
            InitializeComponent();

            // The designer host skips the runtime setup below, so in the designer the pickers keep
            // the NullColor of Color.Empty set by InitializeComponent.
            if (DesignModeHelper.IsDesignMode)
                return;

            // This replaces the designer's Color.Empty, so a cleared picker stands for
            // Transparent. GetInformationShared then stores Transparent as a removed property.
            fgColorHeadControl.NullColor = Color.Transparent;
            bgColorHeadControl.NullColor = Color.Transparent;
            fgColorEvenRowsControl.NullColor = Color.Transparent;
            bgColorEvenRowsControl.NullColor = Color.Transparent;
            fgColorOddRowsControl.NullColor = Color.Transparent;
            bgColorOddRowsControl.NullColor = Color.Transparent;

            // Adds a quick choice for Transparent to each picker. Choosing it removes the stored
            // style, just as clearing the picker does.
            bgColorOddRowsControl.SetAdditionalButtonText("Transparent", Color.Transparent);
            fgColorOddRowsControl.SetAdditionalButtonText("Transparent", Color.Transparent);
            fgColorEvenRowsControl.SetAdditionalButtonText("Transparent", Color.Transparent);
            bgColorEvenRowsControl.SetAdditionalButtonText("Transparent", Color.Transparent);
            fgColorHeadControl.SetAdditionalButtonText("Transparent", Color.Transparent);
            bgColorHeadControl.SetAdditionalButtonText("Transparent", Color.Transparent);
        }
        #endregion

        #region bgColorOddRowsControl_EditControlValueChanged /
        /// <summary>
        /// Like the other five picker handlers, this one only forwards to notifyChanged. All six
        /// pickers therefore pass through the same _ignore check and raise the same ChangedByUser
        /// event.
        /// </summary>
        private void bgColorOddRowsControl_EditControlValueChanged(object sender, EditControlValueChangedEventArgs e)
        {
            notifyChanged();
        }
        #endregion

        #region fgColorOddRowsControl_EditControlValueChanged /
        /// <summary>
        /// Wired to the odd-row text colour picker in InitializeComponent.
        /// </summary>
        private void fgColorOddRowsControl_EditControlValueChanged(object sender, EditControlValueChangedEventArgs e)
        {
            notifyChanged();
        }
        #endregion

        #region bgColorTableControl_EditControlValueChanged /
        /// <summary>
        /// This handler is wired to the even-row background picker, despite its name.
        /// </summary>
        private void bgColorTableControl_EditControlValueChanged(object sender, EditControlValueChangedEventArgs e)
        {
            notifyChanged();
        }
        #endregion

        #region fgColorTableControl_EditControlValueChanged /
        /// <summary>
        /// This handler is wired to the even-row text colour picker, despite its name.
        /// </summary>
        private void fgColorTableControl_EditControlValueChanged(object sender, EditControlValueChangedEventArgs e)
        {
            notifyChanged();
        }
        #endregion

        #region ggColorHeadControl_EditControlValueChanged /
        /// <summary>
        /// This handler is wired to the header background picker.
        /// </summary>
        private void ggColorHeadControl_EditControlValueChanged(object sender, EditControlValueChangedEventArgs e)
        {
            notifyChanged();
        }
        #endregion

        #region fgColorHeadControl_EditControlValueChanged /
        /// <summary>
        /// Wired to the header text colour picker in InitializeComponent.
        /// </summary>
        private void fgColorHeadControl_EditControlValueChanged(object sender, EditControlValueChangedEventArgs e)
        {
            notifyChanged();
        }
        #endregion

        #region showTableHeadCheckBox_CheckedChanged /
        /// <summary>
        /// Toggling the checkbox does not call notifyChanged, so listeners are not told about
        /// header visibility changes.
        /// </summary>
        private void showTableHeadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Dispose
        /// <summary>
        /// components is the designer container and stays null when the designer adds no components
        /// to it, so the check avoids calling Dispose on null. Child controls added through
        /// Controls are disposed by the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            myLabelControl5 = new MyLabelControl();
            myLabelControl1 = new MyLabelControl();
            myLabelControl2 = new MyLabelControl();
            myLabelControl3 = new MyLabelControl();
            myLabelControl4 = new MyLabelControl();
            bgColorOddRowsControl = new NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl();
            fgColorOddRowsControl = new NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl();
            fgColorEvenRowsControl = new NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl();
            bgColorEvenRowsControl = new NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl();
            fgColorHeadControl = new NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl();
            bgColorHeadControl = new NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl();
            showTableHeadCheckBox = new MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)showTableHeadCheckBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // myLabelControl5
            // 
            myLabelControl5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl5.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl5.IsGrayed = false;
            myLabelControl5.Location = new Point(0, 29);
            myLabelControl5.Name = "myLabelControl5";
            myLabelControl5.Size = new Size(80, 19);
            myLabelControl5.TabIndex = 2;
            myLabelControl5.Text = "Tabellenkopf:";
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(114, 0);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(56, 19);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Textfarbe";
            // 
            // myLabelControl2
            // 
            myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl2.IsGrayed = false;
            myLabelControl2.Location = new Point(225, 0);
            myLabelControl2.Name = "myLabelControl2";
            myLabelControl2.Size = new Size(106, 19);
            myLabelControl2.TabIndex = 1;
            myLabelControl2.Text = "Hintergrundfarbe";
            // 
            // myLabelControl3
            // 
            myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl3.IsGrayed = false;
            myLabelControl3.Location = new Point(0, 106);
            myLabelControl3.Name = "myLabelControl3";
            myLabelControl3.Size = new Size(87, 19);
            myLabelControl3.TabIndex = 9;
            myLabelControl3.Text = "Gerade Zeilen:";
            // 
            // myLabelControl4
            // 
            myLabelControl4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl4.IsGrayed = false;
            myLabelControl4.Location = new Point(0, 68);
            myLabelControl4.Name = "myLabelControl4";
            myLabelControl4.Size = new Size(103, 19);
            myLabelControl4.TabIndex = 6;
            myLabelControl4.Text = "Ungerade Zeilen:";
            // 
            // bgColorOddRowsControl
            // 
            bgColorOddRowsControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            bgColorOddRowsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            bgColorOddRowsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            bgColorOddRowsControl.Appearance.Options.UseBackColor = true;
            bgColorOddRowsControl.Appearance.Options.UseFont = true;
            bgColorOddRowsControl.Appearance.Options.UseForeColor = true;
            bgColorOddRowsControl.Location = new Point(225, 63);
            bgColorOddRowsControl.Name = "bgColorOddRowsControl";
            bgColorOddRowsControl.NullColor = Color.Empty;
            bgColorOddRowsControl.Size = new Size(484, 480);
            bgColorOddRowsControl.TabIndex = 8;
            bgColorOddRowsControl.EditControlValueChanged += bgColorOddRowsControl_EditControlValueChanged;
            // 
            // fgColorOddRowsControl
            // 
            fgColorOddRowsControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            fgColorOddRowsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            fgColorOddRowsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            fgColorOddRowsControl.Appearance.Options.UseBackColor = true;
            fgColorOddRowsControl.Appearance.Options.UseFont = true;
            fgColorOddRowsControl.Appearance.Options.UseForeColor = true;
            fgColorOddRowsControl.Location = new Point(114, 63);
            fgColorOddRowsControl.Name = "fgColorOddRowsControl";
            fgColorOddRowsControl.NullColor = Color.Empty;
            fgColorOddRowsControl.Size = new Size(484, 480);
            fgColorOddRowsControl.TabIndex = 7;
            fgColorOddRowsControl.EditControlValueChanged += fgColorOddRowsControl_EditControlValueChanged;
            // 
            // fgColorEvenRowsControl
            // 
            fgColorEvenRowsControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            fgColorEvenRowsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            fgColorEvenRowsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            fgColorEvenRowsControl.Appearance.Options.UseBackColor = true;
            fgColorEvenRowsControl.Appearance.Options.UseFont = true;
            fgColorEvenRowsControl.Appearance.Options.UseForeColor = true;
            fgColorEvenRowsControl.Location = new Point(114, 101);
            fgColorEvenRowsControl.Name = "fgColorEvenRowsControl";
            fgColorEvenRowsControl.NullColor = Color.Empty;
            fgColorEvenRowsControl.Size = new Size(484, 480);
            fgColorEvenRowsControl.TabIndex = 10;
            fgColorEvenRowsControl.EditControlValueChanged += fgColorTableControl_EditControlValueChanged;
            // 
            // bgColorEvenRowsControl
            // 
            bgColorEvenRowsControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            bgColorEvenRowsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            bgColorEvenRowsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            bgColorEvenRowsControl.Appearance.Options.UseBackColor = true;
            bgColorEvenRowsControl.Appearance.Options.UseFont = true;
            bgColorEvenRowsControl.Appearance.Options.UseForeColor = true;
            bgColorEvenRowsControl.Location = new Point(225, 101);
            bgColorEvenRowsControl.Name = "bgColorEvenRowsControl";
            bgColorEvenRowsControl.NullColor = Color.Empty;
            bgColorEvenRowsControl.Size = new Size(484, 480);
            bgColorEvenRowsControl.TabIndex = 11;
            bgColorEvenRowsControl.EditControlValueChanged += bgColorTableControl_EditControlValueChanged;
            // 
            // fgColorHeadControl
            // 
            fgColorHeadControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            fgColorHeadControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            fgColorHeadControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            fgColorHeadControl.Appearance.Options.UseBackColor = true;
            fgColorHeadControl.Appearance.Options.UseFont = true;
            fgColorHeadControl.Appearance.Options.UseForeColor = true;
            fgColorHeadControl.Location = new Point(114, 25);
            fgColorHeadControl.Name = "fgColorHeadControl";
            fgColorHeadControl.NullColor = Color.Empty;
            fgColorHeadControl.Size = new Size(484, 480);
            fgColorHeadControl.TabIndex = 3;
            fgColorHeadControl.EditControlValueChanged += fgColorHeadControl_EditControlValueChanged;
            // 
            // bgColorHeadControl
            // 
            bgColorHeadControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            bgColorHeadControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            bgColorHeadControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            bgColorHeadControl.Appearance.Options.UseBackColor = true;
            bgColorHeadControl.Appearance.Options.UseFont = true;
            bgColorHeadControl.Appearance.Options.UseForeColor = true;
            bgColorHeadControl.Location = new Point(225, 25);
            bgColorHeadControl.Name = "bgColorHeadControl";
            bgColorHeadControl.NullColor = Color.Empty;
            bgColorHeadControl.Size = new Size(484, 480);
            bgColorHeadControl.TabIndex = 4;
            bgColorHeadControl.EditControlValueChanged += ggColorHeadControl_EditControlValueChanged;
            // 
            // showTableHeadCheckBox
            // 
            showTableHeadCheckBox.Location = new Point(340, 31);
            showTableHeadCheckBox.Name = "showTableHeadCheckBox";
            showTableHeadCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            showTableHeadCheckBox.Properties.Appearance.Options.UseFont = true;
            showTableHeadCheckBox.Properties.AutoWidth = true;
            showTableHeadCheckBox.Properties.Caption = "Sichtbar";
            showTableHeadCheckBox.Size = new Size(72, 19);
            showTableHeadCheckBox.TabIndex = 5;
            showTableHeadCheckBox.ToolTip = "Ob Tabellenkopf angezeigt werden soll oder nicht";
            showTableHeadCheckBox.CheckedChanged += showTableHeadCheckBox_CheckedChanged;
            // 
            // Appearance
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(bgColorEvenRowsControl);
            Controls.Add(fgColorEvenRowsControl);
            Controls.Add(showTableHeadCheckBox);
            Controls.Add(bgColorOddRowsControl);
            Controls.Add(myLabelControl2);
            Controls.Add(myLabelControl1);
            Controls.Add(myLabelControl4);
            Controls.Add(myLabelControl3);
            Controls.Add(myLabelControl5);
            Controls.Add(fgColorOddRowsControl);
            Controls.Add(bgColorHeadControl);
            Controls.Add(fgColorHeadControl);
            Name = "TabularDataStylesSimpleEditUserControl";
            Size = new Size(440, 142);
            ((System.ComponentModel.ISupportInitialize)showTableHeadCheckBox.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        /// <summary>
        /// Static captions created, positioned and given their German texts in InitializeComponent.
        /// No other code in the class reads them.
        /// </summary>
        private MyLabelControl myLabelControl5;
        private MyLabelControl myLabelControl1;
        private MyLabelControl myLabelControl2;
        private MyLabelControl myLabelControl3;
        private MyLabelControl myLabelControl4;
        /// <summary>
        /// Each picker is filled by SetInformation, read as a string through ControlValue in
        /// GetInformationShared, and routed by EditControlValueChanged to its own handler.
        /// </summary>
        private NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl bgColorOddRowsControl;
        private NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl fgColorOddRowsControl;
        private NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl fgColorEvenRowsControl;
        private NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl bgColorEvenRowsControl;
        private NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl fgColorHeadControl;
        private NorvoFen.Main.ColorSelection.ColorSelectWithPopupUserControl bgColorHeadControl;
        /// <summary>
        /// Written by SetInformation unless excludeHeadCheck is true, and read only by
        /// GetInformationUnique.
        /// </summary>
        private MyCheckEdit showTableHeadCheckBox;
    }
}
