/*
 * Supplies a static text label for one style field. The label's size and boldness pick one of six
 * label classes. A new label shows the definition's title, keeps its own size, is left out of tab
 * order and has no border. No events are wired, so a label never notifies the owner. With create
 * false the control registered under the field ID is returned, and uiFieldDefinition is not used
 * on either path.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Newtonsoft.Json.Linq;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.ColorSelection.Environment;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ColumnWidths;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssGradientSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontFamilySelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontSizeSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Main;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using HorzAlignment = DevExpress.Utils.HorzAlignment;
using StyleDefault = NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.StyleDefault;

#endregion

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
    public class FieldCreationImplLabel : FieldCreationImplBase
    {
        public FieldCreationImplLabel(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }


        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // This cast runs before the create check, so even the lookup path throws
            // InvalidCastException when FieldDefinition is not a label definition.
            WebStyleFieldDefinitionLabel def = (WebStyleFieldDefinitionLabel) FieldDefinition;

            LabelControl labelControl;
            if (create == true)
            {
                // Size picks the family and Bold picks the variant. For example, Small with Bold
                // true gives MyLabelSmallBoldControl, and Standard with Bold false gives
                // MyLabelControl. Each variant copies IsGrayed from the definition.
                switch (def.Size)
                {
                    case WebStyleFieldDefinitionLabel.LabelSize.Standard:
                        labelControl = (def.Bold == false) ? (LabelControl) new MyLabelControl() { IsGrayed = def.IsGrayed } : new MyLabelBoldControl() { IsGrayed = def.IsGrayed };
                        break;
                    case WebStyleFieldDefinitionLabel.LabelSize.Small:
                        labelControl = (def.Bold == false) ? new MyLabelSmallControl() { IsGrayed = def.IsGrayed } : new MyLabelSmallBoldControl() { IsGrayed = def.IsGrayed };
                        break;
                    case WebStyleFieldDefinitionLabel.LabelSize.Large:
                        labelControl = (def.Bold == false) ? new MyLargeLabelControl() { IsGrayed = def.IsGrayed } : new MyLargeBoldLabelControl() { IsGrayed = def.IsGrayed };
                        break;
                    default:
                        // Any Size value without a case throws, so a new LabelSize member needs
                        // its own case here.
                        throw new ArgumentOutOfRangeException();
                }

                labelControl.Text = def.Title;
                // With AutoSizeMode set to None the label does not resize itself to its text.
                // TabStop false means keyboard navigation passes over it.
                labelControl.AutoSizeMode = LabelAutoSizeMode.None;
                labelControl.TabStop = false;
                labelControl.BorderStyle = BorderStyles.NoBorder;
            }
            else
            {
                // The cast throws InvalidCastException if the control registered under the ID is
                // not a LabelControl.
                labelControl = (LabelControl) creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult
            {
                Control = labelControl
            };
        }
    }
}
