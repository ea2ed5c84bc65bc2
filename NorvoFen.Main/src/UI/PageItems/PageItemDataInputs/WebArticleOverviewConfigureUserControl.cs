/*
 * Shows one button that opens a modal article-overview setup form, and passes stored field values
 * to and from that form. Initialize creates the single form instance and gives it the field
 * definition. SetValues, GetValues and the button click all use that same instance, so Initialize
 * must run before any of them. The dialog's result is not read; values come back only through
 * GetValues.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleOverview
{
    [System.ComponentModel.Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public partial class WebArticleOverviewConfigureUserControl : DevExpressXtraUserControlBase, IGetSetValueArray
    {
		/// <summary>
		/// Kept for the control's lifetime so that the same form holds the values GetValues later
		/// reads.
		/// </summary>
		private WebArticleOverviewForm _editForm;


        public WebArticleOverviewConfigureUserControl()
        {
            InitializeComponent();
        }

		public void Initialize(WebStyleFieldDefinitionWebArticleOverview fieldDef)
		{
			if (this._editForm != null)
			{
				this._editForm.Dispose();
			}
			this._editForm = new WebArticleOverviewForm();
			_editForm.Initialize(fieldDef);
		}

		#region inherited from UserControl

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override System.Drawing.Size MaximumSize
		{
			get
			{
				// The getter always returns this size, whatever was set: height is pinned to one
				// single-line input field and width is capped at 4096.
				return new System.Drawing.Size(4096, ControlConstants.HeightLineSingleInputField);

			}
			set
			{
				base.MaximumSize = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				// Minimum width equals the single-line height, so the control is never narrower
				// than a square.
				return new System.Drawing.Size(ControlConstants.HeightLineSingleInputField, ControlConstants.HeightLineSingleInputField);

			}
			set
			{
				base.MinimumSize = value;
			}
		}
		#endregion


		#region Implementation of IGetSetValueArray

		public void SetValues(StringObjectDictionary valuesToReadFrom)
		{
			_editForm.SetValues(valuesToReadFrom);
		}

		public void GetValues(StringObjectDictionary valuesToWriteTo)
		{
			_editForm.GetValues(valuesToWriteTo);
		}

		#endregion

		private void buttonConfigure_Click(object sender, EventArgs e)
		{
			// Opened as a modal dialog, owned by the form that contains this control.
			if (this._editForm.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
				EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
			}
		}

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
		public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;
		
	}
}
