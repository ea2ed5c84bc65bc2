/*
 * Holds a grid row's name, type, description and an arbitrary tag; ToString returns Name for
 * display.
 */
using DevExpress.XtraGrid.Columns;

namespace SolsaRel.Specialized.MainForm.CustomGrid
{
	public class MyMainFormBaseGridItemData
	{
		public virtual string Name { get; set; }
		public virtual string Type { get; set; }
		public virtual string Description { get; set; }
		public override string ToString()
		{
			return Name;
		}
		public object Tag { get; set; }
	}
}
