/*
 * Finds the content container of a BuddyW page by climbing from a text element to its nearest
 * enclosing table cell.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.BuddyW.Importer
{
	internal class BuddyWContentNodeDetector : GeneralContentNodeDetector
	{
		public BuddyWContentNodeDetector(ImportedPage page, XmlDocument doc)
	: base(page, doc)
		{}



		public override XmlNode Detect()
		{
			// Find any paragraph tag '<p>...</p>' or line break tag '<br>' or any font tag '<font>...</font>'.
			// If such a tag could be found, select the nearest parent <td> tag.

			XmlNode node = (Doc.SelectSingleNode(".//p") ?? Doc.SelectSingleNode(".//br") ?? Doc.SelectSingleNode(".//font"));
			// The ?? chain prefers any <p> over any <br>, even an earlier one. Example: for
			// <td><table>menu</table></td><td><p>Text</p></td> the second <td> is returned.
			while (node != null)
			{
				// Search for parent tag.
				node = node.ParentNode;
				if ((node != null) && node.Name.EqualsNoCase("td"))
				{
					// Technically, menu item links reside in a table while content resides in a <td> node "next" to
					// the menu link table. So all we need to do is to go up to the nearest <td> to be on the search
					// for a good content <td> node. Then stop searching and go for this content <td> node.
					break;
				}
			}

			// Reached when none of the three tags exists or the chosen one sits in no <td>.
			if (node == null)
			{
				return (base.Detect());
			}
			return (node);
		}
	}
}
