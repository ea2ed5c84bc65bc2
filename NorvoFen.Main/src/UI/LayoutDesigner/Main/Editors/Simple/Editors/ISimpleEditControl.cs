/*
 * Simple layout edit control: SetOwner and SetItem bind it, EditControlValueChanged reports edits,
 * and IsModified with MarkAsUnmodified tracks changes.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors
{
    public interface ISimpleEditControl
    {
		event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        void SetOwner(ISimpleEditControlOwner owner);

        void SetItem(LayoutConfigurationItem item);

		bool IsModified { get; }

		void MarkAsUnmodified();
    }
}
