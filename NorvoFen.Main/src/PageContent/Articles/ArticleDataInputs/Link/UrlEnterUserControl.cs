/*
 * Extends SimpleUrlEnterUserControl by raising EditControlValueChanged and then
 * EditControlLiveValueChanged, each with new empty arguments, whenever the base ValueChanged
 * fires. It also takes its default margin from MyTextEdit.DefMargin.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link
{
	[Designer(typeof(MySingleLineInputCustomerDesigner))]
	public class UrlEnterUserControl : SimpleUrlEnterUserControl
	{
		public UrlEnterUserControl()
		{
			// The handler is attached only outside design mode, so neither event ever fires in the
			// designer.
			if (!DesignModeHelper.IsDesignMode)
			{
				this.ValueChanged += (a, b) =>
				{
					this.notifyEditControlValueChanged();
					this.notifyEditControlLiveValueChanged();
				};
			}
		}

		protected override Padding DefaultMargin
		{
			get { return MyTextEdit.DefMargin; }
		}

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
		public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

		private void notifyEditControlLiveValueChanged()
		{
			this.EditControlLiveValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
		}

		private void notifyEditControlValueChanged()
		{
			this.EditControlValueChanged?.Invoke(this, new EditControlValueChangedEventArgs());
		}
	}
}
