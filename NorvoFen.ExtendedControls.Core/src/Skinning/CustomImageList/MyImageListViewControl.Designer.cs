using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.WinForms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageList
{
    public class MyImageListViewControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            imageListView = new Manina.Windows.Forms.ImageListView();

            SuspendLayout();
            // 
            // imageListView
            // 
            imageListView.BorderStyle = BorderStyle.None;
            imageListView.ColumnHeaderFont = new Font("Microsoft Sans Serif", 8.25F);
            imageListView.Dock = DockStyle.Fill;
            imageListView.GroupHeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            imageListView.Location = new Point(1, 1);
            imageListView.Name = "imageListView";
            imageListView.PersistentCacheSize = 100L;
            imageListView.Size = new Size(205, 233);
            imageListView.TabIndex = 0;
            // 
            // MyImageListControl
            //
            Appearance.Font = new Font("Segoe UI", 13.0F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(imageListView);
            Name = "MyImageListControl";
            Padding = new Padding(1);
            Size = new Size(207, 235);
            ResumeLayout(false);
        }

        #endregion

        private Manina.Windows.Forms.ImageListView imageListView;

        public MyImageListViewControl()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                BackColor = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Manina.Windows.Forms.ImageListView ListView { get { return imageListView; } }
    }
}
