/*
 * Lets the user edit the text and background colors of a tabular data field's head row, even rows
 * and odd rows, and whether the table head is shown. SetInformation loads the field's model from
 * the values dictionary, reads the color and background-color CSS properties out of each row
 * group's HTML attribute string and fills six color pickers. GetInformationShared writes the six
 * colors back, and GetInformationUnique writes only the show-head flag; each fetches the model
 * from the values dictionary, changes its own part and puts it back. The shared _ignore flag keeps
 * ChangedByUser quiet while SetInformation loads values and while a ChangedByUser handler runs.
 */
using System;
using System.Windows.Forms;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Customizing.Css;
using NorvoFen.Main.ColorSelection;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;

namespace NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Customizing
{
    /// <summary>
    /// Represents a user control for simple edit of style values for tabular data.
    /// </summary>
    public class TabularDataStylesSimpleEditUserControl : SolsaRel.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// The article.
        /// </summary>
        private WebArticle _article;

        /// <summary>
        /// The field name.
        /// </summary>
        private string _fieldName;

        /// <summary>
        /// To avoid recursion during change of object fields by the user.
        /// </summary>
        private bool _ignore;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The labels form a grid: myLabelControl5, 4 and 3 name the head, odd and even rows (at y
        /// 29, 68 and 106), and myLabelControl1 and 2 head the text color and background color
        /// columns (at x 114 and 225).
        /// </summary>
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl5;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl2;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl3;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl4;
        /// <summary>
        /// The six pickers sit in that grid, one per row group and color kind; their values are
        /// read and written as CSS color strings through IGetSetValue.ControlValue.
        /// </summary>
        private ColorSelectWithPopupUserControl bgColorOddRowsControl;
        private ColorSelectWithPopupUserControl fgColorOddRowsControl;
        private ColorSelectWithPopupUserControl fgColorEvenRowsControl;
        private ColorSelectWithPopupUserControl bgColorEvenRowsControl;
        private ColorSelectWithPopupUserControl fgColorHeadControl;
        private ColorSelectWithPopupUserControl bgColorHeadControl;
        /// <summary>
        /// Its CheckedChanged handler is empty, so toggling it does not raise ChangedByUser.
        /// </summary>
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit showTableHeadCheckBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="TabularDataStylesSimpleEditUserControl"/> class.
        /// </summary>
        public TabularDataStylesSimpleEditUserControl()
        {
            // Runs first because the steps below overwrite the NullColor of Color.Empty that
            // InitializeComponent assigns to each picker.
            InitializeComponent();
            if (!DesignMode)
            {
                // From here on, a picker's null color is Color.Transparent instead of Color.Empty.
                fgColorHeadControl.NullColor = System.Drawing.Color.Transparent;
                bgColorHeadControl.NullColor = System.Drawing.Color.Transparent;
                fgColorEvenRowsControl.NullColor = System.Drawing.Color.Transparent;
                bgColorEvenRowsControl.NullColor = System.Drawing.Color.Transparent;
                fgColorOddRowsControl.NullColor = System.Drawing.Color.Transparent;
                bgColorOddRowsControl.NullColor = System.Drawing.Color.Transparent;

                // Adds a "Transparent" button to each picker that selects Color.Transparent; on
                // save, convert and checkSetCssProp treat "transparent" as no color and remove the
                // CSS property.
                bgColorOddRowsControl.SetAdditionalButtonText("Transparent", System.Drawing.Color.Transparent);
                fgColorOddRowsControl.SetAdditionalButtonText("Transparent", System.Drawing.Color.Transparent);
                fgColorEvenRowsControl.SetAdditionalButtonText("Transparent", System.Drawing.Color.Transparent);
                bgColorEvenRowsControl.SetAdditionalButtonText("Transparent", System.Drawing.Color.Transparent);
                fgColorHeadControl.SetAdditionalButtonText("Transparent", System.Drawing.Color.Transparent);
                bgColorHeadControl.SetAdditionalButtonText("Transparent", System.Drawing.Color.Transparent);
            }
        }

        /// <summary>
        /// Occurs when object value has changed by user interactions.
        /// </summary>
        public event EventHandler ChangedByUser;

        /// <summary>
        /// Notifies about an user change if there is not programmatic value changing at this moment.
        /// </summary>
        private void notifyChanged()
        {
            // Nothing is raised while _ignore is set, which covers loading in SetInformation and
            // re-entry from a handler that changes picker values; with no subscribers the call
            // does nothing.
            if (!_ignore && ChangedByUser != null)
            {
                // Setting the flag before raising means picker changes made inside a ChangedByUser
                // handler do not raise the event again.
                _ignore = true;
                ChangedByUser(this, System.EventArgs.Empty);
                _ignore = false;
            }
        }

        /// <summary>
        /// Sets current values of control.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="fieldName">The well known name of the tabular data field.</param>
        /// <param name="article">The article.</param>
        /// <param name="excludeHeadCheck">True if show table head check box should not be shown, false otherwise.</param>
        public void SetInformation(StringObjectDictionary values, string fieldName, WebArticle article, bool excludeHeadCheck)
        {
            // Set first so that filling the pickers below cannot raise ChangedByUser for values
            // that did not come from the user.
            _ignore = true;
            _article = article;
            _fieldName = fieldName;
            // The model for fieldName is read from values; its three HTML attribute strings supply
            // the colors loaded below.
            TabularDataModel model = TabularDataController.GetTabularData(values, fieldName);

            // When excludeHeadCheck is true the checkbox keeps whatever state it already had, and
            // GetInformationUnique still reads that state.
            if (!excludeHeadCheck)
            {
                showTableHeadCheckBox.Checked = model.ShowTableHead;
            }

            ((IGetSetValue)fgColorHeadControl).ControlValue = CssHelper.GetCssProp(model.HtmlAttributesHeadRow, "color");
            ((IGetSetValue)bgColorHeadControl).ControlValue = CssHelper.GetCssProp(model.HtmlAttributesHeadRow, "background-color");
            ((IGetSetValue)fgColorEvenRowsControl).ControlValue = CssHelper.GetCssProp(model.HtmlAttributesEvenRows, "color");
            ((IGetSetValue)bgColorEvenRowsControl).ControlValue = CssHelper.GetCssProp(model.HtmlAttributesEvenRows, "background-color");
            ((IGetSetValue)fgColorOddRowsControl).ControlValue = CssHelper.GetCssProp(model.HtmlAttributesOddRows, "color");
            ((IGetSetValue)bgColorOddRowsControl).ControlValue = CssHelper.GetCssProp(model.HtmlAttributesOddRows, "background-color");
            // Cleared only after all six pickers are filled, so from here on user edits notify
            // listeners again.
            _ignore = false;
        }

        /// <summary>
        /// Gets information entered by user but only information for all columns.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="fieldName">The well known name of the tabular data field.</param>
        public void GetInformationShared(StringObjectDictionary values, string fieldName)
        {
            // A fresh model is taken from values; only the six color properties are changed and
            // ShowTableHead stays as stored.
            TabularDataModel model = TabularDataController.GetTabularData(values, fieldName);

            // Each call starts from the string left by the previous one, so color and
            // background-color both end up in the same attribute string. Example: "#ff0000" passes
            // convert unchanged and SetCssProp writes color as #ff0000 into the head row
            // attributes, while "Transparent" becomes null and RemoveCssProp drops color.
            model.HtmlAttributesHeadRow = checkSetCssProp(model.HtmlAttributesHeadRow, "color", convert((string)((IGetSetValue)fgColorHeadControl).ControlValue));
            model.HtmlAttributesHeadRow = checkSetCssProp(model.HtmlAttributesHeadRow, "background-color", convert((string)((IGetSetValue)bgColorHeadControl).ControlValue));
            model.HtmlAttributesEvenRows = checkSetCssProp(model.HtmlAttributesEvenRows, "color", convert((string)((IGetSetValue)fgColorEvenRowsControl).ControlValue));
            model.HtmlAttributesEvenRows = checkSetCssProp(model.HtmlAttributesEvenRows, "background-color", convert((string)((IGetSetValue)bgColorEvenRowsControl).ControlValue));
            model.HtmlAttributesOddRows = checkSetCssProp(model.HtmlAttributesOddRows, "color", convert((string)((IGetSetValue)fgColorOddRowsControl).ControlValue));
            model.HtmlAttributesOddRows = checkSetCssProp(model.HtmlAttributesOddRows, "background-color", convert((string)((IGetSetValue)bgColorOddRowsControl).ControlValue));

            // The changed model is stored back under fieldName in the same dictionary it came
            // from.
            TabularDataController.PutTabularData(values, fieldName, model);
        }

        /// <summary>
        /// Sets or removes a CSS property depending on the given color.
        /// </summary>
        /// <param name="htmlAttributes">The HTML attributes.</param>
        /// <param name="styleName">Name of the style.</param>
        /// <param name="color">The color.</param>
        /// <returns>HTML attributes</returns>
        private static string checkSetCssProp(string htmlAttributes, string styleName, string color)
        {
            // Null, empty and any value that EqualsNoCase matches to "transparent" all count as no
            // color.
            if (string.IsNullOrEmpty(color) || color.EqualsNoCase("transparent"))
            {
                // The property is removed instead of written, so no declaration for styleName is
                // left in the attribute string.
                return CssHelper.RemoveCssProp(htmlAttributes, styleName);
            }
            else
            {
                // Any other value is written as given; no check of the color format is made here.
                return CssHelper.SetCssProp(htmlAttributes, styleName, color);
            }
        }

        /// <summary>
        /// Gets information entiered by user but only information for single row.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="fieldName">The well known name of the tabular data field.</param>
        public void GetInformationUnique(StringObjectDictionary values, string fieldName)
        {
            // Only ShowTableHead is changed; the stored colors are left as they are.
            TabularDataModel model = TabularDataController.GetTabularData(values, fieldName);

            // Reads the checkbox even when SetInformation was called with excludeHeadCheck set.
            model.ShowTableHead = showTableHeadCheckBox.Checked;

            TabularDataController.PutTabularData(values, fieldName, model);
        }

        /// <summary>
        /// Converts an empty or transparent value to null.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The value, or null if it is empty or transparent.</returns>
        private static string convert(string value)
        {
            // Null, empty and values that EqualsNoCase matches to "transparent" become null, which
            // checkSetCssProp then turns into a removal.
            if (string.IsNullOrEmpty(value) || value.EqualsNoCase("transparent"))
            {
                return null;
            }
            else
            {
                // Every other value, whatever its case or format, passes through unchanged.
                return value;
            }
        }

        /// <summary>
        /// Handles the EditControlValueChanged event of the bgColorOddRowsControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs"/> instance containing the event data.</param>
        private void bgColorOddRowsControl_EditControlValueChanged(object sender, NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs e)
        {
            // Each picker handler only forwards to notifyChanged, which decides whether the change
            // is reported.
            notifyChanged();
        }

        /// <summary>
        /// Handles the EditControlValueChanged event of the fgColorOddRowsControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs"/> instance containing the event data.</param>
        private void fgColorOddRowsControl_EditControlValueChanged(object sender, NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs e)
        {
            notifyChanged();
        }

        /// <summary>
        /// Handles the EditControlValueChanged event of the bgColorTableControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs"/> instance containing the event data.</param>
        private void bgColorTableControl_EditControlValueChanged(object sender, NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs e)
        {
            // Wired in InitializeComponent to bgColorEvenRowsControl.
            notifyChanged();
        }

        /// <summary>
        /// Handles the EditControlValueChanged event of the fgColorTableControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs"/> instance containing the event data.</param>
        private void fgColorTableControl_EditControlValueChanged(object sender, NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs e)
        {
            // Wired in InitializeComponent to fgColorEvenRowsControl.
            notifyChanged();
        }

        /// <summary>
        /// Handles the EditControlValueChanged event of the ggColorHeadControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs"/> instance containing the event data.</param>
        private void ggColorHeadControl_EditControlValueChanged(object sender, NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs e)
        {
            // Wired in InitializeComponent to bgColorHeadControl.
            notifyChanged();
        }

        /// <summary>
        /// Handles the EditControlValueChanged event of the fgColorHeadControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs"/> instance containing the event data.</param>
        private void fgColorHeadControl_EditControlValueChanged(object sender, NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs e)
        {
            notifyChanged();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the showTableHeadCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void showTableHeadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabelControl5 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.bgColorOddRowsControl = new ColorSelectWithPopupUserControl();
            this.fgColorOddRowsControl = new ColorSelectWithPopupUserControl();
            this.fgColorEvenRowsControl = new ColorSelectWithPopupUserControl();
            this.bgColorEvenRowsControl = new ColorSelectWithPopupUserControl();
            this.fgColorHeadControl = new ColorSelectWithPopupUserControl();
            this.bgColorHeadControl = new ColorSelectWithPopupUserControl();
            this.showTableHeadCheckBox = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.showTableHeadCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabelControl5
            // 
            this.myLabelControl5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myLabelControl5.IsGrayed = false;
            this.myLabelControl5.Location = new System.Drawing.Point(0, 29);
            this.myLabelControl5.Name = "myLabelControl5";
            this.myLabelControl5.Size = new System.Drawing.Size(80, 19);
            this.myLabelControl5.TabIndex = 2;
            this.myLabelControl5.Text = "Tabellenkopf:";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myLabelControl1.IsGrayed = false;
            this.myLabelControl1.Location = new System.Drawing.Point(114, 0);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(56, 19);
            this.myLabelControl1.TabIndex = 0;
            this.myLabelControl1.Text = "Textfarbe";
            // 
            // myLabelControl2
            // 
            this.myLabelControl2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myLabelControl2.IsGrayed = false;
            this.myLabelControl2.Location = new System.Drawing.Point(225, 0);
            this.myLabelControl2.Name = "myLabelControl2";
            this.myLabelControl2.Size = new System.Drawing.Size(106, 19);
            this.myLabelControl2.TabIndex = 1;
            this.myLabelControl2.Text = "Hintergrundfarbe";
            // 
            // myLabelControl3
            // 
            this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myLabelControl3.IsGrayed = false;
            this.myLabelControl3.Location = new System.Drawing.Point(0, 106);
            this.myLabelControl3.Name = "myLabelControl3";
            this.myLabelControl3.Size = new System.Drawing.Size(87, 19);
            this.myLabelControl3.TabIndex = 9;
            this.myLabelControl3.Text = "Gerade Zeilen:";
            // 
            // myLabelControl4
            // 
            this.myLabelControl4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.myLabelControl4.IsGrayed = false;
            this.myLabelControl4.Location = new System.Drawing.Point(0, 68);
            this.myLabelControl4.Name = "myLabelControl4";
            this.myLabelControl4.Size = new System.Drawing.Size(103, 19);
            this.myLabelControl4.TabIndex = 6;
            this.myLabelControl4.Text = "Ungerade Zeilen:";
            // 
            // bgColorOddRowsControl
            // 
            this.bgColorOddRowsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.bgColorOddRowsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bgColorOddRowsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.bgColorOddRowsControl.Appearance.Options.UseBackColor = true;
            this.bgColorOddRowsControl.Appearance.Options.UseFont = true;
            this.bgColorOddRowsControl.Appearance.Options.UseForeColor = true;
            this.bgColorOddRowsControl.Location = new System.Drawing.Point(225, 63);
            this.bgColorOddRowsControl.Name = "bgColorOddRowsControl";
            this.bgColorOddRowsControl.NullColor = System.Drawing.Color.Empty;
            this.bgColorOddRowsControl.Size = new System.Drawing.Size(484, 480);
            this.bgColorOddRowsControl.TabIndex = 8;
            this.bgColorOddRowsControl.EditControlValueChanged += new System.EventHandler<NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs>(this.bgColorOddRowsControl_EditControlValueChanged);
            // 
            // fgColorOddRowsControl
            // 
            this.fgColorOddRowsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.fgColorOddRowsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fgColorOddRowsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.fgColorOddRowsControl.Appearance.Options.UseBackColor = true;
            this.fgColorOddRowsControl.Appearance.Options.UseFont = true;
            this.fgColorOddRowsControl.Appearance.Options.UseForeColor = true;
            this.fgColorOddRowsControl.Location = new System.Drawing.Point(114, 63);
            this.fgColorOddRowsControl.Name = "fgColorOddRowsControl";
            this.fgColorOddRowsControl.NullColor = System.Drawing.Color.Empty;
            this.fgColorOddRowsControl.Size = new System.Drawing.Size(484, 480);
            this.fgColorOddRowsControl.TabIndex = 7;
            this.fgColorOddRowsControl.EditControlValueChanged += new System.EventHandler<NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs>(this.fgColorOddRowsControl_EditControlValueChanged);
            // 
            // fgColorEvenRowsControl
            // 
            this.fgColorEvenRowsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.fgColorEvenRowsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fgColorEvenRowsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.fgColorEvenRowsControl.Appearance.Options.UseBackColor = true;
            this.fgColorEvenRowsControl.Appearance.Options.UseFont = true;
            this.fgColorEvenRowsControl.Appearance.Options.UseForeColor = true;
            this.fgColorEvenRowsControl.Location = new System.Drawing.Point(114, 101);
            this.fgColorEvenRowsControl.Name = "fgColorEvenRowsControl";
            this.fgColorEvenRowsControl.NullColor = System.Drawing.Color.Empty;
            this.fgColorEvenRowsControl.Size = new System.Drawing.Size(484, 480);
            this.fgColorEvenRowsControl.TabIndex = 10;
            this.fgColorEvenRowsControl.EditControlValueChanged += new System.EventHandler<NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs>(this.fgColorTableControl_EditControlValueChanged);
            // 
            // bgColorEvenRowsControl
            // 
            this.bgColorEvenRowsControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.bgColorEvenRowsControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bgColorEvenRowsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.bgColorEvenRowsControl.Appearance.Options.UseBackColor = true;
            this.bgColorEvenRowsControl.Appearance.Options.UseFont = true;
            this.bgColorEvenRowsControl.Appearance.Options.UseForeColor = true;
            this.bgColorEvenRowsControl.Location = new System.Drawing.Point(225, 101);
            this.bgColorEvenRowsControl.Name = "bgColorEvenRowsControl";
            this.bgColorEvenRowsControl.NullColor = System.Drawing.Color.Empty;
            this.bgColorEvenRowsControl.Size = new System.Drawing.Size(484, 480);
            this.bgColorEvenRowsControl.TabIndex = 11;
            this.bgColorEvenRowsControl.EditControlValueChanged += new System.EventHandler<NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs>(this.bgColorTableControl_EditControlValueChanged);
            // 
            // fgColorHeadControl
            // 
            this.fgColorHeadControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.fgColorHeadControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fgColorHeadControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.fgColorHeadControl.Appearance.Options.UseBackColor = true;
            this.fgColorHeadControl.Appearance.Options.UseFont = true;
            this.fgColorHeadControl.Appearance.Options.UseForeColor = true;
            this.fgColorHeadControl.Location = new System.Drawing.Point(114, 25);
            this.fgColorHeadControl.Name = "fgColorHeadControl";
            this.fgColorHeadControl.NullColor = System.Drawing.Color.Empty;
            this.fgColorHeadControl.Size = new System.Drawing.Size(484, 480);
            this.fgColorHeadControl.TabIndex = 3;
            this.fgColorHeadControl.EditControlValueChanged += new System.EventHandler<NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs>(this.fgColorHeadControl_EditControlValueChanged);
            // 
            // bgColorHeadControl
            // 
            this.bgColorHeadControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.bgColorHeadControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bgColorHeadControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.bgColorHeadControl.Appearance.Options.UseBackColor = true;
            this.bgColorHeadControl.Appearance.Options.UseFont = true;
            this.bgColorHeadControl.Appearance.Options.UseForeColor = true;
            this.bgColorHeadControl.Location = new System.Drawing.Point(225, 25);
            this.bgColorHeadControl.Name = "bgColorHeadControl";
            this.bgColorHeadControl.NullColor = System.Drawing.Color.Empty;
            this.bgColorHeadControl.Size = new System.Drawing.Size(484, 480);
            this.bgColorHeadControl.TabIndex = 4;
            this.bgColorHeadControl.EditControlValueChanged += new System.EventHandler<NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors.EditControlValueChangedEventArgs>(this.ggColorHeadControl_EditControlValueChanged);
            // 
            // showTableHeadCheckBox
            // 
            this.showTableHeadCheckBox.Location = new System.Drawing.Point(340, 31);
            this.showTableHeadCheckBox.Name = "showTableHeadCheckBox";
            this.showTableHeadCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.showTableHeadCheckBox.Properties.Appearance.Options.UseFont = true;
            this.showTableHeadCheckBox.Properties.AutoWidth = true;
            this.showTableHeadCheckBox.Properties.Caption = "Sichtbar";
            this.showTableHeadCheckBox.Size = new System.Drawing.Size(72, 19);
            this.showTableHeadCheckBox.TabIndex = 5;
            this.showTableHeadCheckBox.ToolTip = "Ob Tabellenkopf angezeigt werden soll oder nicht";
            this.showTableHeadCheckBox.CheckedChanged += new System.EventHandler(this.showTableHeadCheckBox_CheckedChanged);
            // 
            // TabularDataStylesSimpleEditUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.bgColorEvenRowsControl);
            this.Controls.Add(this.fgColorEvenRowsControl);
            this.Controls.Add(this.showTableHeadCheckBox);
            this.Controls.Add(this.bgColorOddRowsControl);
            this.Controls.Add(this.myLabelControl2);
            this.Controls.Add(this.myLabelControl1);
            this.Controls.Add(this.myLabelControl4);
            this.Controls.Add(this.myLabelControl3);
            this.Controls.Add(this.myLabelControl5);
            this.Controls.Add(this.fgColorOddRowsControl);
            this.Controls.Add(this.bgColorHeadControl);
            this.Controls.Add(this.fgColorHeadControl);
            this.Name = "TabularDataStylesSimpleEditUserControl";
            this.Size = new System.Drawing.Size(440, 142);
            ((System.ComponentModel.ISupportInitialize)(this.showTableHeadCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
