/*
 * Builds one FieldCreationInformation per field definition, in input order, all sharing the same
 * owning control and creation host.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;

namespace NorvoFen.Main.UI.PageItems.Common.Creation
{
	public class FieldCreationInformationCollection : List<FieldCreationInformation>
	{
		/// <summary>
		/// An empty sequence yields an empty collection, while a null sequence throws when the
		/// foreach starts.
		/// </summary>
		public static FieldCreationInformationCollection Create(IEnumerable<WebStyleFieldDefinitionBase> fieldDefinitions, Control owningControl, IControlsCreationHost creationHost)
		{
			var result = new FieldCreationInformationCollection();

			foreach (var fieldDefinition in fieldDefinitions)
			{
				result.Add(new FieldCreationInformation(fieldDefinition, owningControl, creationHost));
			}

			return result;
		}
	}
}
