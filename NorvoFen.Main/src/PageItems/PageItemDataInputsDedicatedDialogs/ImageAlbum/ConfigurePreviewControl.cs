/*
 * Lets the user edit the width, height and spacing of an article's thumbnails in three
 * whole-number spin editors. Initialize stores the article. FillItemToControls then copies the
 * article's stored values into the editors, and FillControlsToItem writes the editor values back
 * under the same keys. Both fill methods use the stored article, so Initialize has to run before
 * either of them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomSpinEdit;
using SolsaRel.Skinning.CustomUserControl;
using EltaTor.Common;

namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.ImageAlbum
{
   public class ConfigurePreviewControl : DevExpressXtraUserControlBase
   {
      /// <summary>
      /// Keys into the article's Values map. Reading and writing use the same constants, so
      /// changing one affects both directions.
      /// </summary>
      private const string KeyThumbHeight = "height";
      private const string KeyThumbWidth = "width";
      private const string KeyThumbMargin = "margin";

      private WebArticle _article;
      private IContainer components;
      private MySpinEdit thumbHeightSpinEdit;
      private MySpinEdit thumbWidthSpinEdit;
      private MyLabelControl myLabelControl4;
      private MyLabelControl myLabelControl2;
      private MyLabelControl myLabelControl1;
      private MyLabelControl myLabelControl3;
      private MyLabelControl myLabelControl5;
      private MyLabelControl myLabelControl6;
      private MySpinEdit thumbDistanceSpinEdit;

      public ConfigurePreviewControl()
      {
         InitializeComponent();
      }

      public void Initialize(WebArticle article)
      {
         _article = article;
         InitiallyFillLists();
      }

      public override void FillItemToControls()
      {
         base.FillItemToControls();

         var elementStyle = _article.ElementStyle;

         // Each stored value is converted to an int before it is shown. The lookup also receives
         // the article's element style along with the key.
         thumbHeightSpinEdit.Value = ConvertHelper.ToInt32(_article.Values.GetValueOrDefault(KeyThumbHeight, elementStyle));
         thumbWidthSpinEdit.Value = ConvertHelper.ToInt32(_article.Values.GetValueOrDefault(KeyThumbWidth, elementStyle));
         thumbDistanceSpinEdit.Value = ConvertHelper.ToInt32(_article.Values.GetValueOrDefault(KeyThumbMargin, elementStyle));
      }

      public override void FillControlsToItem()
      {
         base.FillControlsToItem();
         // The editors' decimal values are stored as they are. As set in InitializeComponent, the
         // editors accept only whole numbers: width and height from 6 to 1000, and the margin from
         // 1 to 100.
         _article.Values[KeyThumbHeight] = thumbHeightSpinEdit.Value;
         _article.Values[KeyThumbWidth] = thumbWidthSpinEdit.Value;
         _article.Values[KeyThumbMargin] = thumbDistanceSpinEdit.Value;
      }

      protected override void Dispose(bool disposing)
      {
         // The designer container is released only on an explicit Dispose, not from a finalizer.
         if (disposing && (components != null))
            components.Dispose();

         base.Dispose(disposing);
      }

      #region InitializeComponent

      /// <summary>
      /// Builds three rows (width, height and margin), each with a label, a spin editor and a unit
      /// label. The editors start at 200, 150 and 1 until FillItemToControls overwrites them.
      /// </summary>
      private void InitializeComponent()
      {
         thumbHeightSpinEdit = new MySpinEdit();
         thumbWidthSpinEdit = new MySpinEdit();
         myLabelControl4 = new MyLabelControl();
         myLabelControl2 = new MyLabelControl();
         myLabelControl1 = new MyLabelControl();
         myLabelControl3 = new MyLabelControl();
         myLabelControl5 = new MyLabelControl();
         myLabelControl6 = new MyLabelControl();
         thumbDistanceSpinEdit = new MySpinEdit();
         ((ISupportInitialize) (thumbHeightSpinEdit.Properties)).BeginInit();
         ((ISupportInitialize) (thumbWidthSpinEdit.Properties)).BeginInit();
         ((ISupportInitialize) (thumbDistanceSpinEdit.Properties)).BeginInit();
         SuspendLayout();
         // 
         // thumbHeightSpinEdit
         // 
         thumbHeightSpinEdit.EditValue = new decimal(new[] {150, 0, 0, 0}); //default per globalem Style!!!!!!!!!!!!!!!
         thumbHeightSpinEdit.Location = new Point(78, 53);
         thumbHeightSpinEdit.Name = "thumbHeightSpinEdit";
         thumbHeightSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         thumbHeightSpinEdit.Properties.Appearance.Options.UseFont = true;
         thumbHeightSpinEdit.Properties.AutoHeight = false;
         thumbHeightSpinEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
         thumbHeightSpinEdit.Properties.IsFloatValue = false;
         thumbHeightSpinEdit.Properties.Mask.EditMask = "N00";
         thumbHeightSpinEdit.Properties.MaxValue = new decimal(new[] {1000, 0, 0, 0});
         thumbHeightSpinEdit.Properties.MinValue = new decimal(new[] {6, 0, 0, 0});
         thumbHeightSpinEdit.Size = new Size(61, 30);
         thumbHeightSpinEdit.TabIndex = 4;
         thumbHeightSpinEdit.ToolTip = "Height";
         // 
         // thumbWidthSpinEdit
         // 
         thumbWidthSpinEdit.EditValue = new decimal(new[] {200, 0, 0, 0}); //default per globalem Style!!!!!!!!!!!!!!!
         thumbWidthSpinEdit.Location = new Point(78, 16);
         thumbWidthSpinEdit.Name = "thumbWidthSpinEdit";
         thumbWidthSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         thumbWidthSpinEdit.Properties.Appearance.Options.UseFont = true;
         thumbWidthSpinEdit.Properties.AutoHeight = false;
         thumbWidthSpinEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
         thumbWidthSpinEdit.Properties.IsFloatValue = false;
         thumbWidthSpinEdit.Properties.Mask.EditMask = "N00";
         thumbWidthSpinEdit.Properties.MaxValue = new decimal(new[] {1000, 0, 0, 0});
         thumbWidthSpinEdit.Properties.MinValue = new decimal(new[] {6, 0, 0, 0});
         thumbWidthSpinEdit.Size = new Size(61, 30);
         thumbWidthSpinEdit.TabIndex = 1;
         thumbWidthSpinEdit.ToolTip = "Width";
         // 
         // myLabelControl4
         // 
         myLabelControl4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         myLabelControl4.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
         myLabelControl4.IsGrayed = false;
         myLabelControl4.Location = new Point(147, 58);
         myLabelControl4.Name = "myLabelControl4";
         myLabelControl4.Size = new Size(27, 19);
         myLabelControl4.TabIndex = 5;
         myLabelControl4.Text = "Pixel";
         // 
         // myLabelControl2
         // 
         myLabelControl2.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         myLabelControl2.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
         myLabelControl2.IsGrayed = false;
         myLabelControl2.Location = new Point(147, 21);
         myLabelControl2.Name = "myLabelControl2";
         myLabelControl2.Size = new Size(27, 19);
         myLabelControl2.TabIndex = 2;
         myLabelControl2.Text = "Pixel";
         // 
         // myLabelControl1
         // 
         myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
         myLabelControl1.IsGrayed = false;
         myLabelControl1.Location = new Point(16, 21);
         myLabelControl1.Name = "myLabelControl1";
         myLabelControl1.Size = new Size(38, 19);
         myLabelControl1.TabIndex = 0;
         myLabelControl1.Text = "Breite:";
         // 
         // myLabelControl3
         // 
         myLabelControl3.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         myLabelControl3.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
         myLabelControl3.IsGrayed = false;
         myLabelControl3.Location = new Point(16, 58);
         myLabelControl3.Name = "myLabelControl3";
         myLabelControl3.Size = new Size(36, 19);
         myLabelControl3.TabIndex = 3;
         myLabelControl3.Text = "Höhe:";
         // 
         // myLabelControl5
         // 
         myLabelControl5.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         myLabelControl5.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
         myLabelControl5.IsGrayed = false;
         myLabelControl5.Location = new Point(16, 94);
         myLabelControl5.Name = "myLabelControl5";
         myLabelControl5.Size = new Size(54, 19);
         myLabelControl5.TabIndex = 6;
         myLabelControl5.Text = "Abstand:";
         // 
         // myLabelControl6
         // 
         myLabelControl6.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         myLabelControl6.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
         myLabelControl6.IsGrayed = false;
         myLabelControl6.Location = new Point(147, 94);
         myLabelControl6.Name = "myLabelControl6";
         myLabelControl6.Size = new Size(27, 19);
         myLabelControl6.TabIndex = 8;
         myLabelControl6.Text = "Pixel";
         // 
         // thumbDistanceSpinEdit
         // 
         thumbDistanceSpinEdit.EditValue = new decimal(new[] {1, 0, 0, 0});
         thumbDistanceSpinEdit.Location = new Point(78, 89);
         thumbDistanceSpinEdit.Name = "thumbDistanceSpinEdit";
         thumbDistanceSpinEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
         thumbDistanceSpinEdit.Properties.Appearance.Options.UseFont = true;
         thumbDistanceSpinEdit.Properties.AutoHeight = false;
         thumbDistanceSpinEdit.Properties.Buttons.AddRange(new[] {new EditorButton(ButtonPredefines.Combo)});
         thumbDistanceSpinEdit.Properties.IsFloatValue = false;
         thumbDistanceSpinEdit.Properties.Mask.EditMask = "N00";
         thumbDistanceSpinEdit.Properties.MaxValue = new decimal(new[] {100, 0, 0, 0});
         thumbDistanceSpinEdit.Properties.MinValue = new decimal(new[] {1, 0, 0, 0});
         thumbDistanceSpinEdit.Size = new Size(61, 30);
         thumbDistanceSpinEdit.TabIndex = 7;
         thumbDistanceSpinEdit.ToolTip = "Distance";
         // 
         // ConfigurePreviewControl
         // 
         Appearance.BackColor = Color.FromArgb(247, 247, 247);
         Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
         Appearance.ForeColor = Color.FromArgb(54, 59, 67);
         Appearance.Options.UseBackColor = true;
         Appearance.Options.UseFont = true;
         Appearance.Options.UseForeColor = true;
         AutoScaleMode = AutoScaleMode.None;
         Controls.Add(thumbDistanceSpinEdit);
         Controls.Add(thumbHeightSpinEdit);
         Controls.Add(myLabelControl6);
         Controls.Add(thumbWidthSpinEdit);
         Controls.Add(myLabelControl4);
         Controls.Add(myLabelControl5);
         Controls.Add(myLabelControl2);
         Controls.Add(myLabelControl3);
         Controls.Add(myLabelControl1);
         Name = "ConfigurePreviewControl";
         Padding = new Padding(16);
         Size = new Size(192, 132);
         ((ISupportInitialize) (thumbHeightSpinEdit.Properties)).EndInit();
         ((ISupportInitialize) (thumbWidthSpinEdit.Properties)).EndInit();
         ((ISupportInitialize) (thumbDistanceSpinEdit.Properties)).EndInit();
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion
   }
}
