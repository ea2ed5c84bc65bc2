/*
 * A drop-down font editor that shows, in a single-line popup edit, a summary of the values held by
 * the embedded drop-down content control. Nearly every interface member forwards to that inner
 * control: values, the modified flag, the owner and the item. After a value is set, or changes
 * inside the popup, updateEditText rebuilds the summary from the inner control's GetValues.
 * Changes made inside the popup are raised again as this control's EditControlValueChanged event,
 * with this control as sender.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.ComplexEdits.Generic.ExtendedGrids;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.ComplexEdits.Generic.ListOfLinks;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.ColorEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.DateEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.FilePathSelect;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.FontEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.FontEdit.FontStyleCheckEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.FontEdit.FontTotalSizeEdit;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.ImageSelectors.BackgroundImageSelect;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.ImageSelectors.ImageSelect;
using NorvoFen.RuntimeGui.Webbing.Editors.Dynamic.SimpleEdits.GenericEdits.NumericIntEditWithSlider;
using SolsaRel.General.Base;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple.Editors
{
	public partial class SimpleFontEditControl : DevExpressXtraUserControlBase,
		IGetSetValue, IModifyAware, IGetSetValueArray, ISimpleEditControl
	{
		/// <summary>
		/// Outside design mode the control shrinks to the edit box size (330×20 in the designer
		/// layout instead of 330×227), and the change handler is attached only in that case.
		/// </summary>
		public SimpleFontEditControl()
		{
			InitializeComponent();
			if (!DesignMode)
			{
				this.Width = this.popupContainerEdit1.Width;
				this.Height = this.popupContainerEdit1.Height;
				this.simpleFontEditDropDownContentControl1.EditControlValueChanged +=
					this.simpleFontEditDropDownContentControl1_EditControlValueChanged;
			}
		}

		private void simpleFontEditDropDownContentControl1_EditControlValueChanged(
			object sender, EventArgs e)
		{
			// The summary text is refreshed before subscribers are notified, so handlers that read
			// the edit text already see the new value.
			updateEditText();
			EventHandler<EditControlValueChangedEventArgs> handler = this.EditControlValueChanged;
			if (handler != null)
			{
				handler(this, new EditControlValueChangedEventArgs());
			}
		}

		#region IGetSetValue Members

		/// <summary>
		/// The getter reads the inner control's value; the setter writes it there and then
		/// refreshes the summary text.
		/// </summary>
		object IGetSetValue.ControlValue
		{
			get
			{
				return ((IGetSetValue)this.simpleFontEditDropDownContentControl1).ControlValue;
			}
			set
			{
				((IGetSetValue)this.simpleFontEditDropDownContentControl1).ControlValue = value;
				updateEditText();
			}
		}

		/// <summary>
		/// Joins every value from the inner control with ", " in dictionary order, and turns null
		/// values into empty text. Example: "Arial", 12, null gives "Arial, 12, ", which is trimmed
		/// to "Arial, 12". A leading null adds no separator, because the separator is only added
		/// once the result is non-empty.
		/// </summary>
		private void updateEditText()
		{
			var valueDictionary = new StringObjectDictionary();
			((IGetSetValueArray)this.simpleFontEditDropDownContentControl1).GetValues(valueDictionary);
			string resultString = string.Empty;
			foreach (DictionaryEntry entry in valueDictionary)
			{
				if (!string.IsNullOrEmpty(resultString))
				{
					resultString += ", ";
				}
				resultString += (entry.Value == null ? string.Empty : entry.Value.ToString());
			}
			// TrimEnd removes separators left behind by empty trailing values. It also strips any
			// spaces or commas that end the last value itself.
			this.popupContainerEdit1.Text = resultString.TrimEnd(new[] { ' ', ',' });
		}

		#endregion // IGetSetValue Members

		#region IModifyAware Members

		/// <summary>
		/// Goes through the IModifyAware implementation, so it reports the inner control's flag.
		/// </summary>
		bool ISimpleEditControl.IsModified
		{
			get
			{
				return ((IModifyAware)this).IsModified;
			}
		}

		/// <summary>
		/// Clears the flag on the inner control, since this control holds no modified state of its
		/// own.
		/// </summary>
		void ISimpleEditControl.MarkAsUnmodified()
		{
			((IModifyAware)this).IsModified = false;
		}

		bool IModifyAware.IsModified
		{
			get
			{
				return ((IModifyAware)this.simpleFontEditDropDownContentControl1).IsModified;
			}
			set
			{
				((IModifyAware)this.simpleFontEditDropDownContentControl1).IsModified = value;
			}
		}

		#endregion // IModifyAware Members

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

		/// <summary>
		/// The owner is stored here and also passed on to the inner control.
		/// </summary>
		void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
		{
			_owner = owner;
			((ISimpleEditControl)this.simpleFontEditDropDownContentControl1).SetOwner(owner);
		}

		private ISimpleEditControlOwner _owner;

		/// <summary>
		/// The item is stored here and also passed on to the inner control, which uses it for its
		/// own editing.
		/// </summary>
		void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
		{
			_item = item;
			((ISimpleEditControl)this.simpleFontEditDropDownContentControl1).SetItem(item);
		}

		private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
		{
		}

		private LayoutConfigurationItem _item;

		/// <summary>
		/// Loading values refreshes the summary text; GetValues below only reads and leaves the
		/// text as it is.
		/// </summary>
		void IGetSetValueArray.SetValues(StringObjectDictionary valuesToReadFrom)
		{
			((IGetSetValueArray)this.simpleFontEditDropDownContentControl1).SetValues(valuesToReadFrom);
			updateEditText();
		}

		void IGetSetValueArray.GetValues(StringObjectDictionary valuesToWriteTo)
		{
			((IGetSetValueArray)this.simpleFontEditDropDownContentControl1).GetValues(valuesToWriteTo);
		}
	}
}
