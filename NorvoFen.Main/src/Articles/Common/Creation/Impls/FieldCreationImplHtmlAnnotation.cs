/*
 * Builds the read-only HTML display control for an annotation field and routes clicks on its
 * links. The field definition chooses between two label types. Only the standard ExtendedHtmlLabel
 * gets a transparent, padding-free look plus resize and link handlers. CheckHandleSpecialLink is
 * public and static so other creators, such as the link label field, share the same handling of
 * app: links.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.ProfilingSource;
using NorvoFen.ToolsConverterRuntime;
using NorvoFen.RuntimeGui.ExtendedControls;
using SolsaRel.Skinning.CustomList;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Processing;
using EltaTor.Tools;
using TheArtOfDev.HtmlRenderer.Core.Entities;
using NorvoFen.Main.ServerBackend;
using EltaTor.Common;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplHtmlAnnotation : FieldCreationImplBase
    {
        public FieldCreationImplHtmlAnnotation(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            var fieldDef = (WebStyleFieldDefinitionHtmlAnnotation)FieldDefinition;

            // The alternative renderer is returned as it is, with no styling and no link or resize
            // handlers.
            if (fieldDef.UseAlternativeRenderer)
            {
                var ctrl = create
                           ? new ExtendedHtmlLabelAlternative()
                           : (ExtendedHtmlLabelAlternative)creationContext.FindControl(FieldDefinition.ID);
                return new CreationResult
                {
                    Control = ctrl,
                };
            }

            var control = create
                          ? new ExtendedHtmlLabel
                          {
                              BackColor = Color.Transparent,
                              Padding = new Padding(0, 0, 0, 0),
                              Margin = new Padding(0, 0, 0, 0)
                          }
                          : (ExtendedHtmlLabel)creationContext.FindControl(FieldDefinition.ID);

            // Handlers are attached only when the control is new; the lookup pass returns the same
            // instance, so attaching again would run each handler twice per event.
            if (create)
            {
                control.SizeChanged += (sender, args) =>
                {
                    // trigger repaint
                    ExtendedHtmlLabel conxtrol = ((ExtendedHtmlLabel)sender);
                    string text = conxtrol.Text;
                    // Setting Text to empty and back forces the label to re-render its content
                    // after a resize.
                    conxtrol.Text = string.Empty;
                    conxtrol.Text = text;
                };
            }

            if (create)
            {
                control.LinkClicked += (sender, args) =>
                {
                    // Handled is true only for app: links this class recognizes; other links are
                    // left to the label's default handling.
                    args.Handled = CheckHandleSpecialLink(args.Link, control);
                };
            }

            return new CreationResult
            {
                Control = control,
            };
        }

        public static bool CheckHandleSpecialLink(string rawUrl, System.Windows.Forms.Control optionalControl = null, Point? optionalMouseLocation = null)
        {
            if (rawUrl.StartsWith("app:"))
            {
                string part = rawUrl.Substring("app:".Length).Trim('/');
                if (part.EqualsNoCase("ShowZpServerDashboard"))
                {
                    ServerBackendDashboardShower.ShowDashboard(false);
                    return true;
                }
                else if (part.StartsWith("ShowExceptionContextMenu("))
                {
                    // For "app:ShowExceptionContextMenu(42)" the text after the opening
                    // parenthesis is "42)", trimming the parentheses leaves "42", and ident
                    // becomes 42.
                    int ident = ConvertHelper.ToInt32(part.Substring("ShowExceptionContextMenu(".Length).Trim(new[] { '(', ')' }));

                    ErrorHandling.ExceptionContextMenuHelper.ShowMenu(
                        ident,
                        optionalControl,
                        optionalMouseLocation ?? Control.MousePosition);

                    return true;
                }
            }

            return false;
        }
    }
}
