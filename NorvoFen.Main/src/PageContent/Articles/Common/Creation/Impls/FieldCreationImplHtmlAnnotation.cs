/*
 * Builds or retrieves a read-only HTML label for an annotation field and handles links that use
 * the app: scheme. The definition's UseAlternativeRenderer flag selects one of two label types,
 * and that flag is read on both the create and the lookup path. Each lookup casts to the type the
 * flag currently selects. The public static CheckHandleSpecialLink is used by the standard label's
 * LinkClicked handler.
 */
using System.Drawing;
using System.Windows.Forms;
using JetBrains.Annotations;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.Main.PageContent.ParagraphColumns;
using NorvoFen.Main.ServerBackend;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation.Impls
{
	public class FieldCreationImplHtmlAnnotation : FieldCreationImplBase
	{
		public FieldCreationImplHtmlAnnotation([NotNull] WebStyleFieldDefinitionBase fieldDefinition)
			: base(fieldDefinition)
		{
		}

		public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
		{
			var def = (WebStyleFieldDefinitionHtmlAnnotation)FieldDefinition;

			if (def.UseAlternativeRenderer)
			{
				ExtendedHtmlLabelAlternative loc1;
				if (create)
				{
					loc1 = new ExtendedHtmlLabelAlternative();
					// The alternative label only gets its formatting applied; no size or link
					// handlers are attached to it.
					ExtendedHtmlLabelExtensions.ApplyFormatting(loc1);
				}
				else
				{
					loc1 = (ExtendedHtmlLabelAlternative)creationContext.FindControl(FieldDefinition.ID);
				}
				return new CreationResult { Control = loc1 };
			}
			else
			{
				ExtendedHtmlLabel control1;

				if (create)
				{
					var loc = new ExtendedHtmlLabel
					{
						BackColor = Color.Transparent,
						Padding = new Padding(0),
						Margin = new Padding(0),
					};
					// On every size change the text is cleared and then set back, so the label
					// takes in its content again at the new size instead of receiving the
					// identical string.
					loc.SizeChanged += (sender, _) =>
					{
						var control = (ExtendedHtmlLabel)sender;
						string currentText = control.Text;
						control.Text = string.Empty;
						control.Text = currentText;
					};
					loc.LinkClicked += (_, args) =>
					{
						// Handled is true only for links that CheckHandleSpecialLink recognises;
						// all other links stay unhandled.
						args.Handled = CheckHandleSpecialLink(args.Link, loc);
					};
					control1 = loc;
				}
				else
				{
					control1 = (ExtendedHtmlLabel)creationContext.FindControl(FieldDefinition.ID);
				}
			
				return new CreationResult
				{
					Control = control1
				};
			}
		}


		public static bool CheckHandleSpecialLink(string rawUrl, Control optionalControl = null, Point? optionalMouseLocation = null)
		{
			if (rawUrl.StartsWith(@"app:"))
			{
				string cleanUrl = rawUrl.Substring(@"app:".Length).Trim('/');
				// This command name is compared without regard to case, whereas the prefix checks
				// use case-sensitive StartsWith.
				if (cleanUrl.EqualsNoCase("ShowZpServerDashboard"))
				{
					ServerBackendDashboardShower.ShowDashboard(ServerBackendDashboardShower.Mode.Dashboard);
					return true;
				}
				else if (cleanUrl.StartsWith(@"ShowExceptionContextMenu("))
				{
					// Example: "app:ShowExceptionContextMenu(42)" leaves "42)" after the prefix,
					// trimming parentheses gives "42", and the id becomes 42.
					string cleanUrl2 = cleanUrl.Substring(@"ShowExceptionContextMenu(".Length).Trim('(', ')');
					var id = ConvertHelper.ToInt32(cleanUrl2);
					// When no location is passed, the menu falls back to the current screen
					// position of the mouse.
					ExceptionContextMenuHelper.ShowMenu(id, optionalControl, optionalMouseLocation ?? Control.MousePosition);
					return true;
				}
			}

			// Links that do not use the app: scheme, and unknown app: commands, are left to the
			// caller.
			return false;
		}
	}
}
