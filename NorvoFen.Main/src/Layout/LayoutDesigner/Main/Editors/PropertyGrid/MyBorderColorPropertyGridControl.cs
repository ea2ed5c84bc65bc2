/*
 * Gives a PropertyGrid with automatic scaling turned off that registers its service provider once
 * its window handle exists.
 */
using System;
using System.Drawing.Text;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.PropertyGrid
{
	public class MyBorderColorPropertyGridControl : System.Windows.Forms.PropertyGrid
	{
		public MyBorderColorPropertyGridControl()
		{
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Runs after base creation, once the handle exists.
			MyPropertyGridExtensions.SetServiceProviderToPropertyGrid(this);
		}
	}
}
