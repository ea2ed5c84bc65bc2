/*
 * Editor for a separator form element, which has no settings of its own. It keeps the element it
 * is given and always reports itself valid to store. It never asks its host to refresh, because
 * subscriptions to its update-UI event are dropped. Its only content is a centered, word-wrapped
 * placeholder label laid out from resources.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements
{
   public class FormElementEditSeparatorUserControl : SolsaRel.General.Base.DevExpressXtraUserControlBase, IFormElementControl
   {
      #region Fields

      private WebFormAssetElement _element;
      private IContainer components;
      private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl noElementPlaceholderLabel;
      #endregion

      public FormElementEditSeparatorUserControl()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Only stores the element; nothing shown depends on it, and Element returns null until this
      /// has run.
      /// </summary>
      void IFormElementControl.Initialize(WebFormAssetElement element)
      {
         _element = element;
      }

      public bool IsValidToStore()
      {
         return true;
      }

      public WebFormAssetElement Element
      {
         get { return _element; }
      }

      /// <summary>
      /// Handlers passed to add are discarded, so a host that subscribes here is never called back
      /// by this control.
      /// </summary>
      event EventHandler IFormElementControl.NeedUpdatUI
      {
         add
         {
            // Ignore
         }
         remove
         {
            // Ignore
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormElementEditSeparatorUserControl));
         this.noElementPlaceholderLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
         this.SuspendLayout();
         // 
         // noElementPlaceholderLabel
         // 
         resources.ApplyResources(this.noElementPlaceholderLabel, "noElementPlaceholderLabel");
         this.noElementPlaceholderLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("noElementPlaceholderLabel.Appearance.DisabledImage")));
         this.noElementPlaceholderLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("noElementPlaceholderLabel.Appearance.GradientMode")));
         this.noElementPlaceholderLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("noElementPlaceholderLabel.Appearance.HoverImage")));
         this.noElementPlaceholderLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("noElementPlaceholderLabel.Appearance.Image")));
         this.noElementPlaceholderLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("noElementPlaceholderLabel.Appearance.PressedImage")));
         this.noElementPlaceholderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.noElementPlaceholderLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         this.noElementPlaceholderLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
         this.noElementPlaceholderLabel.Name = "noElementPlaceholderLabel";
         // 
         // FormElementEditSeparatorUserControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.noElementPlaceholderLabel);
         this.Name = "FormElementEditSeparatorUserControl";
         this.ResumeLayout(false);
      }

      #endregion

   }
}
