/*
 * Runs the main article editing dialog, made of a headline box at the top, a dynamic control area
 * (tempControl) that exchanges the article's fields, and a collapsible advanced-settings panel
 * below it. Assigning Article wires up the ghost indicator and connects the control area. Loading
 * copies the article into the controls, and saving copies them back. Any closing other than OK
 * autosaves the current edits, and the advanced dialog can ask to restore them; during both,
 * _isDuringAutoSaveOrRestore switches validation off. The form also acts as the live name/value
 * store and as the owner that dynamic dialog parts query for layout and context.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.Headline;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.Common;
using NorvoFen.Main.Articles.Common.DataExchange;
using NorvoFen.Main.Articles.Common.Main;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.Dialogs;
using NorvoFen.Main.Dialogs.Register.New;
using NorvoFen.Main.Dialogs.Remoting;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.BusinessLogics;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomForm;


namespace NorvoFen.Main.Articles.Core
{
	public partial class ArticleEditForm : ArticleEditFormBase, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm, ISimpleLiveNameValueStorage, IAdvancedArticleSettingsHolder
	{
		public ArticleEditForm()
		{
			InitializeComponent();

			// The controllers exist only outside the designer, and the Article setter relies on
			// them.
			if (!DesignMode)
			{
				tempControl.BackColor = Color.Transparent;
				_ghostIndicatorController = new GhostIndicatorController();
				_advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
			}
		}

		/// <summary>
		/// Anchor of the advanced-settings panel, saved before an expand or collapse animation and
		/// restored after it.
		/// </summary>
		private AnchorStyles _advancedArticleSettingsControlAnchor;

		/// <summary>
		/// Vertical gap between the control area's bottom and the advanced panel's top. It is
		/// measured in InitiallyCollapse and reused as part of the height that each expand or
		/// collapse adds or removes.
		/// </summary>
		private int _distance;

		/// <summary>
		/// True while autosaving on close or restoring. Headline validation is then skipped, and
		/// the control area receives false instead of true in its exchange and item-template calls.
		/// </summary>
		private bool _isDuringAutoSaveOrRestore;

		private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
		private readonly GhostIndicatorController _ghostIndicatorController;

		/// <summary>
		/// Anchor of the control area, saved and restored together with the panel's anchor.
		/// </summary>
		private AnchorStyles _tempControlAnchor;

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override WebArticle Article
		{
			get { return base.Article; }
			set
			{
				base.Article = value;
				// The ghost indicator gets a callback for the minimum content height, plus the
				// content panel and footer buttons it works with.
				_ghostIndicatorController.Connect(calculateMinContentHeight, Article, this, contentPanel, buttonOK,
				                                  buttonCancel, buttonOptions);
				// Unghosting pushes the item template to the control area and notifies the
				// advanced panel.
				_ghostIndicatorController.Unghost += (a, b) =>
					{
#pragma warning disable 612
						tempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
#pragma warning restore 612
						advancedArticleSettingsControl.NotifyUnghost();
					};
				_ghostIndicatorController.EditOriginal += (a, b) => CancelAndEditOriginal();

				// The control area is connected only once, so later assignments do not reconnect
				// it.
				if (!tempControl.HasEverConnected)
				{
					tempControl.Connect(this, Article, null);
				}

				// Whichever comes first, the control area's minimum height being set or the form
				// being shown, asks the ghost indicator to add itself. HasEverAdded stops both
				// handlers from calling CheckAdd once it has been added.
				tempControl.MinHeightOfHostControlSet += (a, b) =>
				{
					if (!_ghostIndicatorController.HasEverAdded)
					{
						_ghostIndicatorController.CheckAdd(false);
					}
				};
				Shown += (a, b) =>
				{
					if (!_ghostIndicatorController.HasEverAdded)
					{
						_ghostIndicatorController.CheckAdd(false);
					}
				};
			}
		}

		/// <summary>
		/// Minimum content height for the ghost indicator, taken as the control area's current
		/// height.
		/// </summary>
		private int calculateMinContentHeight()
		{
			return tempControl.Height;
		}

		protected override WebArticleStyle Style
		{
			// Null when no article is assigned; otherwise the style is cast to WebArticleStyle.
			get { return (WebArticleStyle) Article?.ArticleStyle; }
		}

		WebArticle IAdvancedArticleSettingsHolder.Article
		{
			get { return Article; }
		}

		MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
		{
			get { return buttonOptions; }
		}

		ArticleEditFormBase IAdvancedArticleSettingsHolder.Form
		{
			get { return this; }
		}

		PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
		{
			get { return AreaInfo; }
		}

		SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
		{
			get { return advancedArticleSettingsControl.InheritCheckEdit; }
		}

		SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
		{
			get { return advancedArticleSettingsControl.RssCheckEdit; }
		}

		SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
		{
			get { return advancedArticleSettingsControl.MoreLinkEdit; }
		}

		/// <summary>
		/// Hides the advanced panel at startup and lets the control area take over its space. For
		/// example, a panel top of 300, a control area bottom of 290 and a panel height of 80 give
		/// _distance 10 and a control area 90 taller. Without RSS, hiding the RSS check box first
		/// shrinks the panel; the control area gains the shrink, and the panel moves down by the
		/// same amount, so the gap stays.
		/// </summary>
		void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
		{
			_distance = advancedArticleSettingsControl.Top - tempControl.Bottom;

			var t = advancedArticleSettingsControl.Height;
			if (!hasRssCheckEdit)
			{
				advancedArticleSettingsControl.HideRssCheckEdit();

				var t2 = advancedArticleSettingsControl.Height;

				var delta = t - t2;

				tempControl.Height += delta;
				advancedArticleSettingsControl.Top += delta;
			}

			advancedArticleSettingsControl.Visible = false;

			tempControl.Height += _distance + advancedArticleSettingsControl.Height;

			// Leaves the hidden panel just below the enlarged control area, ready for Expand.
			advancedArticleSettingsControl.Top = tempControl.Bottom + _distance;
		}

		/// <summary>
		/// Shows the panel and animates the form height up by the gap plus the panel height. For
		/// the animation, anchors are switched to top-left-right so the control area keeps its
		/// height while the form grows. When the animation ends, the anchors are restored and the
		/// options button is checked.
		/// </summary>
		void IAdvancedArticleSettingsHolder.Expand()
		{
			disableAnchors();

			advancedArticleSettingsControl.Visible = true;

			TransitionHelper.Add(
				TransitionHelper.CreateExpandCollapseTransition(
					(a, b) =>
					{
						enableAnchors();

						buttonOptions.Checked = true;
					}), this, "Height", Height + _distance + advancedArticleSettingsControl.Height).run();
		}

		/// <summary>
		/// Reverses Expand: the form shrinks by the same amount. Only when the animation finishes
		/// are the anchors restored, the panel hidden and the options button unchecked.
		/// </summary>
		void IAdvancedArticleSettingsHolder.Collapse()
		{
			disableAnchors();

			TransitionHelper.Add(
				TransitionHelper.CreateExpandCollapseTransition(
					(a, b) =>
					{
						enableAnchors();

						advancedArticleSettingsControl.Visible = false;

						buttonOptions.Checked = false;
					}), this, "Height", Height - _distance - advancedArticleSettingsControl.Height).run();
		}

		/// <summary>
		/// Saves the item template from the control area before opening the advanced dialog, so the
		/// dialog sees current values. On OK, the template is written back, the UI and ghost
		/// indicator are updated, and a restore from autosave runs if the dialog asked for one.
		/// Whether a restore is possible is decided before the dialog opens.
		/// </summary>
		void IAdvancedArticleSettingsHolder.ShowMoreDialog()
		{
			tempControl.GetItemTemplateNew(!_isDuringAutoSaveOrRestore);

			using (var form = new ArticleEditFormAdvanced())
			{
				form.Initialize(Article, nameTextBox.Text.Trim(), AreaInfo, new WebArticleAutoSaveController(Article).CanRestore());

				if (form.ShowDialog(this) == DialogResult.OK)
				{
#pragma warning disable 612
					tempControl.SetItemTemplateNew(!_isDuringAutoSaveOrRestore);
#pragma warning restore 612
					PerformUpdateUI();
					_ghostIndicatorController.CheckAdd(true);

					if (form.WantRestore)
					{
						doRestore();
					}
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		Control IDynamicDialogPartOwner.OwningControl
		{
			get { return this; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwnerForm
		{
			get { return this; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
		{
			get { return 0; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		int IDynamicDialogPartOwner.WidestLabelWidth
		{
			// The getter returns the horizontal space from the label's left edge to the text box.
			get { return nameTextBox.Left - nameLabel.Left; }
			set
			{
				// Zero or less means no labels: the label is hidden and the text box grows
				// leftwards into its place.
				if (value <= 0)
				{
					nameLabel.Visible = false;

					var d = (nameTextBox.Left - nameLabel.Left);

					nameTextBox.Left = nameLabel.Left;
					nameTextBox.Width += d;
				}
				else
				{
					// Otherwise the text box moves right by d and narrows by d, so its right edge
					// stays put. For example, a value of 120, a label width of 80 and margins of 3
					// and 3 give d = 120 - 80 - 6 - 2 = 32.
					var d = (value - nameLabel.Width - nameTextBox.Margin.Left - nameTextBox.Margin.Right - 2);
					nameTextBox.Left += d;
					nameTextBox.Width -= d;
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		bool IDynamicDialogPartOwner.WantSetFocus
		{
			get { return false; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebArticle IDynamicDialogPartOwner.ArticleToEdit
		{
			get { return Article; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		bool IDynamicDialogPartOwner.NoLabels
		{
			get { return false; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebProject IDynamicDialogPartOwner.WebProject
		{
			get { return Article.WebProject; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		WebPage IDynamicDialogPartOwner.Page
		{
			get
			{
				// Null when no article is assigned.
				var article = ((IDynamicDialogPartOwner) this).ArticleToEdit;
				if (article != null)
				{
					return article.Page;
				}

				return null;
			}
		}

		ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
		{
			get { return this; }
		}

		Form IDynamicDialogPartOwnerForm.OwnerForm
		{
			get { return this; }
		}

		bool IDynamicDialogPartOwnerForm.CanAdjustFormHeight
		{
			get
			{
				WebArticleStyle style = Style;
				// The dialog height may be adjusted when there is no style or when the style does
				// not set UseDialogHeight.
				return (style == null || !style.UseDialogHeight);
			}
		}

		string IDynamicDialogPartOwnerForm.HeadlineText
		{
			// Trimmed current text of the headline box, not the article's stored name.
			get { return nameTextBox.Text.Trim(); }
		}

		#region ISimpleLiveNameValueStorage Members

		/// <summary>
		/// Reads the current, unsaved value for key from the control area with both flags false. If
		/// the control area yields null, the fallback is returned.
		/// </summary>
		string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
		{
			string result;
			tempControl.ReadControlData(key, out result, false, false);

			return result ?? fallBack;
		}

		/// <summary>
		/// This store is a root, with no parent and no children.
		/// </summary>
		ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
		{
			get { return null; }
		}

		ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
		{
			get { return null; }
		}

		#endregion

		/// <summary>
		/// Skips UI updates in the designer and while the application is exiting. Otherwise it
		/// updates only when the update controller accepts this information.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignMode)
			{
				if (MainHost.Instance.IsExiting)
				{
					return;
				}

				if (UuiController.ShouldProcess(information))
				{
					base.DoUpdateUI(information);
				}
			}
		}

		/// <summary>
		/// Sets the window title from the style's UI name, then loads the headline and fields.
		/// </summary>
		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			WebArticleStyle style = (WebArticleStyle) Article.ArticleStyle;
			Text = style.UINameIntelligent;

			coreFillItemToControls();
		}

		/// <summary>
		/// Adjusts the layout to the style. With no headline control, the label and box are hidden,
		/// and the control area moves up to the box's top, growing by the freed height. With only
		/// the label hidden, the box widens into the label's space.
		/// </summary>
		private void checkDoHideHeadlineAndCo()
		{
			WebArticleStyle style = (WebArticleStyle) Article.ArticleStyle;
			if (!style.ShowHeadlineControl)
			{
				var d = (tempControl.Top - nameTextBox.Top);

				nameLabel.Visible = false;
				nameTextBox.Visible = false;
				tempControl.Top = nameTextBox.Top;
				tempControl.Height += d;
			}
			else if (!style.ShowHeadlineLabel)
			{
				var d = (nameTextBox.Left - nameLabel.Left);

				nameLabel.Visible = false;
				nameTextBox.Left = nameLabel.Left;
				nameTextBox.Width += d;
			}
		}

		/// <summary>
		/// Shared by loading and restore: the headline text, alignment, level and color go to the
		/// headline box, and the fields go to the control area.
		/// </summary>
		private void coreFillItemToControls()
		{
			nameTextBox.SetInformation(Article.Name, Article.NameAlign, Article.NameLevel, Article.NameColor);
#pragma warning disable 612
			tempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, !_isDuringAutoSaveOrRestore, this);
#pragma warning restore 612
		}

		/// <summary>
		/// Writes the headline and its three style parts to the article, then the control area's
		/// fields.
		/// </summary>
		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			string name, nameAlign, nameLevel, nameColor;
			nameTextBox.GetInformation(out name, out nameAlign, out nameLevel, out nameColor);

			Article.Name = name;
			Article.NameAlign = nameAlign;
			Article.NameLevel = nameLevel;
			Article.NameColor = nameColor;

#pragma warning disable 612
			tempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, !_isDuringAutoSaveOrRestore, this);
#pragma warning restore 612
		}

		protected override void DoValidate()
		{
			base.DoValidate();

			// During autosave or restore, an empty headline is allowed even when the style
			// requires one.
			if (!_isDuringAutoSaveOrRestore)
			{
				WebArticleStyle style = (WebArticleStyle) Article.ArticleStyle;
				if (style.HeadlineRequired)
				{
					var name = nameTextBox.Text.Trim();
					if (name.Length <= 0)
					{
						throw new ValidationException(Resources.ArticleEditForm_DoValidate_Please_enter_a_name_);
					}
				}
			}
		}

		/// <summary>
		/// The advanced-settings controller is connected before the UI update and layout
		/// adjustment. When the headline box is visible, it gets focus and the caret goes to the
		/// end of its text.
		/// </summary>
		private void ArticleEditForm_Load(object sender, EventArgs e)
		{
			_advancedArticleSettingsController.Connect(this);

			PerformUpdateUI();
			checkDoHideHeadlineAndCo();

			if (nameTextBox.Visible)
			{
				nameTextBox.Focus();
				nameTextBox.Select(nameTextBox.Text.Length, 0);
			}
		}

		private void ArticleEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close other than OK, cancel included, copies the controls into the article and
			// autosaves them with validation off. The flag is restored even if saving throws.
			if (DialogResult != DialogResult.OK)
			{
				var was = _isDuringAutoSaveOrRestore;
				_isDuringAutoSaveOrRestore = true;

				try
				{
					FillControlsToItem();
					new WebArticleAutoSaveController(Article).Save();
				}
				finally
				{
					_isDuringAutoSaveOrRestore = was;
				}
			}
		}

		protected override void buttonOK_Click(object sender, EventArgs e)
		{
			base.buttonOK_Click(sender, e);
		}

		private void ArticleEditForm_SizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Diagnostic trace that logs the new position and the method name of each stack frame
		/// leading to the move.
		/// </summary>
		private void ArticleEditForm_LocationChanged(object sender, EventArgs e)
		{
			Trace.TraceInformation(">>>----------------------------------------");
			Trace.TraceInformation("Location changed. Left is now {0}, top is now {1}. Stack trace:", Left, Top);
			var frames = new StackTrace().GetFrames();
			if (frames != null)
			{
				foreach (var frame in frames)
				{
					Trace.TraceInformation("    {0}", frame.GetMethod().Name);
				}
			}
			Trace.TraceInformation("----------------------------------------<<<");
		}

		/// <summary>
		/// Loads autosaved data into the article, refills the controls from it and moves focus to
		/// OK. The flag suppresses validation meanwhile and is restored afterwards, even on
		/// failure.
		/// </summary>
		private void doRestore()
		{
			var was = _isDuringAutoSaveOrRestore;
			_isDuringAutoSaveOrRestore = true;

			try
			{
				new WebArticleAutoSaveController(Article).Restore();

				coreFillItemToControls();

				buttonOK.Select();
				buttonOK.Focus();
			}
			finally
			{
				_isDuringAutoSaveOrRestore = was;
			}
		}

		/// <summary>
		/// Saves the current anchors and pins both controls to top, left and right, so a change in
		/// form height does not resize them.
		/// </summary>
		private void disableAnchors()
		{
			_tempControlAnchor = tempControl.Anchor;
			_advancedArticleSettingsControlAnchor = advancedArticleSettingsControl.Anchor;

			tempControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			advancedArticleSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		}

		/// <summary>
		/// Puts back the anchors saved by disableAnchors, so it must follow a call to that method.
		/// </summary>
		private void enableAnchors()
		{
			tempControl.Anchor = _tempControlAnchor;
			advancedArticleSettingsControl.Anchor = _advancedArticleSettingsControlAnchor;
		}
	}
}
