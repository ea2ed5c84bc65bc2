/*
 * An IUIService for the bordered property grid; its working member is ShowDialog, which shows the
 * application's own message box in place of the form it is given. The text comes from a private
 * TextBox field named details on that form, read by reflection. A fixed message is used when the
 * field, the box or its text is missing. The answer is OK or Cancel, with Cancel labelled to
 * select the last valid value, and it is returned as the dialog result.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using System.Reflection;
using System.ComponentModel;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.PropertyGrid
{
	internal sealed class MyUIService : IUIService
		{
			private readonly System.Windows.Forms.PropertyGrid propertyGrid;

			internal MyUIService(MyBorderColorPropertyGridControl grid)
			{
				this.propertyGrid = grid;
			}

			public bool CanShowComponentEditor(object component)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public System.Windows.Forms.IWin32Window GetDialogOwnerWindow()
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public void SetUIDirty()
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public bool ShowComponentEditor(object component, IWin32Window parent)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form form)
			{
				PropertyDescriptor desc = propertyGrid.SelectedGridItem.PropertyDescriptor;
				// Works only when the form's type has a non-public instance field named details;
				// if it is absent or is not a TextBox, details stays null.
				FieldInfo? fieldInfo = form.GetType().GetField("details", BindingFlags.Instance | BindingFlags.NonPublic);
				
				TextBox? tb = fieldInfo?.GetValue(form) as System.Windows.Forms.TextBox;
				string? details = tb?.Text;
				if (string.IsNullOrEmpty(details))
				{
					details = "Ungültiger Wert.";
				}

				// The box is owned by the active form, titled with the application title and
				// defaults to OK; the form passed in is never shown itself.
				return MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation() { Owner = MainHost.GetIntelligentActiveForm(), Text = details, Caption = RuntimeBaseConfiguration.ApplicationTitle, Buttons = MessageBoxButtons.OKCancel, Icon = MessageBoxIcon.Exclamation, DefaultButton = MessageBoxDefaultButton.Button1 }.SetButtonText(DialogResult.OK, "OK").SetButtonText(DialogResult.Cancel, "Letzten gültigen Wert auswählen"));
			}

			public void ShowError(Exception ex, string? message)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public void ShowError(Exception ex)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public void ShowError(string message)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public System.Windows.Forms.DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public void ShowMessage(string message, string caption)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public void ShowMessage(string message)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public bool ShowToolWindow(Guid toolWindow)
			{
				throw new NotImplementedException("The method or operation is not implemented.");
			}

			public System.Collections.IDictionary Styles
			{
				get { throw new NotImplementedException("The method or operation is not implemented."); }
			}
		}
}
