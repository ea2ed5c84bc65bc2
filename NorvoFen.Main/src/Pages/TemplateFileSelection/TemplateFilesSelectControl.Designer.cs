using DevExpress.Utils;
using System.ComponentModel;

namespace NorvoFen.Main.Pages.TemplateFileSelection
{
	partial class TemplateFilesSelectControl
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private ToolTipController toolTipController;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.SuspendLayout();
			// 
			// TemplateFilesSelectControl
			// 
			this.ResumeLayout(false);

		}

	}
}
