/*
 * Declares an event-argument type that carries no data beyond EventArgs.
 */
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using System;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange {
	public class EditControlValueChangedEventArgs : EventArgs {
	}
}
