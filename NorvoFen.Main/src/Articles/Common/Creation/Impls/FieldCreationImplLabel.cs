/*
 * Creates a label for a label field by picking one of six label classes from the definition's size
 * and bold flag. It then applies the title and turns off auto sizing, the tab stop and the border.
 * Lookup mode fetches the existing label by field ID.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using SolsaRel.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplLabel : FieldCreationImplBase
    {

        public FieldCreationImplLabel(RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base.WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, Layouting.UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The cast runs on both paths, so even a lookup throws if the definition is not a
            // label definition.
            WebStyleFieldDefinitionLabel def = (WebStyleFieldDefinitionLabel)FieldDefinition;

            LabelControl c;
            if (create)
            {
                // Each size has a plain class and a bold class; for example, Small with Bold set
                // yields MyLabelSmallBoldControl. Every branch copies IsGrayed onto the new label.
                switch (def.Size)
                {
                    case WebStyleFieldDefinitionLabel.LabelSize.Normal:
                    {
                        if (!def.Bold)
                        {
                            c = new MyLabelControl
                            {
                                IsGrayed = def.IsGrayed
                            };
                            
                        }
                        else
                        {
                            c = new MyLabelBoldControl()
                            {
                                IsGrayed = def.IsGrayed
                            };
                        }
                    }
                        break;
                    case WebStyleFieldDefinitionLabel.LabelSize.Small:
                    {
                        if (!def.Bold)
                        {
                            var x = new MyLabelSmallControl();
                            c = x;
                            x.IsGrayed = def.IsGrayed;
                        }
                        else
                        {
                            var x = new MyLabelSmallBoldControl();
                            c = x;
                            x.IsGrayed = def.IsGrayed;
                        }
                    }
                        break;
                    case WebStyleFieldDefinitionLabel.LabelSize.Large:
                    {
                        if (!def.Bold)
                        {
                            var x = new MyLargeLabelControl();
                            c = x;
                            x.IsGrayed = def.IsGrayed;
                        }
                        else
                        {
                            var x = new MyLargeBoldLabelControl();
                            c = x;
                            x.IsGrayed = def.IsGrayed;
                        }
                    }
                        break;
                    default:
                        // A size value other than Normal, Small or Large stops creation with
                        // ArgumentOutOfRangeException.
                        throw new ArgumentOutOfRangeException();
                }
                // These settings run after the switch because they apply to every label class
                // alike through the common LabelControl type.
                c.Text = def.Title;
                // With auto sizing off, the label keeps the size the layout gives it instead of
                // resizing to fit its text.
                c.AutoSizeMode = LabelAutoSizeMode.None;
                c.TabStop = false;
                c.BorderStyle = BorderStyles.NoBorder;
            }
            else
            {
                // The cast throws if the registered control is not a LabelControl.
                c = (LabelControl)creationContext.FindControl(FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = c
            };

        }
    }
}
