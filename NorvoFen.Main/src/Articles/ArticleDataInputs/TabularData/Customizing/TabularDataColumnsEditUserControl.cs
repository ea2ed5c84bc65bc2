/*
 * Edits the column definitions of one tabular field in a list box, with a type-specific editor
 * control for the selected column. SetInformation reads the columns from the value dictionary,
 * keeps them as the starting snapshot and wraps each in a TabularDataColumnWrapper. Selecting an
 * item shows a matching editor, and whenever the selection moves, the previous editor's contents
 * are first written back into its column model. GetInformation flushes the open editor and
 * renumbers Index by list position. It then pairs each column with the clone taken when it was
 * loaded, and writes the columns back, optionally reordering cell content. HasChangedStructure
 * repeats that into a scratch dictionary and compares the result with the snapshot, while two
 * flags mute selection handling during refills and moves.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Customizing.Elements;
using NorvoFen.Main.Properties;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomUserControl;
using SolsaRel.Specialized.MessageBox;
using EltaTor.Tools;
using ZetaAsync;

#endregion

namespace NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Customizing
{
	public partial class TabularDataColumnsEditUserControl : DevExpressXtraUserControlBase
	{
		/// <summary>
		/// Ties a column model to the list box; OrderPosition reads and writes Element.Index, so
		/// reordering in the list box changes the model's index directly.
		/// </summary>
		private class TabularDataColumnWrapper : IOrderPosition
		{
			public TabularDataColumnWrapper(TabularDataColumnModel element, int orderPosition)
			{
				Element = element;
				// The clone is the "old" half that GetInformation pairs with the edited model; it
				// is null when the element reports IsEmpty.
				OriginalElement = element.IsEmpty() ? null : element.Clone();
				((IOrderPosition) this).OrderPosition = orderPosition;
			}

			public TabularDataColumnModel Element { get; }

			public TabularDataColumnModel OriginalElement { get; }

			int IOrderPosition.OrderPosition
			{
				get => Element.Index;
				set => Element.Index = value;
			}

			void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation information)
			{
			}

			/// <summary>
			/// Supplies the list box text; a column without a name shows a formatted resource text
			/// built from its type's enum description.
			/// </summary>
			public override string ToString()
			{
				if (Element == null)
				{
					return Resources.ElementWrapperEmpty;
				}
				return string.IsNullOrEmpty(Element.Name) 
					? string.Format(Resources.ElementWrapperEmptyName, StringHelper.GetEnumDescription(Element.GetRealType(), true))
					: Element.Name;
			}
		}

		private Control _elementEditControl;
		private bool _insideFillElementList;
		private bool _ignoreSelectionChange;
		private TabularDataColumnWrapper _previousFormElement;
		private StringObjectDictionary _values;
		private string _fieldName;
		private TabularDataColumnModel[] _elementsInitial;

		public TabularDataColumnsEditUserControl()
		{
			InitializeComponent();
		}

		public bool HasChangedStructure
		{
			get
			{
				// Reading this property has side effects: GetInformation saves the open editor
				// into its model and renumbers Index, but writes only into this throwaway
				// dictionary and skips cell reordering.
				var valuesToCheck = new StringObjectDictionary();
				GetInformation(valuesToCheck, _fieldName, false);
				var currElements = TabularDataController.GetTabularDataColumns(valuesToCheck, _fieldName);
				bool isEqual = currElements.IsSameAs(_elementsInitial);
				return !isEqual;
			}
		}

		public void SetInformation(StringObjectDictionary values, string fieldName)
		{
			_values = (StringObjectDictionary) values.Clone();
			_fieldName = fieldName;
			// Snapshot read before the list is filled; HasChangedStructure compares against it
			// with IsSameAs.
			_elementsInitial = TabularDataController.GetTabularDataColumns(values, fieldName);
			fillElementList(values, fieldName);
			PerformUpdateUI();
		}

		public void GetInformation(StringObjectDictionary values, string fieldName, bool reorderColumnData = true)
		{
			// The open editor still holds edits that have not reached the model; saving first
			// makes them part of the output.
			if (elementsListBox.SelectedItem is TabularDataColumnWrapper)
			{
				saveFormElement();
			}

			elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.ContinuedIsFinishedSynchronously);
			var tableColumnChanges = new List<TabularDataColumnOldNewModel>();
			for (int i = 0; i < elementsListBox.ItemCount; i++)
			{
				var element = (TabularDataColumnWrapper) elementsListBox.Items[i];
				// Index follows the visible list order, e.g. the third item gets Index 2, whatever
				// value it had before.
				element.Element.Index = i;
				tableColumnChanges.Add(new TabularDataColumnOldNewModel
				{
					Old = element.OriginalElement,
					New = element.Element
				});
			}

			if (reorderColumnData)
			{
				// Each Old/New pair lets the controller move stored cell content to match renamed,
				// moved or new columns before the column list is replaced.
				TabularDataController.ReorderColumnContent(tableColumnChanges.ToArray(), values, fieldName);
			}

			TabularDataController.PutTabularDataColumns(values, fieldName, tableColumnChanges.Select(c => c.New).ToArray());
		}

		public bool IsValidToStore()
		{
			// Valid only if the open editor (when one exists) accepts its input and every column
			// passes isElementValid.
			bool ret = _elementEditControl == null || ((ITabularDataElementControl) _elementEditControl).IsValidToStore();
			ret = ret && areAllElementsValid();
			return ret;
		}

		private bool areAllElementsValid()
		{
			for (int i = 0; i < elementsListBox.ItemCount; i++)
			{
				var element = (TabularDataColumnWrapper) elementsListBox.Items[i];

				if (!isElementValid(element.Element))
				{
					return false;
				}
			}

			return true;
		}

		private static bool isElementValid(TabularDataColumnModel element)
		{
			return true;
		}

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				// Import stays enabled while the list holds fewer than 11 items.
				buttonImportImage.Enabled = elementsListBox.Items.Count < 11;

				buttonDelete.Enabled = elementsListBox.SelectedItem != null;
				// Move up needs an item above the selection and move down an item below it; with 3
				// items, index 0 disables up and index 2 disables down.
				buttonMoveUp.Enabled = elementsListBox.SelectedItem != null && elementsListBox.SelectedIndex > 0;
				buttonMoveDown.Enabled = elementsListBox.SelectedItem != null && elementsListBox.SelectedIndex < elementsListBox.Items.Count - 1;

				if (elementsListBox.SelectedItem is TabularDataColumnWrapper wrapper)
				{
					// Puts the selected wrapper back into its own slot so the list re-reads its
					// text after the name is edited.
					elementsListBox.SetItemValue(wrapper, elementsListBox.SelectedIndex);
				}
			}
		}

		private void fillElementList(StringObjectDictionary values, string fieldName)
		{
			// Clear, Add and ClearSelection raise SelectedIndexChanged; the flag makes that
			// handler skip saving and switching editors. The finally block resets it even if
			// loading throws.
			_insideFillElementList = true;
			try
			{
				elementsListBox.Items.Clear();

				var elements = TabularDataController.GetTabularDataColumns(values, fieldName);
				if (elements != null)
				{
					int posi = 0;
					foreach (var element in elements)
					{
						// Positions 0, 1, 2, … are assigned in stored order and overwrite each
						// model's Index through the OrderPosition setter.
						elementsListBox.Items.Add(new TabularDataColumnWrapper(element, posi++));
					}
				}

				elementsListBox.ClearSelection();
			}
			finally
			{
				_insideFillElementList = false;
			}
		}

		private void elementsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_ignoreSelectionChange && !_insideFillElementList)
			{
				// The editor still shows the previously selected column, so its edits are saved
				// before _previousFormElement moves on.
				if (_previousFormElement != null)
				{
					saveFormElement();
				}

				_previousFormElement = elementsListBox.SelectedItem as TabularDataColumnWrapper;

				checkShowHideDetails();
				notifyNeedUpdateUI();
			}
		}

		public void SwitchCurrentTypeTo(TabularDataColumnType type)
		{
			var editElement = (ITabularDataElementControl) _elementEditControl;
			// The new type is set on the editor's element before saving. Then the editor is forced
			// to rebuild, because each column type has its own editor control.
			editElement.Element.Type = type.ToString();
			saveFormElement();
			checkShowHideDetails(true);
			notifyNeedUpdateUI();
		}

		private void saveFormElement()
		{
			var editElement = (ITabularDataElementControl) _elementEditControl;
			editElement.GetInformation(editElement.Element);
		}

		private void checkShowHideDetails(bool force = false)
		{
			if (elementsListBox.SelectedItem == null)
			{
				noElementPlaceholderLabel.Visible = true;
				if (_elementEditControl != null)
				{
					_elementEditControl.Visible = false;
				}

				PerformUpdateUI();
				return;
			}

			noElementPlaceholderLabel.Visible = false;
			// The editor is reused while the selected column has the same type; e.g. moving from a
			// Text column to a Numeric one creates a new Numeric editor.
			if (_elementEditControl == null || force || ((ITabularDataElementControl) _elementEditControl).Element.Type != ((TabularDataColumnWrapper) elementsListBox.SelectedItem).Element.Type)
			{
				var oldElement = _elementEditControl;
				_elementEditControl = createElement();

				// The editor takes over the placeholder's tab index, position, anchor and size, so
				// it appears exactly where the placeholder label sits.
				_elementEditControl.TabIndex = noElementPlaceholderLabel.TabIndex;
				_elementEditControl.Left = noElementPlaceholderLabel.Left;
				_elementEditControl.Top = noElementPlaceholderLabel.Top;
				_elementEditControl.Anchor = noElementPlaceholderLabel.Anchor;
				_elementEditControl.Width = noElementPlaceholderLabel.Width;
				_elementEditControl.Height = noElementPlaceholderLabel.Height;

				noElementPlaceholderLabel.Parent.Controls.Add(_elementEditControl);

				if (oldElement != null)
				{
					noElementPlaceholderLabel.Parent.Controls.Remove(oldElement);
					// A type switch comes from the old editor's own type box, so it is disposed
					// once that event has run.
					BeginInvoke(new Action(oldElement.Dispose));
				}

				((ITabularDataElementControl) _elementEditControl).NeedUpdatUI += delegate
				{
					notifyNeedUpdateUI();
				};
			}

			_elementEditControl.Visible = true;
			((ITabularDataElementControl)_elementEditControl).SetInformation(((TabularDataColumnWrapper) elementsListBox.SelectedItem).Element);

			PerformUpdateUI();
		}

		private void addNewElement(TabularDataColumnType type)
		{
			var element = new TabularDataColumnModel
			{
				Type = type.ToString(),
				Index = elementsListBox.ItemCount
			};

			// Setting SelectedIndex raises SelectedIndexChanged, which saves the previous editor
			// and shows one for the new column.
			elementsListBox.SelectedIndex = elementsListBox.Items.Add(new TabularDataColumnWrapper(element, elementsListBox.ItemCount));

			PerformUpdateUI();
		}

		private Control createElement()
		{
			var element = ((TabularDataColumnWrapper) elementsListBox.SelectedItem).Element;
			// Chooses the editor by GetRealType; any type not listed here throws
			// ArgumentOutOfRangeException.
			switch (element.GetRealType())
			{
				case TabularDataColumnType.Text:
					return new TabularDataElementEditTextUserControl();
				case TabularDataColumnType.Numeric:
					return new TabularDataElementEditNumericUserControl();

				case TabularDataColumnType.List:
					return new TabularDataElementEditListUserControl();

				case TabularDataColumnType.Date:
					return new TabularDataElementEditDateUserControl();

				case TabularDataColumnType.Wysiwyg:
					return new TabularDataElementEditWysiwygUserControl();

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public event EventHandler NeedUpdatUI;

		private void notifyNeedUpdateUI()
		{
			// Raises the event for the host first, then refreshes this control's own button
			// states.
			var handler = NeedUpdatUI;
			handler?.Invoke(this, EventArgs.Empty);
			PerformUpdateUI();
		}

		private void buttonDeleteItem_ItemClick(object sender, EventArgs e)
		{
			// Asks for confirmation, with "No" (cancel) as the default button; the row is removed
			// only on Yes.
			var result = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
			{
				Owner = this,
				Text = @"Möchten Sie die Spalte wirklich löschen?",
				Caption = RuntimeBaseConfiguration.ApplicationTitle,
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2
			}.SetButtonText(DialogResult.Yes, @"Spalte löschen").SetButtonText(DialogResult.No, Resources.SR_Cancel));

			if (result == DialogResult.Yes)
			{
				elementsListBox.Items.RemoveAt(elementsListBox.SelectedIndex);
				PerformUpdateUI();
			}
		}

		private void buttonMoveItemUp_ItemClick(object sender, EventArgs e)
		{
			// The flag keeps the selection change made by the move from saving or replacing the
			// editor; order positions are synced before and after so Index stays consistent.
			_ignoreSelectionChange = true;
			elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.ContinuedIsFinishedSynchronously);
			int posi = elementsListBox.SelectedIndex;
			elementsListBox.MoveItemUpByOne(elementsListBox.SelectedIndex);
			elementsListBox.SelectedIndex = posi - 1;
			elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.ContinuedIsFinishedSynchronously);
			PerformUpdateUI();
			_ignoreSelectionChange = false;
		}

		private void buttonMoveItemDown_ItemClick(object sender, EventArgs e)
		{
			_ignoreSelectionChange = true;
			elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.ContinuedIsFinishedSynchronously);
			int posi = elementsListBox.SelectedIndex;
			elementsListBox.MoveItemDownByOne(elementsListBox.SelectedIndex);
			elementsListBox.SelectedIndex = posi +1;
			elementsListBox.EnsureItemsOrderPositionsSet(null, AsynchronousMode.ContinuedIsFinishedSynchronously);
			PerformUpdateUI();
			_ignoreSelectionChange = false;
		}
	    
	    private void buttonAddTextColumn_ItemClick(object sender, ItemClickEventArgs e)
		{
			addNewElement(TabularDataColumnType.Text);
		}

		private void buttonAddNumericColumn_ItemClick(object sender, ItemClickEventArgs e)
		{
			addNewElement(TabularDataColumnType.Numeric);
		}

		private void buttonAddListColumn_ItemClick(object sender, ItemClickEventArgs e)
	    {
			addNewElement(TabularDataColumnType.List);
		}

		private void buttonAddLinkColumn_ItemClick(object sender, ItemClickEventArgs e)
		{
			addNewElement(TabularDataColumnType.Date);
		}

		private void buttonAddWysiwygColumn_ItemClick(object sender, ItemClickEventArgs e)
		{
			addNewElement(TabularDataColumnType.Wysiwyg);
		}
	}
}
