/*
 * Builds one FieldCreationInformation for each style field definition, all sharing the same owning
 * control, tooltip controller and creation host. The list keeps the input order, which
 * FieldCreationController relies on when it pairs entries with the other field lists by index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.Common.Creation
{
	public class FieldCreationInformationCollection : List<FieldCreationInformation>
	{
		#region factory

		public static FieldCreationInformationCollection Create(IEnumerable<WebStyleFieldDefinitionBase> fieldDefinitions,
			Control owningControl, ToolTipController toolTipController, IControlsCreationHost creationHost)
		{
			FieldCreationInformationCollection result = new FieldCreationInformationCollection();

			result.AddRange(
				fieldDefinitions.Select(fieldDefinition => new FieldCreationInformation(fieldDefinition, owningControl,
					toolTipController, creationHost)));

			return result;
		}

		#endregion
	}
}
