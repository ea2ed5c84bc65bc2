/*
 * A panel docked to the right edge that shows a one-pixel-wide vertical line in the skin's
 * separator color. BackColor always reports and applies the current skin color whatever is
 * assigned, and Text is always empty. MinimumSize and MaximumSize report a fixed width of 1 pixel
 * with heights from 10 to 16384. The attributes hide these properties from the property grid and
 * editors, and DesignerSerializationVisibility.Hidden keeps designer values out of generated code.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages
{

   public class OnePixelVerticalSeparatorRight : CustomUniColorPanel
   {

      // ----- ----- Constructor ----- -----

      public OnePixelVerticalSeparatorRight()
      {
         // The skin color is applied only at run time, while Dock is set in both cases, so the
         // separator also hugs the right edge in the designer.
         if (!DesignModeHelper.IsDesignMode)
            BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.AssetManagementImagesDialogSeparatorColor;
         Dock = DockStyle.Right;
      }



      // ------------------------------  ------------------------------  ------------------------------
      // Overriden Properties

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override Color BackColor
      {
         get
         {
            return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.AssetManagementImagesDialogSeparatorColor;
         }
         // Whatever value is assigned, the base receives the current skin color.
         set
         {
            base.BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.AssetManagementImagesDialogSeparatorColor;
         }
      }


      public override string Text
      {
         get
         {
            return string.Empty;
         }
         // Any assigned text is replaced with an empty string, so the panel never shows a caption.
         set
         {
            base.Text = string.Empty;
         }
      }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override Size MinimumSize
      {
         get
         {
            return new Size(1, 10);
         }
         // The value is passed to the base, but the getter above still reports 1x10.
         set
         {
            base.MinimumSize = value;
         }
      }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override Size MaximumSize
      {
         get
         {
            return new Size(1, 16384);
         }
         // The stored value is passed on, but the getter keeps reporting 1x16384.
         set
         {
            base.MaximumSize = value;
         }
      }

      /// <summary>
      /// TabStop is always reported as false, and any assignment through this type turns the base
      /// TabStop off.
      /// </summary>
      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool TabStop
      {
         get
         {
            return false;
         }
         set
         {
            base.TabStop = false;
         }
      }

   }

}
