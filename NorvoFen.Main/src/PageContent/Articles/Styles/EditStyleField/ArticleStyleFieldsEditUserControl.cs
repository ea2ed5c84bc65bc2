/*
 * Shows the field definitions of a WebArticleStyle as a two-column tree and lets the user add,
 * edit, delete and rearrange them by drag and drop. Initialize must hand in the style before Load,
 * because Load fills the tree from it and every "new" menu item builds its definition against it.
 * populateElementsTreeList rebuilds all nodes from the style and links them both ways: each node's
 * Tag holds its definition, and each definition's Tag holds its node. The edit, delete and drop
 * code follows these links. Every change to the style's structure is followed by a rebuild and a
 * UI update, and FillControlsToItem writes the tree's parent-child shape back into the
 * definitions.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using EltaTor.Logging;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

#endregion

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyleField
{
	/// <summary>
	/// This user control allows the selection of web style fields and its display in a tree list.
	/// </summary>
	public class ArticleStyleFieldsEditUserControl : DevExpressXtraUserControlBase
	{
		#region Construction

		/// <summary>
		/// The skin colour and the hidden gradient item are applied only outside design mode, while
		/// the dialog-tree drawing mode is set in both cases so the designer preview looks the
		/// same.
		/// </summary>
		public ArticleStyleFieldsEditUserControl()
		{
			InitializeComponent();

			if (!DesignModeHelper.IsDesignMode)
			{
				elementsTreeList.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
				// No code here makes the CSS gradient item visible again, so its handler can be
				// reached only if other code shows the item.
				buttonCssGradient.SetVisible(false);
			}

			elementsTreeList.ConfigureWantDrawAsInDialogTree(true);
		}

		#endregion

		#region Private methods - field tree list

		/// <summary>
		/// Walks every node the tree traversal visits and counts those whose Tag is an
		/// item-template selection definition. The count therefore depends on the tree being
		/// populated and current. DoUpdateUI uses it to keep the menu item enabled only while the
		/// count is 0, so a second one cannot be added through the menu.
		/// </summary>
		private int itemTemplateFieldCount
		{
			get
			{
				var count = 0;
                elementsTreeList.Traverse(delegate(ExtendedTreeTraverseInfo info)
				{
					if (info.Node.Tag is WebStyleFieldDefinitionItemTemplateSelect)
					{
						count++;
					}
				});
				return count;
			}
		}

		/// <summary>
		/// Occurs when clicking on the "New" button.
		/// </summary>
		/// <param name="newElement">
		/// The field definition to display in the edit field style window.
		/// </param>
		private void onNew(WebStyleFieldDefinitionBase newElement)
		{
			// The default name is the camel-cased description of the field type plus the number of
			// same-typed nodes in the tree plus one. For example, with two nodes of that type
			// already shown, the suffix becomes 3.
			newElement.Name = string.Format("{0}{1}",
				ProducerStringHelper.MakeCamelCase(StringHelper.GetEnumDescription(newElement.FieldType, true)),
				(countElementsOfType(newElement.FieldType) + 1));
			// naming

			using (var articlestylefieldeditform = new ArticleStyleFieldEditForm())
			{
				articlestylefieldeditform.Initialize(newElement, false);
				// On cancel nothing is added to the style and the new definition object is simply
				// dropped.
				if (articlestylefieldeditform.ShowDialog(this) == DialogResult.OK)
				{
					if (newElement is WebStyleFieldDefinitionStyleGroup)
					{
						// can only place at "root" level since no nesting is allowed in groups
						_style.AddFieldDefinition(newElement);
					}
					else
					{
						// add to "root" level
						var selectedNode = elementsTreeList.Selection.Count > 0 ? elementsTreeList.Selection[0] : null;

						// The target container comes from the first selected node: a selected
						// group receives the field; otherwise a group parent of the selected node
						// receives it as a sibling; otherwise the field goes to the style's root.
						// With no selection, selectedNode is null and the root is used.
						var g = selectedNode?.Tag as WebStyleFieldDefinitionStyleGroup;

						if (g == null)
						{
							var par = selectedNode?.ParentNode;
							if (par == null)
							{
                                _style.AddFieldDefinition(newElement);
							}
							else
							{
								var sel = par.Tag as WebStyleFieldDefinitionStyleGroup;
								if (sel == null)
								{
                                    _style.AddFieldDefinition(newElement);
                                }
								else
								{
									sel.AddFieldDefinition(newElement);
								}
							}
						}
						else
						{
							g.AddFieldDefinition(newElement);
						}
					}

					// The rebuild creates the tree node for the new definition and sets its Tag
					// back-link, then restores the previous selection by ID.
					populateElementsTreeList();
					PerformUpdateUI();
				}
			}
		}

		/// <summary>
		/// Returns the number of elements of all groups in the style of the given type.
		/// </summary>
		private int countElementsOfType(StyleFieldType fieldType)
		{
			// Counts every visited node whose Tag is a field definition of the given type,
			// including nodes nested inside groups if the traversal descends into them. Nodes with
			// any other Tag are ignored.
			var count = 0;
            elementsTreeList.Traverse(delegate(ExtendedTreeTraverseInfo traverseInfo)
			{
				var fieldDefinition = traverseInfo.Node.Tag as WebStyleFieldDefinitionBase;
				if (fieldDefinition != null && fieldDefinition.FieldType == fieldType)
				{
					count++;
				}
			});
			return count;
		}

		/// <summary>
		/// Populates the tree list with the style's field definitions.  
		/// </summary>
		private void populateElementsTreeList()
		{
			// The selected definition is remembered by ID before Clear, because all nodes are
			// recreated and the old node objects cannot be selected again. With no selection the
			// ID stays Guid.Empty and no restore is attempted.
			var selNode = (WebStyleFieldDefinitionBase)elementsTreeList.SelectedNode?.Tag;
			var selId = selNode?.ID ?? Guid.Empty;

			// reload first –- reset everything
			elementsTreeList.Nodes.Clear();

			_style.EnsureOrderPositions();

			// A null FieldDefinitions list leaves the tree empty after the Clear above.
			if (_style.FieldDefinitions != null)
			{
				// then add all again
				foreach (var fieldDef in _style.FieldDefinitions)
				{
					// Only root-level definitions are added here with a null parent node; their
					// children come in through the recursion.
					addFieldDefinitionToTree(fieldDef, null);
				}
			}

            // restore selection if possible
            if (selId != Guid.Empty)
			{
				TreeListNode foundNode = null;
                // The first node whose definition ID matches wins; the early return skips the
                // comparison for the remaining nodes. If the selected definition was deleted,
                // nothing matches and no selection is restored.
                elementsTreeList.NodesIterator.DoOperation(node =>
				{
					if (foundNode != null)
					{
						return;
					}

					var fieldDef = node.Tag as WebStyleFieldDefinitionBase;
					if (fieldDef != null)
					{
						if (fieldDef.ID == selId)
						{
							foundNode = node;
						}
					}
				});

				if (foundNode != null)
				{
                    // The restored node is selected and then scrolled into view so the user stays
                    // at the same place after a rebuild.
                    elementsTreeList.SelectNodeIntelligent(foundNode);
					elementsTreeList.MakeNodeVisible(foundNode);
				}
			}
		}

		/// <summary>
		/// Recursively adds the given field definition and all of its child definitions to the style's
		/// style definitions tree.
		/// </summary>
		/// <param name="fieldDefinition">
		/// The field definition to add to the style element tree including child items.          
		/// </param>
		private void addFieldDefinitionToTree(WebStyleFieldDefinitionBase fieldDefinition, TreeListNode parent)
		{
			// create a new node in the style tree list for each child field
            var newTreeNode = elementsTreeList.CreateNewNode(parent, new object[]
			{
				fieldDefinition.Label,
                fieldDefinition.TypeAsString
			}, fieldDefinition);
			// This back-link from definition to node is what handleDropOntoMe casts to
			// TreeListNode, so it must be refreshed by every rebuild, which happens because every
			// rebuild goes through this method.
			fieldDefinition.Tag = newTreeNode;

			// recursively add all child fields (if any)
			foreach (var childFieldDefinition in fieldDefinition.GetChildren())
			{
				// The recursion depth equals the nesting depth of the definitions, as reported by
				// GetChildren.
				addFieldDefinitionToTree(childFieldDefinition, newTreeNode);
			}

			// Expanded is set after the children exist, so every node with children shows them.
			newTreeNode.Expanded = true;
		}

		#endregion

		#region AppHostedUserControl implementation

		/// <summary>
		/// Flags whether the controls are updated according to selections made
		/// in other UI controls (true) or not (false). 
		/// This property is necessary because one cannot prevent other threads and event handlers
		/// to eventually call the "DoUpdateUI" method on this control.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool OmitUpdate
		{
			// When true, DoUpdateUI still calls the base update but skips the button states and
			// the refresh of the hosting form.
			get { return _omitUpdate; }
			set { _omitUpdate = value; }
		}

		/// <summary>
		/// Do not use (or at least handle with care).
		/// </summary>
		public void Initialize(WebArticleStyle style)
		{
			// Only stores the reference; nothing is loaded here. It must run before the Load
			// event, which populates the tree from _style, and before any menu handler passes
			// _style to a new definition.
			_style = style;
		}

		/// <summary>
		/// Updates all of the control's sub-controls in regard to current object selections.
		/// Do not call explicitly; calls are handled by MDI app host update logic.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			// Updates are skipped in design mode, while an update of this control is already
			// running, and while the application is exiting.
			if (!DesignModeHelper.IsDesignMode && !_insideUpdateUI && !DesignModeHelper.IsDesignMode && !AppHost.MainHost.Instance.IsExiting)
			{
				if (UuiController.ShouldProcess(information))
				{
					// prevent an endless loop through restricted call to DoUpdateUI
					_insideUpdateUI = true;

					// The flag set above blocks re-entry, because the form refresh below can call
					// DoUpdateUI on this control again.
					try
					{
						base.DoUpdateUI(information);

						if (!_omitUpdate)
						{
							// Edit needs exactly one selected node. Delete is enabled for one or
							// more selected nodes, although buttonDelete_Click acts only on
							// Selection[0].
							buttonEdit.Enabled = elementsTreeList.Selection.Count == 1;
							buttonDelete.Enabled = elementsTreeList.Selection.Count >= 1;

							// itemTemplateFieldCount walks the whole tree on each update, so this
							// check costs one traversal per call.
							buttonItemTemplateSelect.Enabled = itemTemplateFieldCount <= 0;

							// The update is passed on to the hosting form so that its own controls
							// reflect changes made here. The _insideUpdateUI flag stops that call
							// from coming back into this block.
							var mdiRoot = (IUpdateUI)FindForm();
							mdiRoot?.PerformUpdateUI();
						}
					}
					finally
					{
						// The flag is reset even when an exception escapes, so a failed update
						// does not block all later updates.
						_insideUpdateUI = false;
					}
				}
			}
		}

		/// <summary>
		/// Fills all list controls including lists from external data sources.
		/// </summary>
		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// The tree is filled here rather than in the constructor because _style is only
			// available after Initialize.
			populateElementsTreeList();

			// increase link indent of "new" context menu strip
			foreach (BarItemLink itemLink in popupMenu.ItemLinks)
			{
				// Five spaces are appended to each top-level popup link caption per call, so a
				// second call would append five more.
				itemLink.Caption += "     ";
			}
		}

		public override void FillControlsToItem()
		{
			base.FillControlsToItem();
			// The tree's current shape, changed by adds, deletes and drops, is written back into
			// the definitions when the control's values are stored.
			adjustOwnership();
		}

		private void adjustOwnership()
		{
            // Sets each definition's Parent to its parent node's definition, or null for root
            // nodes. For example, a text field dropped under group G gets Parent = G.
            // EnsureOrderPositions then runs on the style after all parents are set.
            elementsTreeList.Traverse(delegate(ExtendedTreeTraverseInfo info)
			{
				var x = (WebStyleFieldDefinitionBase)info.Node.Tag;
				var y = (WebStyleFieldDefinitionBase)info.Node.ParentNode?.Tag;
				x.Parent = y;
			});
			_style.EnsureOrderPositions();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Occurs when the user control is loaded.
		/// </summary>
		private void PageItemStyleFieldsEditUserControl_Load(object sender, System.EventArgs e)
		{
			// The order is fixed: the lists (the tree) are filled first, then item values go to
			// the controls, and then the button states are computed from the filled tree.
			if (!DesignModeHelper.IsDesignMode)
			{
				InitiallyFillLists();
				FillItemToControls();
				PerformUpdateUI();
			}
		}

		/// <summary>
		/// Occurs when the Edit button is clicked.
		/// </summary>
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			// Uses the first selected node. DoUpdateUI enables this button only when exactly one
			// node is selected, and the double-click path checks that state before calling here.
			var selectedNode = elementsTreeList.Selection[0];
			var styleField = selectedNode.Tag as WebStyleFieldDefinitionBase;

			// only one element selected; navigate to edit dialog
			using (var f = new ArticleStyleFieldEditForm())
			{
				f.Initialize(styleField, false);
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					// The tree is rebuilt after OK because the dialog may have changed the label
					// shown in the first column.
					populateElementsTreeList();
					PerformUpdateUI();
				}
			}
		}

		/// <summary>
		/// Occurs when the Delete button is clicked.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			// Only the first selected node is deleted, even if more are selected.
			var currentNode = elementsTreeList.Selection[0];
			var currentFieldDef = (WebStyleFieldDefinitionBase)currentNode.Tag;

			// Definitions that report themselves as not deletable by the user are kept, and a
			// warning box is shown instead.
			if (currentFieldDef.IsDeletableByUser)
			{
				// A definition is removed from the container it sits in: its parent group if the
				// parent node holds a group, otherwise the style's root.
				var parent = currentNode.ParentNode;
				if (parent == null)
				{
                    _style.DeleteFieldDefinition(currentFieldDef);
				}
				else
				{
					var g = parent.Tag as WebStyleFieldDefinitionStyleGroup;
					if (g == null)
					{
                        _style.DeleteFieldDefinition(currentFieldDef);
                    }
					else
					{
						g.DeleteFieldDefinition(currentFieldDef);
					}
				}

				// then add all again
				populateElementsTreeList();
				PerformUpdateUI();
			}
			else
			{
				AppHost.MainHost.Instance.MessageBoxShow(this, Resources.Str_UIPageItems_ThisFieldIsRequiredAndCannotBeDeleted,
					RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Occurs when the user clicks the Single-line Textbox menu item.
		/// </summary>
		private void textBoxSingleLineToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// Each menu handler builds one definition type bound to _style and hands it to onNew,
			// which names it, edits it and places it.
			onNew(new WebStyleFieldDefinitionTextBoxSingleLine(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the numeric Textbox menu item.
		/// </summary>
		private void textBoxSingleLineWithUpdownControlToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionSingleLineUpDown(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the Multi-line Textbox menu item.
		/// </summary>
		private void textBoxMultiLineToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionTextBoxMultiLine(_style));
		}

		private void tabularDataToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionTabularData(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void dateInputToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionDateTime(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void listBoxToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionList(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void checkedListBoxToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionCheckedList(_style));
		}

		/// <summary>	
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void imageSelectionToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionImageSelect(_style));
		}

		/// <summary>
		/// Handles the Click event of the imageAlbumSelectionToolStripMenuItem control.
		/// </summary>
		private void imageAlbumSelectionToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionImageCategorySelect(_style));
		}

		/// <summary>
		/// Handles the Click event of the uRLSelectionToolStripMenuItem control.
		/// </summary>
		private void uRLSelectionToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionUrlSelect(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void singleHeadlineToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionSingleHeadline(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void checkBoxToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionCheckBox(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void distancelineToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionLine(_style));
		}

		private void webArticleOverviewStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionWebArticleOverview(_style));
		}
          
		private void multiplePageSelectionStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionMultiplePageSelection(_style));
		}

		/// <summary>
		/// Occurs when the LinkLabel "New Item" ToolStripMenuItem 
		/// gets clicked.
		/// </summary>
		private void linkLabelToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionLinkLabel(_style));
		}
		/// <summary>
		/// Occurs when the Label "New Item" ToolStripMenuItem 
		/// gets clicked.
		/// </summary>
		private void LabelToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionLabel(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void webBrowserToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionWebBrowser(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void hTMLSourceCodeEditorToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionHtmlSourceCodeEditor(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void advancedHTMLEditorToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionHtmlWysiwygEditor(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void colorSelectionToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionColorSelect(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void columnWidthsToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionColumnWidths(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void fileSelectionToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionFileSelect(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void imageSelectionextendedToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionImageSelectExtended(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void hTMLAnnotationToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionHtmlAnnotation(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void itemTemplateSelectionToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// The menu item that reaches this handler is disabled by DoUpdateUI once the tree
			// holds one item-template selection.
			onNew(new WebStyleFieldDefinitionItemTemplateSelect(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void pageItemSelectionToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionArticleSelect(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void webServiceCallToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionSoapCall(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void groupToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			// Groups are added only at the style's root, whatever is selected, because onNew
			// handles group definitions separately.
			onNew(new WebStyleFieldDefinitionStyleGroup(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void fontFamilySelectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionFontFamily(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void fontSizeSelectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionFontSize(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void pictureBoxSelectToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionPictureBox(_style));
		}

		/// <summary>
		/// Occurs when the new item context menu is opening.
		/// </summary>
		private void newItemContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Refreshes the enabled states before the menu opens, so the item-template entry
			// reflects the current tree.
			PerformUpdateUI();

			// set visibility of additional elements by special key combos
			var keysShowAll = (ModifierKeys == Keys.Shift || ModifierKeys == Keys.Control);
			// The three extra items show only when exactly Shift or exactly Control is held.
			// Shift+Control together equals neither value, so the items stay hidden.
			buttonSoapCall.SetVisible(keysShowAll);
			buttonColumnWidths.SetVisible(keysShowAll);
			buttonImageSelectionCrop.SetVisible(keysShowAll);
		}

		/// <summary>
		/// Occurs when an element of the tree list was double-clicked.
		/// </summary>
		private void elementsTreeList_DoubleClick(object sender, System.EventArgs e)
		{
			// The UI update first recomputes buttonEdit.Enabled from the current selection, and
			// the edit runs only if exactly one node is selected.
			if (!DesignModeHelper.IsDesignMode)
			{
                // update ui before processing double-click; otherwise it may cause errors
                PerformUpdateUI();

                // proceed with "edit" operation but only if edit button is enabled
                if (buttonEdit.Enabled)
				{
					buttonEdit.PerformClick();
				}
			}
		}

		/// <summary>
		/// Occurs when the selection has changed in the tree list.
		/// </summary>
		private void elementsTreeList_SelectionChanged(object sender, System.EventArgs e)
		{
			// Each selection change recomputes which buttons are enabled.
			PerformUpdateUI();
		}

		private void elementsTreeList_DragEnter(object sender, DragEventArgs e)
		{
			// Only drags that carry a TreeListNode are accepted, so data from other sources is
			// refused.
			if (!e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			// calculate the position within the tree list
			var localPoint = PointToClient(new Point(e.X, e.Y));
			var hitInfo = elementsTreeList.CalcHitInfo(localPoint);
			EltaTor.Logging.LogCentral.Current.Info($@"[D&D] - OnDragEnter - Hit type = „{hitInfo.HitInfoType}“ ({DateTime.Now.Ticks})");

			// obtain the tree list node reference below the mouse
			var dropTarget = hitInfo.Node;
			if (dropTarget == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			var dropTargetStyleField = (WebStyleFieldDefinitionBase)dropTarget.Tag;

			// get the dragged node data from the event args
			var source = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
			// The drop is refused when IsChildNodeOf reports the target as related to the dragged
			// node in the way it tests, so a node cannot be dropped into its own subtree.
			if (ExtendedTreeListControl.IsChildNodeOf(dropTarget, source))
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			var sourceStyleField = (WebStyleFieldDefinitionBase)source.Tag;

			// get target drop operation type and store in drop event arg
			var dxDragEventArgs = source.TreeList.GetDXDragEventArgs(e);
			var dropOperationType = getDropOperationType(dxDragEventArgs.DragInsertPosition);

			// decide whether we can drop to the clicked location
			e.Effect = canDropOntoMe(dropTargetStyleField, sourceStyleField, dropOperationType);
		}

		private void elementsTreeList_DragOver(object sender, DragEventArgs e)
		{
			// Raises this user control's own DragOver event before the tree-specific checks.
			OnDragOver(e);

			// determine target operation type
			var dxDragEventArgs = elementsTreeList.GetDXDragEventArgs(e);
			// The operation type is computed before the data check so that each log line below can
			// include it.
			var dropOperationType = getDropOperationType(dxDragEventArgs.DragInsertPosition);

			// ensure that data in drag is actually some tree list nodes
			if (e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				// calculate the position within the tree list
				var localPoint = PointToClient(new Point(e.X, e.Y));
				var dropTarget = elementsTreeList.CalcHitInfo(localPoint).Node;
				if (dropTarget == null)
				{
					EltaTor.Logging.LogCentral.Current.Info($@"[D&D] - OnDragOver - Drop operation type = „{dropOperationType}“, node = NULL ({DateTime.Now.Ticks})");
					e.Effect = DragDropEffects.None;
					return;
				}

				EltaTor.Logging.LogCentral.Current.Info($@"[D&D] - OnDragOver - Drop operation type = „{dropOperationType}“, node = „{dropTarget.GetDisplayText(0)}“ ({DateTime.Now.Ticks})");

				// get the dragged node data from the event args
				var source = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
				if (ExtendedTreeListControl.IsChildNodeOf(dropTarget, source))
				{
					e.Effect = DragDropEffects.None;
					return;
				}

				// obtain the tree list node reference below the mouse
				var dropTargetTag = (WebStyleFieldDefinitionBase)dropTarget.Tag;

				// obtain the source field definition
				var sourceTag = (WebStyleFieldDefinitionBase)source.Tag;

				// decide whether we can drop to the clicked location
				e.Effect = canDropOntoMe(dropTargetTag, sourceTag, dropOperationType);
			}
			else
			{
				EltaTor.Logging.LogCentral.Current.Info($@"[D&D] - OnDragOver - Drop operation type = „{dropOperationType}“, NO TREELISTNODE data ({DateTime.Now.Ticks})");
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Validity is checked again here instead of relying on the effect set during DragOver.
		/// When any check fails, dragSourceFeld stays null and nothing is moved.
		/// </summary>
		private void elementsTreeList_DragDrop(object sender, DragEventArgs e)
		{
			// ensure that data in drag is actually some tree list nodes
			if (e.Data.GetDataPresent(typeof(TreeListNode)))
			{
				// calculate the position within the tree list
				var localPoint = PointToClient(new Point(e.X, e.Y));
				var dropTargetTreeListNode = elementsTreeList.CalcHitInfo(localPoint).Node;

				// obtain the tree list node reference below the mouse
				var dropTargetTag = (WebStyleFieldDefinitionBase)dropTargetTreeListNode.Tag;

				// get the dragged node data from the event args
				var source = (TreeListNode)e.Data.GetData(typeof(TreeListNode));

				// get target drop operation type and store in drop event arg
				var dxDragEventArgs = elementsTreeList.GetDXDragEventArgs(e);
				var dropOperationType = getDropOperationType(dxDragEventArgs.DragInsertPosition);

				// check if we have a valid source and it is not our parent
				WebStyleFieldDefinitionBase dragSourceFeld = null;
				if (source != null)
				{
					var dragSourceTag = (WebStyleFieldDefinitionBase)source.Tag;

					if (!ExtendedTreeListControl.IsChildNodeOf(dropTargetTreeListNode, source))
					{
						// check drop target validity
						if (canDropOntoMe(dropTargetTag, dragSourceTag, dropOperationType) != DragDropEffects.None)
						{
							dragSourceFeld = dragSourceTag;
						}
					}
				}

				using (new WaitCursor(WaitCursorOption.ShortSleep))
				{
					// drag and drop in the tree list
					elementsTreeList.BeginSort();
					// Sorting and painting are suspended around the move, and the finally block
					// resumes both even if the move throws.
					elementsTreeList.BeginUpdate();

					try
					{
						// perform drop action in target
						if (dragSourceFeld != null)
						{
							handleDropOntoMe(dropTargetTag, dragSourceFeld, dropOperationType);
						}
					}
					finally
					{
                        elementsTreeList.EndUpdate();
                        elementsTreeList.EndSort();
                    }
				}
			}

			// in any case we do not allow dragging to the tree list control
			e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Checks whether we can drop into the destination field definition.
		/// </summary>
		/// <param name="destination">
		/// </param>
		/// <param name="source">
		/// Source container.
		/// </param>
		/// <param name="op">
		/// The type of the drop operation. 
		/// </param>
		/// <returns></returns>
		private static DragDropEffects canDropOntoMe(WebStyleFieldDefinitionBase destination,
			WebStyleFieldDefinitionBase source, ExtendedTreeDropOperationType op)
		{
			// ChangeHierarchy (dropping onto a node) is allowed only onto a group and only for a
			// non-group source. For example, dragging a group onto another group returns None.
			// Before and after drops return Move for any pair.
			switch (op)
			{
				case ExtendedTreeDropOperationType.ChangeHierarchy:
					// check if drop „inside“ a group and it is not a group
					if (destination is WebStyleFieldDefinitionStyleGroup
						&& !(source is WebStyleFieldDefinitionStyleGroup))
					{
						return DragDropEffects.Move;
					}
					return DragDropEffects.None;

				case ExtendedTreeDropOperationType.InsertBefore:
				case ExtendedTreeDropOperationType.InsertAfter:
					return DragDropEffects.Move;

				default:
					// Any operation type not listed here throws instead of returning an effect.
					throw new ArgumentOutOfRangeException("op");
			}
		}

		/// <summary>
		/// First moves the tree node, then mirrors the move in the style model. The source's old
		/// parent node must be read before DoDropElement, because afterwards ParentNode already
		/// points to the new parent.
		/// </summary>
		private void handleDropOntoMe(WebStyleFieldDefinitionBase destination, WebStyleFieldDefinitionBase source,
			ExtendedTreeDropOperationType op)
		{
			// we need to remember the source container (if any) prior destination manipulation
			var oldSourceTreeListNode = ((TreeListNode)source.Tag).ParentNode;

			// we need reference the real source and destination nodes for manipulation
			var realSourceNode = (TreeListNode)source.Tag;
			var realDestinationNode = destination.Tag as TreeListNode;

			// move the real source before/on/after the real destination node
			elementsTreeList.DoDropElement(realSourceNode, realDestinationNode, op,
				StoreInformation.All, false);

			// adjust non-shared definitions
			switch (op)
			{
				case ExtendedTreeDropOperationType.ChangeHierarchy:
					// When the source is dropped onto the group it already belongs to, the model
					// is left as it is.
					if (oldSourceTreeListNode == null || oldSourceTreeListNode != realDestinationNode)
					{
						// change style field structure accordingly
						var oldSourceNodeAsStyleFieldGroup = oldSourceTreeListNode?.Tag as WebStyleFieldDefinitionStyleGroup;
						// This cast relies on canDropOntoMe allowing ChangeHierarchy only when the
						// destination is a group.
						var destinationNodeAsGroup = (WebStyleFieldDefinitionStyleGroup)destination;

						if (oldSourceNodeAsStyleFieldGroup == null)
						{
							// was on "root" before; when moving to a group we need to remove from root and add to group definition
							_style.DeleteFieldDefinition(source);
						}
						else
						{
							oldSourceNodeAsStyleFieldGroup.DeleteFieldDefinition(source);
						}

						destinationNodeAsGroup.AddFieldDefinition(source);
					}
					break;

				case ExtendedTreeDropOperationType.InsertBefore:
				case ExtendedTreeDropOperationType.InsertAfter:
					// For before and after drops, the new container is the destination's parent
					// node, and null means the style's root. For example, dropping after a field
					// inside group G makes G the container.
					realDestinationNode = realDestinationNode?.ParentNode;

					// If the container has not changed, only the tree order differs and the
					// definition stays in its current collection.
					if (oldSourceTreeListNode != realDestinationNode)
					{
						// change style field structure accordingly
						var realDestinationStyleFieldGroup = realDestinationNode?.Tag as WebStyleFieldDefinitionStyleGroup;
						var oldSourceStyleFieldGroup = oldSourceTreeListNode?.Tag as WebStyleFieldDefinitionStyleGroup;

						if (oldSourceStyleFieldGroup == null)
						{
							// was on "root" before; when moving to a group
							// we need to remove from root and add to group definition
							_style.DeleteFieldDefinition(source);
						}
						else
						{
							oldSourceStyleFieldGroup.DeleteFieldDefinition(source);
						}

						if (realDestinationStyleFieldGroup == null)
						{
							// when switching from a group to the root, add to the root level
							_style.AddFieldDefinition(source);
						}
						else
						{
							realDestinationStyleFieldGroup.AddFieldDefinition(source);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Both None and AsChildNode become ChangeHierarchy, so a drop with no clear position is
		/// treated as dropping onto the node.
		/// </summary>
		private static ExtendedTreeDropOperationType getDropOperationType(DragInsertPosition direction)
		{
			Trace.TraceInformation("[DRAGINSERTPOSITION] {0}.", direction);
			switch (direction)
			{
				case DragInsertPosition.None:
				case DragInsertPosition.AsChildNode:
					// "change hierarchy" mode
					return ExtendedTreeDropOperationType.ChangeHierarchy;

				case DragInsertPosition.Before:
					// "insert before" mode
					return ExtendedTreeDropOperationType.InsertBefore;

				case DragInsertPosition.After:
					// "insert after" mode
					return ExtendedTreeDropOperationType.InsertAfter;

				default:
					// Any other insert position value throws.
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void buttonCssBackgroundImage_ItemClick(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionCssBackgroundImageSelect(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void buttonCssGradient_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The constructor hides the menu item that triggers this handler.
			onNew(new WebStyleFieldDefinitionCssGradientSelect(_style));
		}

		/// <summary>
		/// Occurs when the user clicks the menu item addressed by the sender parameter.
		/// </summary>
		private void buttonTokenEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			onNew(new WebStyleFieldDefinitionTokenEdit(_style));
		}

		#endregion

		#region Visual Component Designer code

		/// <summary>
		/// Re-entrancy guard for DoUpdateUI. It is true only while that method's try block runs.
		/// </summary>
		private bool _insideUpdateUI;
		private bool _omitUpdate;
		/// <summary>
		/// The style being edited. It is set by Initialize and read by every handler that adds,
		/// deletes, moves or counts definitions.
		/// </summary>
		private WebArticleStyle _style;

		/// <summary>	
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components registered in the container, such as the bar manager and the popup menu,
			// are disposed with this control.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private MySimpleButton buttonEdit;
		private MySimpleButton buttonDelete;

        /// <summary>
        /// Each node has two columns, the label and the type text, and its Tag holds the field
        /// definition.
        /// </summary>
        private MyTreeList elementsTreeList;
        private TreeListColumn nameTreeColumn;
		private TreeListColumn typeTreeColumn;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// The popup holds the Text, Misc and Info submenus and the Group item. Its BeforePopup
        /// event runs newItemContextMenuStrip_Opening.
        /// </summary>
        private MyPopupMenu popupMenu;
		/// <summary>
		/// Opens popupMenu as its drop-down, so every new field starts from this button.
		/// </summary>
		private MyDropDownButton buttonNew;

        private BarButtonItem barButtonItem1;
        private BarSubItem barSubItem1;
        private BarSubItem barSubItem2;
        private BarSubItem barSubItem3;
        private BarSubItem barSubItem4;
        private BarSubItem barSubItem5;
        private BarSubItem barSubItem6;
        private BarButtonItem barButtonItem2;

        private BarButtonItem barButtonItem24;
        private BarButtonItem barButtonItem25;
        private BarButtonItem barButtonItem26;
        private BarButtonItem barButtonItem29;
        private BarButtonItem barButtonItem30;
        private BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem22;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem15;
        private BarButtonItem barButtonItem17;
        private BarButtonItem barButtonItem18;
        private BarButtonItem barButtonItem23;

        private BarButtonItem barButtonItem12;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem11;
        private BarButtonItem barButtonItem14;

        private BarButtonItem buttonHeadline;
        private BarButtonItem buttonColumnWidths;
        private BarButtonItem buttonTabularData;
        private BarButtonItem buttonFontFamily;
        private BarButtonItem buttonFontSize;
        private BarButtonItem buttonCssBackgroundImage;
        private BarButtonItem buttonCssGradient;
        private BarButtonItem buttonTokenEdit;
        private BarButtonItem barButtonItem4;
        /// <summary>
        /// The crop image item, the web service call item and the column widths item are shown only
        /// while Shift or Control alone is held as the menu opens.
        /// </summary>
        private BarButtonItem buttonImageSelectionCrop;
        private BarButtonItem buttonSoapCall;
        private BarButtonItem buttonItemTemplateSelect;
        private BarButtonItem LabelToolStripMenuItem;
        private BarButtonItem pictureBoxSelectToolStripMenuItem;

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleStyleFieldsEditUserControl));
            this.buttonEdit = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonDelete = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.elementsTreeList = new NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal.MyTreeList();
            this.nameTreeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.typeTreeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.buttonHeadline = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem26 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonImageSelectionCrop = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonItemTemplateSelect = new DevExpress.XtraBars.BarButtonItem();
            this.buttonColumnWidths = new DevExpress.XtraBars.BarButtonItem();
            this.buttonTabularData = new DevExpress.XtraBars.BarButtonItem();
            this.buttonFontFamily = new DevExpress.XtraBars.BarButtonItem();
            this.buttonFontSize = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCssBackgroundImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonCssGradient = new DevExpress.XtraBars.BarButtonItem();
            this.buttonTokenEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonSoapCall = new DevExpress.XtraBars.BarButtonItem();
            this.LabelToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.pictureBoxSelectToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.popupMenu = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            this.buttonNew = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.elementsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonEdit.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonEdit.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonEdit.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonEdit.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonEdit.Location = new System.Drawing.Point(304, 33);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(93, 26);
            this.buttonEdit.TabIndex = 7;
            this.buttonEdit.Text = "&BEARBEITEN";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.buttonDelete.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonDelete.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point(304, 66);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(93, 26);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "&LÖSCHEN";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // elementsTreeList
            // 
            this.elementsTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementsTreeList.AutoCheckChilds = false;
            this.elementsTreeList.AutoCheckParents = false;
            this.elementsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameTreeColumn,
            this.typeTreeColumn});
            this.elementsTreeList.EnableNavigationList = false;
            this.elementsTreeList.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.elementsTreeList.LeftPadding = 0;
            this.elementsTreeList.Location = new System.Drawing.Point(0, 0);
            this.elementsTreeList.Name = "elementsTreeList";
            this.elementsTreeList.NoItemsMessage = "Keine Elemente";
            this.elementsTreeList.OptionsBehavior.Editable = false;
            this.elementsTreeList.OptionsBehavior.ResizeNodes = false;
            this.elementsTreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.elementsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.elementsTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.elementsTreeList.OptionsView.ShowHorzLines = false;
            this.elementsTreeList.OptionsView.ShowIndicator = false;
            this.elementsTreeList.OptionsView.ShowVertLines = false;
            this.elementsTreeList.ShowNoItemsMessage = false;
            this.elementsTreeList.Size = new System.Drawing.Size(297, 218);
            this.elementsTreeList.TabIndex = 8;
            this.elementsTreeList.SelectionChanged += new System.EventHandler(this.elementsTreeList_SelectionChanged);
            this.elementsTreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.elementsTreeList_DragDrop);
            this.elementsTreeList.DragEnter += new System.Windows.Forms.DragEventHandler(this.elementsTreeList_DragEnter);
            this.elementsTreeList.DragOver += new System.Windows.Forms.DragEventHandler(this.elementsTreeList_DragOver);
            this.elementsTreeList.DoubleClick += new System.EventHandler(this.elementsTreeList_DoubleClick);
            // 
            // nameTreeColumn
            // 
            this.nameTreeColumn.Caption = "Element";
            this.nameTreeColumn.FieldName = "Name";
            this.nameTreeColumn.Name = "nameTreeColumn";
            this.nameTreeColumn.OptionsColumn.AllowEdit = false;
            this.nameTreeColumn.OptionsColumn.AllowMove = false;
            this.nameTreeColumn.OptionsColumn.AllowSort = false;
            this.nameTreeColumn.OptionsColumn.ReadOnly = true;
            this.nameTreeColumn.Visible = true;
            this.nameTreeColumn.VisibleIndex = 0;
            this.nameTreeColumn.Width = 158;
            // 
            // typeTreeColumn
            // 
            this.typeTreeColumn.Caption = "Typ";
            this.typeTreeColumn.FieldName = "Type";
            this.typeTreeColumn.Name = "typeTreeColumn";
            this.typeTreeColumn.OptionsColumn.AllowEdit = false;
            this.typeTreeColumn.OptionsColumn.AllowMove = false;
            this.typeTreeColumn.OptionsColumn.AllowSize = false;
            this.typeTreeColumn.OptionsColumn.AllowSort = false;
            this.typeTreeColumn.OptionsColumn.FixedWidth = true;
            this.typeTreeColumn.OptionsColumn.ReadOnly = true;
            this.typeTreeColumn.Visible = true;
            this.typeTreeColumn.VisibleIndex = 1;
            this.typeTreeColumn.Width = 120;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barSubItem1,
            this.barSubItem2,
            this.barButtonItem2,
            this.barSubItem3,
            this.barSubItem4,
            this.barSubItem5,
            this.barSubItem6,
            this.buttonSoapCall,
            this.barButtonItem6,
            this.barButtonItem7,
            this.buttonItemTemplateSelect,
            this.barButtonItem9,
            this.buttonImageSelectionCrop,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barButtonItem17,
            this.barButtonItem18,
            this.barButtonItem19,
            this.barButtonItem20,
            this.barButtonItem21,
            this.barButtonItem22,
            this.barButtonItem23,
            this.barButtonItem24,
            this.barButtonItem25,
            this.barButtonItem26,
            this.barButtonItem29,
            this.barButtonItem30,
            this.buttonHeadline,
            this.buttonColumnWidths,
            this.buttonTabularData,
            this.buttonFontFamily,
            this.buttonFontSize,
            this.buttonCssBackgroundImage,
            this.buttonCssGradient,
            this.barButtonItem3,
            this.LabelToolStripMenuItem,
            this.buttonTokenEdit,
            this.pictureBoxSelectToolStripMenuItem,
            this.barButtonItem4});
            this.barManager.MaxItemId = 49;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(397, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 218);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(397, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 218);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(397, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 218);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Gruppe";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.groupToolStripMenuItem_Click);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Text                            ";
            this.barSubItem1.Id = 1;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonHeadline),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem24, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem26),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem29, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem30)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // buttonHeadline
            // 
            this.buttonHeadline.Caption = "Überschrift";
            this.buttonHeadline.Id = 36;
            this.buttonHeadline.Name = "buttonHeadline";
            this.buttonHeadline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.singleHeadlineToolStripMenuItem_Click);
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.Caption = "Einzeiliges Textfeld";
            this.barButtonItem24.Id = 29;
            this.barButtonItem24.Name = "barButtonItem24";
            this.barButtonItem24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.textBoxSingleLineToolStripMenuItem_Click);
            // 
            // barButtonItem26
            // 
            this.barButtonItem26.Caption = "Mehrzeiliges Textfeld";
            this.barButtonItem26.Id = 31;
            this.barButtonItem26.Name = "barButtonItem26";
            this.barButtonItem26.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.textBoxMultiLineToolStripMenuItem_Click);
            // 
            // barButtonItem29
            // 
            this.barButtonItem29.Caption = "Grafischer HTML-Editor";
            this.barButtonItem29.Id = 34;
            this.barButtonItem29.Name = "barButtonItem29";
            this.barButtonItem29.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.advancedHTMLEditorToolStripMenuItem_Click);
            // 
            // barButtonItem30
            // 
            this.barButtonItem30.Caption = "HTML-Quelltext-Editor";
            this.barButtonItem30.Id = 35;
            this.barButtonItem30.Name = "barButtonItem30";
            this.barButtonItem30.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hTMLSourceCodeEditorToolStripMenuItem_Click);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Verschiedenes                            ";
            this.barSubItem2.Id = 2;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem25),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem21),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImageSelectionCrop),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem14),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonItemTemplateSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonColumnWidths),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonTabularData),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonFontFamily),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonFontSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCssBackgroundImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonCssGradient),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonTokenEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barButtonItem25
            // 
            this.barButtonItem25.Caption = "Nummerisches Textfeld";
            this.barButtonItem25.Id = 30;
            this.barButtonItem25.Name = "barButtonItem25";
            this.barButtonItem25.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.textBoxSingleLineWithUpdownControlToolStripMenuItem_Click);
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.Caption = "Datumsauswahl";
            this.barButtonItem20.Id = 25;
            this.barButtonItem20.Name = "barButtonItem20";
            this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dateInputToolStripMenuItem_Click);
            // 
            // barButtonItem21
            // 
            this.barButtonItem21.Caption = "Listenfeld";
            this.barButtonItem21.Id = 26;
            this.barButtonItem21.Name = "barButtonItem21";
            this.barButtonItem21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.listBoxToolStripMenuItem_Click);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Mehrfachauswahl-Listenfeld";
            this.barButtonItem3.Id = 44;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkedListBoxToolStripMenuItem_Click);
            // 
            // barButtonItem22
            // 
            this.barButtonItem22.Caption = "Kontrollkästchen";
            this.barButtonItem22.Id = 27;
            this.barButtonItem22.Name = "barButtonItem22";
            this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkBoxToolStripMenuItem_Click);
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.Caption = "Farbauswahl";
            this.barButtonItem19.Id = 24;
            this.barButtonItem19.Name = "barButtonItem19";
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.colorSelectionToolStripMenuItem_Click);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Bildauswahl";
            this.barButtonItem9.Id = 14;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.imageSelectionToolStripMenuItem_Click);
            // 
            // buttonImageSelectionCrop
            // 
            this.buttonImageSelectionCrop.Caption = "Bildauswahl (zuschneiden)";
            this.buttonImageSelectionCrop.Id = 15;
            this.buttonImageSelectionCrop.Name = "buttonImageSelectionCrop";
            this.buttonImageSelectionCrop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.imageSelectionextendedToolStripMenuItem_Click);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Bilderalbum-Auswahl";
            this.barButtonItem11.Id = 16;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.imageAlbumSelectionToolStripMenuItem_Click);
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "Dateiauswahl";
            this.barButtonItem12.Id = 17;
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fileSelectionToolStripMenuItem_Click);
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "URL-Auswahl";
            this.barButtonItem14.Id = 19;
            this.barButtonItem14.Name = "barButtonItem14";
            this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uRLSelectionToolStripMenuItem_Click);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Artikel-Übersicht";
            this.barButtonItem6.Id = 11;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.webArticleOverviewStripMenuItem_Click);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Artikel-Auswahl";
            this.barButtonItem7.Id = 12;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pageItemSelectionToolStripMenuItem_Click);
            // 
            // buttonItemTemplateSelect
            // 
            this.buttonItemTemplateSelect.Caption = "Elementvorlagen-Auswahl";
            this.buttonItemTemplateSelect.Id = 13;
            this.buttonItemTemplateSelect.Name = "buttonItemTemplateSelect";
            this.buttonItemTemplateSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemTemplateSelectionToolStripMenuItem_Click);
            // 
            // buttonColumnWidths
            // 
            this.buttonColumnWidths.Caption = "Spaltenbreiten";
            this.buttonColumnWidths.Id = 38;
            this.buttonColumnWidths.Name = "buttonColumnWidths";
            this.buttonColumnWidths.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.columnWidthsToolStripMenuItem_Click);
            // 
            // buttonTabularData
            // 
            this.buttonTabularData.Caption = "Tabellarische Daten";
            this.buttonTabularData.Id = 39;
            this.buttonTabularData.Name = "buttonTabularData";
            this.buttonTabularData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tabularDataToolStripMenuItem_Click);
            // 
            // buttonFontFamily
            // 
            this.buttonFontFamily.Caption = "Schriftart";
            this.buttonFontFamily.Id = 40;
            this.buttonFontFamily.Name = "buttonFontFamily";
            this.buttonFontFamily.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fontFamilySelectToolStripMenuItem_Click);
            // 
            // buttonFontSize
            // 
            this.buttonFontSize.Caption = "Schriftgröße";
            this.buttonFontSize.Id = 41;
            this.buttonFontSize.Name = "buttonFontSize";
            this.buttonFontSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fontSizeSelectToolStripMenuItem_Click);
            // 
            // buttonCssBackgroundImage
            // 
            this.buttonCssBackgroundImage.Caption = "CSS-Hintergrundbild";
            this.buttonCssBackgroundImage.Id = 42;
            this.buttonCssBackgroundImage.Name = "buttonCssBackgroundImage";
            this.buttonCssBackgroundImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCssBackgroundImage_ItemClick);
            // 
            // buttonCssGradient
            // 
            this.buttonCssGradient.Caption = "CSS-Farbverlauf";
            this.buttonCssGradient.Id = 43;
            this.buttonCssGradient.Name = "buttonCssGradient";
            this.buttonCssGradient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonCssGradient_ItemClick);
            // 
            // buttonTokenEdit
            // 
            this.buttonTokenEdit.Caption = "Tag-Eingabe";
            this.buttonTokenEdit.Id = 46;
            this.buttonTokenEdit.Name = "buttonTokenEdit";
            this.buttonTokenEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonTokenEdit_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 3;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Informationen                            ";
            this.barSubItem3.Id = 4;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem15),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem17),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem23),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSoapCall),
            new DevExpress.XtraBars.LinkPersistInfo(this.LabelToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pictureBoxSelectToolStripMenuItem)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "Abstand/Linie";
            this.barButtonItem15.Id = 20;
            this.barButtonItem15.Name = "barButtonItem15";
            this.barButtonItem15.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.distancelineToolStripMenuItem_Click);
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "Anmerkung";
            this.barButtonItem17.Id = 22;
            this.barButtonItem17.Name = "barButtonItem17";
            this.barButtonItem17.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hTMLAnnotationToolStripMenuItem_Click);
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "Info-Link";
            this.barButtonItem18.Id = 23;
            this.barButtonItem18.Name = "barButtonItem18";
            this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.linkLabelToolStripMenuItem_Click);
            // 
            // barButtonItem23
            // 
            this.barButtonItem23.Caption = "Web-Browser";
            this.barButtonItem23.Id = 28;
            this.barButtonItem23.Name = "barButtonItem23";
            this.barButtonItem23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.webBrowserToolStripMenuItem_Click);
            // 
            // buttonSoapCall
            // 
            this.buttonSoapCall.Caption = "Webdienst-Aufruf";
            this.buttonSoapCall.Id = 8;
            this.buttonSoapCall.Name = "buttonSoapCall";
            this.buttonSoapCall.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.webServiceCallToolStripMenuItem_Click);
            // 
            // LabelToolStripMenuItem
            // 
            this.LabelToolStripMenuItem.Caption = "Label";
            this.LabelToolStripMenuItem.Id = 45;
            this.LabelToolStripMenuItem.Name = "LabelToolStripMenuItem";
            this.LabelToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LabelToolStripMenuItem_Click);
            // 
            // pictureBoxSelectToolStripMenuItem
            // 
            this.pictureBoxSelectToolStripMenuItem.Caption = "Bild";
            this.pictureBoxSelectToolStripMenuItem.Id = 47;
            this.pictureBoxSelectToolStripMenuItem.Name = "pictureBoxSelectToolStripMenuItem";
            this.pictureBoxSelectToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pictureBoxSelectToolStripMenuItem_Click);
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "Asset-Auswahl";
            this.barSubItem4.Id = 5;
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Erweitert";
            this.barSubItem5.Id = 6;
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "Nicht-visuell";
            this.barSubItem6.Id = 7;
            this.barSubItem6.Name = "barSubItem6";
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.newItemContextMenuStrip_Opening);
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.buttonNew.DropDownControl = this.popupMenu;
            this.buttonNew.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNew.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonNew.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("buttonNew.ImageOptions.SvgImage")));
            this.buttonNew.Location = new System.Drawing.Point(304, 0);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.buttonNew.Size = new System.Drawing.Size(93, 26);
            this.buttonNew.TabIndex = 6;
            this.buttonNew.Text = "N&EU";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Mehrfach-Seitenauswahl";
            this.barButtonItem4.Id = 48;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.multiplePageSelectionStripMenuItem_Click);
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.elementsTreeList);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(397, 172);
            this.Name = "ArticleStyleFieldsEditUserControl";
            this.Size = new System.Drawing.Size(397, 218);
            this.Load += new System.EventHandler(this.PageItemStyleFieldsEditUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.elementsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
