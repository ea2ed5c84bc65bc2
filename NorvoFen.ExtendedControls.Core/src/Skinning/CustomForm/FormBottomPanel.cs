/*
 * Builds a fixed-height dialog footer whose skin image, margins and inner spacing are all set in
 * code. The constructor takes these from the current skin. The hidden overrides keep the designer
 * from showing or storing them, so every instance gets them again from the constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm
{
	public class FormBottomPanel : Custom9X9ImagePanel
	{
		/// <summary>
		/// The second set lowers the bottom spacing from 9 to 5, which gives a taller control 4
		/// more pixels inside the fixed-height strip.
		/// </summary>
		private static readonly Padding NormalPadding = new Padding(15,9,15,9);
		private static readonly Padding PaddingWithHigherControl = new Padding(15, 9, 15, 5);



		public FormBottomPanel()
			: base()
		{
			this.IntelligentBackgroundImage = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X01;
			base.IntelligentMargins = new Padding(2,2,2,2);

			// _padding must be set first, because the Padding setter copies _padding into
			// base.Padding; after this chained assignment both hold NormalPadding.
			Padding = this._padding = NormalPadding;
        }

		private Padding _padding;

		[DefaultValue(false)]
		[Description("Gibt an, ob auch höhere Controls wie Comboboxen in den Footer platziert werden. Da muss das Padding verringert werden.")]
		public bool UseHigherControlInFooter
		{
			get
			{
				// Padding equality compares all four sides, so this is true only while _padding is
				// exactly PaddingWithHigherControl.
				return this._padding == PaddingWithHigherControl;
			}
			set
			{
				this._padding = value ? PaddingWithHigherControl : NormalPadding;
				base.Padding = this._padding;
			}
		}

		/// <summary>
		/// Returning the stored spacing as the default lets the designer treat it as unchanged and
		/// leave it out of generated code.
		/// </summary>
		protected override Padding DefaultPadding
		{
			get
			{
				return this._padding;
			}
		}

		public new Padding Padding
		{
			get
			{
				return this._padding;
			}
			set
			{
				base.Padding = this._padding;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image IntelligentBackgroundImage { get => base.IntelligentBackgroundImage; set => base.IntelligentBackgroundImage = value; }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Padding IntelligentMargins { get => base.IntelligentMargins; set => base.IntelligentMargins = value; }

		/// <summary>
		/// Both limits use one height, read from the current skin's X01 image on each get, so the
		/// strip is pinned to that image's height while its width may range from 0 to 16384.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize { get => new Size(0, ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X01.Height); set => base.MinimumSize = value; }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize { get => new Size(16384, ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X01.Height); set => base.MaximumSize = value; }
	}
}
