/*
 * Builds one label and one selection-only dropdown per option of the variant's article, stacked in
 * rows, and moves the chosen option values between those dropdowns and the variant model.
 * Initialize must run first: it stores the model that the other methods read, builds the rows once
 * and returns the pixel height they need. FillItemToControls then selects the variant's stored
 * values, and FillControlsToItem writes the current selections back and validates. Each label and
 * dropdown keeps its option in Tag, which is how a dropdown is later found for an option. Changing
 * any selection raises a UI update.
 */
namespace NorvoFen.Main.Shop.ArticleVariants
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraLayout;

	using MoreLinq;

	using ZetaLongPaths;

	using NorvoFen.ExtendedControls.Core;
	using NorvoFen.ExtendedControls.Core.Skinning;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
	using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
	using NorvoFen.Main.AppHost;
	using NorvoFen.RuntimeBase.Collections;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

	using Infrastructure = NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using Models = NorvoFen.RuntimeBusinessLogic.Shop.Models;
	using ViewModels = NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

	public class ShopArticleOptionsForVariantEditControl:
		DevExpressXtraUserControlBase {
		private Models.Primary.ShopArticleVariantModel _model;
		private System.ComponentModel.IContainer components = null;

		public ShopArticleOptionsForVariantEditControl() {
			this.InitializeComponent();
		}

		/// <summary>
		/// The returned height is 0 when the article has no options; the caller can use it to size
		/// this control.
		/// </summary>
		public int Initialize(Models.Primary.ShopArticleVariantModel model) {
			this._model = model;

			int height = this.createControls();
			return height;
		} // Initialize

		/// <summary>
		/// Adds no controls when Options is null or empty. Otherwise y starts at the top padding,
		/// and each row adds the dropdown height plus 8. Then the bottom padding is added. With the
		/// default padding of 24 and two dropdowns 20 pixels high, the height is 24 + 28 + 28 + 24
		/// = 104.
		/// </summary>
		private int createControls() {
			List<Models.Primary.ShopArticleOptionModel> options = this._model.Article.Options;
			if( null !=options && options.Count > 0 ) {
				Infrastructure.ShopContext shopContext = MainHost.Instance.ShopContext;
				ShopLegalEntityController controller = new ShopLegalEntityController( shopContext );
				Models.Primary.ShopLegalEntityModel defaultShopEntity = controller.GetDefaultEntity();
				// Sorts the article's own list in place, so FillItemToControls later walks the
				// options in this same order. Equal OrderPosition values are ordered by the option
				// name in the default legal entity's language, ignoring case.
				options.Sort((o, p) => {
					var position = o.OrderPosition.CompareTo( p.OrderPosition );
					if( position == 0 ) {
						Models.Primary.ShopArticleOptionLanguageModel first = o.GetLanguage( defaultShopEntity.LanguageCode, shopContext, true );
						Models.Primary.ShopArticleOptionLanguageModel second = p.GetLanguage( defaultShopEntity.LanguageCode, shopContext, true );
						return first.Name.CompareNoCase( second.Name );
					} else {
						return position;
					} // if
				} );

				int y = this.Padding.Top;
				int labelWidth = 0;
				foreach( Models.Primary.ShopArticleOptionModel option in options ) {
					MyLabelControl label = new MyLabelControl {
						Left = this.Padding.Left,
						Top = y + 6,
						Text = option.GetLanguage( shopContext, true ).Name + @":",
						TabIndex = this.Controls.Count,
						AutoSize = true,
						Tag = option,
					};
					this.Controls.Add( label );
					// Each dropdown starts 8 pixels after its own label, and labelWidth keeps the
					// largest start. With labels 60 and 90 wide, the starts are 92 and 122, and
					// labelWidth ends at 122.
					int controlStart = this.Padding.Left + label.Width + 8;
					if( controlStart > labelWidth ) {
						labelWidth = controlStart;
					}// if

					ArticleOptionComboBoxEdit edit = new ArticleOptionComboBoxEdit {
						Left = controlStart,
						Top = y,
						TabIndex = this.Controls.Count,
						Tag = option,
						Width = this.ClientSize.Width - controlStart - this.Padding.Right,
						Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
					};
					edit.SelectedIndexChanged += (a, b) => {
						this.notifyNeedUpdateUI();
					};
					// Hides the text box, so the user can only pick a listed value and cannot type
					// one.
					edit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
					if( option.Values != null ) {
						// Values are ordered by OrderPosition, with Id as tie-breaker and a null
						// Id counting as 0. They are wrapped as view models whose Model property
						// is later matched against the variant's stored values.
						var commands = option.Values
							.OrderBy( v => v.OrderPosition )
							.ThenBy( v => v.Id ?? 0 )
							.Select( v => v.ToViewModel( shopContext, null, true ) )
							.Cast<object>()
							.ToArray();
						edit.Properties.Items.AddRange( commands );
					} // if
					// Preselects the first value, so a dropdown with items always has a selection,
					// even before FillItemToControls runs.
					if( edit.Properties.Items.Count > 0 ) edit.SelectedIndex = 0;
					this.Controls.Add( edit );
					y += edit.Height + 8;
				} // foreach

				y += this.Padding.Bottom;
				// Setting the column start moves every dropdown to the widest label's start, which
				// lines the rows up in one column.
				this.Column1Start = labelWidth;
				return y;
			} else {
				return 0;
			} // if
		} // createControls

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public int Column1Start {
			// Returns the largest Left among the dropdowns, or 0 in design mode or when there are
			// none.
			get {
				if( DesignModeHelper.IsDesignMode ) return 0;
				List<ArticleOptionComboBoxEdit> controls = this.Controls.OfType<ArticleOptionComboBoxEdit>().ToList();
				return controls.None()
					? 0
					: controls
					.DefaultIfEmpty()
					.Max( c => c?.Left ?? 0 );
			}
			set {
				// Passes the value to ControlMovementHelper.MoveRight for each dropdown; labels
				// are not moved.
				if( DesignModeHelper.IsDesignMode ) return;
				this.Controls
					.OfType<ArticleOptionComboBoxEdit>()
					.ForEach( c => ControlMovementHelper.MoveRight( c, value, true ) );
			}
		} // Column1Start

		protected override void OnPaint( PaintEventArgs e ) {
			base.OnPaint( e );
			// In design mode only, outlines the padded content area with a dashed line, shrunk by
			// one pixel so the outline stays inside the client area.
			if( DesignModeHelper.IsDesignMode ) {
				using( HatchBrush hatchBrush = new HatchBrush( HatchStyle.DashedVertical, SystemColors.ControlDark ) )
				using( Pen pen = new Pen( hatchBrush ) ) {
					Rectangle rectangle = new Rectangle(
						this.ClientRectangle.Left + this.Padding.Left,
						this.ClientRectangle.Top + this.Padding.Top,
						this.ClientRectangle.Width - this.Padding.Horizontal,
						this.ClientRectangle.Height - this.Padding.Vertical
					);
					rectangle.Inflate( -1, -1 );
					e.Graphics.DrawRectangle( pen, rectangle );
				} // using
			} // if
		} // OnPaint

		public bool CanStore => true;

		/// <summary>
		/// Raises the need-update notification, then performs the update at once.
		/// </summary>
		private void notifyNeedUpdateUI() {
			this.NotifyNeedUpdateUI();
			this.PerformUpdateUI( null );
		} // notifyNeedUpdateUI

		/// <summary>
		/// Does nothing unless both the options and the variant's stored values are non-empty.
		/// Options without a stored value keep their current selection. A stored value that is
		/// missing from its dropdown's items falls back to the first item.
		/// </summary>
		public override void FillItemToControls() {
			base.FillItemToControls();

			List<Models.Primary.ShopArticleOptionModel> options = this._model.Article.Options;
			List<Models.Primary.ShopArticleOptionValueModel> optionValues = this._model.OptionValues;
			if( null !=options
			 && options.Count > 0
			 && null !=optionValues
			 && optionValues.Count > 0
			) {
				foreach( Models.Primary.ShopArticleOptionModel option in options ) {
					Models.Primary.ShopArticleOptionValueModel assignedOptionValue = optionValues.FirstOrDefault( v => v.ArticleOption == option );
					if( null !=assignedOptionValue ) {
						// First throws if no combo carries this option. Combos exist only for
						// options that were present when createControls ran, so options added
						// afterwards break this lookup.
						ArticleOptionComboBoxEdit edit = this.Controls.OfType<ArticleOptionComboBoxEdit>().First( c => c.Tag == option );
						var comboOptionValue = edit.Properties.Items.Cast<ViewModels.ShopArticleOptionValueViewModel>()
													.FirstOrDefault( v => v.Model == assignedOptionValue );
						if( null ==comboOptionValue ) {
							if( edit.Properties.Items.Count > 0 ) edit.SelectedIndex = 0;
						} else {
							edit.SelectedItem = comboOptionValue;
						} // if
					} // if
				} // foreach
			} // if
		} // FillItemToControls

		public override void FillControlsToItem() {
			base.FillControlsToItem();

			// Creates the list when it is null, so Clear and Add have a target.
			this._model.OptionValues ??= new List<Models.Primary.ShopArticleOptionValueModel>();
			// The list is rebuilt from scratch in dropdown order, so any earlier entries are
			// dropped. A dropdown with no selection adds nothing.
			this._model.OptionValues.Clear();
			this.Controls.OfType<ArticleOptionComboBoxEdit>()
				.Select( c => c.SelectedItem as ViewModels.ShopArticleOptionValueViewModel )
				.Where( c => null !=c )
				.ForEach( v => { this._model.OptionValues.Add( v.Model ); } );

			this.ValidateItem();
		} // FillControlsToItem

		protected override void Dispose( bool disposing ) {
			if( disposing && this.components != null ) {
				this.components.Dispose();
			} // if
			base.Dispose( disposing );
		} // Dispose

		/// <summary>
		/// The padding of 24 set here is what createControls uses for the first row's top, the
		/// label's left edge and the trailing bottom space.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			this.Appearance.BackColor = Color.Transparent;
			this.Appearance.Font = new Font( "Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel );
			this.Appearance.ForeColor = Color.FromArgb( 54, 59, 67 );
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Name = "ShopArticleOptionsForVariantEditControl";
			this.Padding = new Padding( 24 );
			this.Size = new Size( 222, 104 );
			this.ResumeLayout( false );
		} // InitializeComponent
	} // ShopArticleOptionsForVariantEditControl
} // NorvoFen.Main.Shop.ArticleVariants
