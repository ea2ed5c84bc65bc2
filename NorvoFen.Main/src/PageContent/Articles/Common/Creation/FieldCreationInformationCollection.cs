/*
 * Builds one FieldCreationInformation per field definition in input order, all sharing the same
 * owning control, tooltip controller and creation host. No controls exist until each entry's
 * CreateControl is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	public class FieldCreationInformationCollection : List<FieldCreationInformation>
	{
		public static FieldCreationInformationCollection Create(IEnumerable<WebStyleFieldDefinitionBase> fieldDefinitions, Control owningControl, MyToolTipController toolTipController, IControlsCreationHost creationHost)
		{
			var ret = new FieldCreationInformationCollection();
			ret.AddRange(fieldDefinitions.Select(fieldDefinition => new FieldCreationInformation(fieldDefinition, owningControl, toolTipController, creationHost)));
			return ret;
		}
	}
}
