/*
 * Edits a header's display settings: an effect picked from a combo box, an autoplay switch, the
 * seconds per image, and an inherit check box. The public properties read and write these child
 * editors, but only at runtime; in design mode they return 0, null or false and ignore sets. The
 * effect list is built on first use by ensureEffects, called from the Effect setter. Loading the
 * control or toggling autoplay calls PerformUpdateUI, and the DoUpdateUI override then shows the
 * seconds editor and its label only while autoplay is checked. Clicking the More link raises
 * MoreClick.
 */
using System;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader
{
	public partial class MoreInformationControl : DevExpressXtraUserControlBase
	{
		#region force desing cycle
		/// <summary>
		/// Zero margin so the control adds no spacing of its own when placed in a parent layout.
		/// </summary>
		protected override System.Windows.Forms.Padding DefaultMargin
		{
			get
			{
				return new System.Windows.Forms.Padding(0,0,0, 0);
			}
		}
		#endregion

		#region Ctor
		public MoreInformationControl()
		{
			InitializeComponent();
			// The skin colour is applied only at runtime, so the designer never reads SkinHelper.
			if (!DesignMode)
			{
				this.buttonMoreOptions.ForeColor = SolsaRel.Skinning.SkinHelper.DialogElementTextColor;
			}
		}
		#endregion

		#region properties

		#region InheritCheckBox
		[System.ComponentModel.DesignerSerializationVisibility(
			 System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit InheritCheckEdit
		{
			get
			{
				return entailCheckBox;
			}
		}
		#endregion

		#region MoreLinkEdit
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit MoreLinkEdit
		{
			get
			{
				return this.buttonMoreOptions;
			}
		}
		#endregion

		#region DurationInSeconds
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public int DurationInSeconds
		{
			get
			{
				if (!DesignMode)
				{
					// The cast drops any fraction; the editor is set up for whole numbers from 1
					// to 3600.
					return (int)this.durationPerImageSpinEdit.Value;
				}
				return 0;
			}
			set
			{
				if (!DesignMode)
				{
					this.durationPerImageSpinEdit.Value = value;
				}
			}
		}
		#endregion

		#region Effect
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public string Effect
		{
			get
			{
				if (!DesignMode)
				{
					// Each item is a pair of display text and a stored key, and Item2 is the key,
					// such as "slide" or "fade".
					EltaTor.Common.Collections.MyTuple<String,String> selectedItem = (EltaTor.Common.Collections.MyTuple<String,String>)this.effectComboBox.SelectedItem;
					return selectedItem.Item2;
				}
				return null;
			}
			set
			{
				if (!DesignMode)
				{
					// The items must exist before the search, because the list is only built here.
					ensureEffects();
					foreach (EltaTor.Common.Collections.MyTuple<string , string> item in this.effectComboBox.Properties.Items)
					{
						if (item.Item2 == value)
						{
							this.effectComboBox.SelectedItem = item;
							return;
						}
					}
					// Any value with no matching key, null included, falls back to the first
					// entry; setting "zoom" selects index 0, the "slide" item.
					this.effectComboBox.SelectedIndex = 0;
				}
			}
		}
		#endregion

		#region AutoPlay
		[System.ComponentModel.DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool AutoPlay
		{
			get
			{
				return !DesignMode && this.autoplayCheckEdit.Checked;
			}
			set
			{
				if (!DesignMode)
				{
					this.autoplayCheckEdit.Checked = value;
				}
			}
		}
		#endregion
		#endregion

		#region method ensureEffects
		private void ensureEffects()
		{
			// The count check stops repeated Effect sets from adding duplicate entries.
			if( this.effectComboBox.Properties.Items.Count <= 0 )
			{
				this.effectComboBox.Properties.Items.Add(
					new EltaTor.Common.Collections.MyTuple<string,string>( NorvoFen.Main.Properties.Resources.SR_Slide , "slide" ) );
				this.effectComboBox.Properties.Items.Add(
					new EltaTor.Common.Collections.MyTuple<string,string>( NorvoFen.Main.Properties.Resources.SR_Fade , "fade" ) );
			}
		}
		#endregion

		#region Event MoreClick
		public event EventHandler MoreClick;
		#endregion

		#region buttonMoreOptions_OpenLink
		private void buttonMoreOptions_OpenLink(
			object sender ,
			DevExpress.XtraEditors.Controls.OpenLinkEventArgs e )
		{
			// Copying to a local means a handler removed after the null check cannot cause a null
			// call.
			var moreEvent = this.MoreClick;
			if( moreEvent != null )
			{
				moreEvent(this , EventArgs.Empty);
				// Handled is set only when a subscriber exists; otherwise the editor's own link
				// handling is left to run.
				e.Handled = true;
			}
		}
		#endregion

		#region method NotifyUnghost
		public void NotifyUnghost()
		{
			this.InheritCheckEdit.Checked = false;
		}
		#endregion

		#region override DoUpdateUI
		public override void DoUpdateUI( SolsaRel.General.UIUpdating.UpdateUIInformation information )
		{
			base.DoUpdateUI(information);
			// Chained assignment: the spin edit and its label both take autoplay's checked state.
			this.durationPerImageSpinEdit.Visible =
				this.myLabelControl1.Visible = this.autoplayCheckEdit.Checked;
		}
		#endregion

		#region Event Hanlders
		private void autoplayCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// Re-runs DoUpdateUI so the duration fields appear or hide as soon as autoplay
			// changes.
			PerformUpdateUI(null);
		}

		private void MoreInformationControl_Load(object sender, EventArgs e)
		{
			// The first update pass makes visibility match the autoplay state in place at load.
			PerformUpdateUI(null);
		}
		#endregion
	}
}
