/*
 * Supplies the label for an HTML annotation field, choosing one of two label types by the
 * definition's UseAlternativeRenderer flag. With the flag set it creates or looks up an
 * ExtendedHtmlLabelAlternative with no further setup. Otherwise it creates a transparent
 * ExtendedHtmlLabel with no padding and attaches a SizeChanged handler that sets the text again so
 * the height comes out right. On reuse the existing label is fetched by field ID and no handler is
 * added.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Misc;
using System.Windows.Forms;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using System.Drawing;
using NorvoFen.Main.PageItems.Common.Layouting;

namespace NorvoFen.Main.PageItems.Common.Creation.Impls
    {
    public class FieldCreationImplHtmlAnnotation : FieldCreationImplBase
        {

        public FieldCreationImplHtmlAnnotation(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
            {
            }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
            {
            // The cast comes before the create check, so the definition must be an HTML annotation
            // definition even on reuse.
            WebStyleFieldDefinitionHtmlAnnotation field = (WebStyleFieldDefinitionHtmlAnnotation)FieldDefinition;

            if (field.UseAlternativeRenderer)
                {
                ExtendedHtmlLabelAlternative label;
                if (create)
                    {
                    label = new ExtendedHtmlLabelAlternative();
                    }
                else
                    {
                    // On reuse this cast must match the flag; if the stored control was made by
                    // the other renderer branch, the cast throws.
                    label = (ExtendedHtmlLabelAlternative)creationContext.FindControl(FieldDefinition.ID);
                    }

                return new CreationResult { Control = label };
                }
            else
                {
                ExtendedHtmlLabel label;
                if (create)
                    {
                    label = new ExtendedHtmlLabel
                        {
                        BackColor = Color.Transparent,
                        Padding = new System.Windows.Forms.Padding(0, 0, 0, 0),
                        Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
                        };

                    // The handler reads the label from sender rather than from the captured
                    // variable, so it acts on whichever ExtendedHtmlLabel raised the event.
                    EventHandler WB = delegate(object sender, EventArgs args)
                        {
                        // Hack!!! Der WebBrowser lässt die Control Height so, wie sie reingehandelt wird. Die resultierende
                        // höhe ist aber kleiner als die Control Height (=SizeChanged event). Wenn man das 2. mal
                        // die Text-Eigenschaft setzt, stimmt die Control-Höhe dann.
                        ExtendedHtmlLabel extendedHtmlLabel = (ExtendedHtmlLabel)sender;
                        string txt = extendedHtmlLabel.Text;
                        // The text is saved, cleared and set back, which is the second assignment
                        // the note above relies on; clearing first makes the final assignment a
                        // real change of value.
                        extendedHtmlLabel.Text = string.Empty;
                        extendedHtmlLabel.Text = txt;
                        };

                    // The handler is attached only on creation, so reusing the label does not add
                    // more subscriptions.
                    label.SizeChanged += WB;
                    }
                else
                    {
                    label = (ExtendedHtmlLabel)creationContext.FindControl(FieldDefinition.ID);
                    }

                return new CreationResult { Control = label };
                }
            }
        }
    }
