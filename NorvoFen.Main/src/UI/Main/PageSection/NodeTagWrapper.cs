/*
 * Serves as the tag of a page tree node: it decides which drag-and-drop moves the node accepts
 * based on the node kinds involved, and it hands accepted drops to the tree list. Order position
 * and all hierarchy operations are forwarded to the web page that is looked up by ID on every
 * access, so nothing about the page is cached here. The one piece of local state is a pending
 * order position: the setter records it and StoreOrderPosition later copies it into the page and
 * stores it, so the setter has to be called before StoreOrderPosition.
 */
#region Using directives
using System;
using Ralvenor.EnterpriseLibrary.Windows.Sorting;
using SolsaRel.General.ExtendedTree;
using SolsaRel.Skinning.CustomTreeList;
using NorvoFen.Main.Code.AppHost;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Hierarchy;
#endregion

namespace NorvoFen.Main.UI.Main.PageSection
{
	/// <summary>
	/// Tag of a page tree node, connecting the node with its web page.
	/// </summary>
	class NodeTagWrapper : 
		IOrderPosition, IHierarchy, 
		IExtendedTreeHierarchy
	{
		#region Properties
		/// <summary>
		/// Page ID passed to the page manager lookup behind the order position and every hierarchy
		/// member.
		/// </summary>
		public int ID
		{
			get;
			set;
		}

		/// <summary>
		/// Node kind that selects the drop rules in CanDropOntoMe and the branch taken by the order
		/// position getter.
		/// </summary>
		public TreeSelectionMode NodeType
		{
			get;
			set;
		}
		
		public TreeListNode ConnectedNode
		{
			get;
			set;
		}

		/// <summary>
		/// Null while no node is attached; otherwise the connected node's tree list, cast to
		/// MyTreeList.
		/// </summary>
		public MyTreeList TreeView
		{
			get
			{
				if (this.ConnectedNode == null)
					return null;

				return (MyTreeList)ConnectedNode.TreeList;
			}
		}

		#endregion

		#region Public methods
		/// <summary>
		/// Rules for dropping onto the same position: a Root accepts only a ProjectFolder, while a
		/// ProjectFolder or a Page accepts only a Page. For a drop above or below, only a Page
		/// target takes a Page source. For example, dragging a Page onto a ProjectFolder with
		/// DropSamePosition gives Move, but the same drag with DropToAbove gives None. Enum values
		/// not listed throw ArgumentOutOfRangeException.
		/// </summary>
		public DragDropEffects CanDropOntoMe(NodeTagWrapper sourceTih, ExtendedTreeDropOperationType op)
		{
			switch (op)
			{
				case ExtendedTreeDropOperationType.DropSamePosition:
					switch (this.NodeType)
					{
						case TreeSelectionMode.None:
						case TreeSelectionMode.ExternalLink:
							return DragDropEffects.None;

						case TreeSelectionMode.Root:
							switch (sourceTih.NodeType)
							{
								case TreeSelectionMode.ProjectFolder:
									return DragDropEffects.Move;

								case TreeSelectionMode.None:
								case TreeSelectionMode.Root:
								case TreeSelectionMode.Page:
								case TreeSelectionMode.ExternalLink:
									return DragDropEffects.None;

								default:
									throw new ArgumentOutOfRangeException();
							}

						case TreeSelectionMode.ProjectFolder:
							switch (sourceTih.NodeType)
							{
								case TreeSelectionMode.Page:
									return DragDropEffects.Move;

								case TreeSelectionMode.None:
								case TreeSelectionMode.Root:
								case TreeSelectionMode.ProjectFolder:
								case TreeSelectionMode.ExternalLink:
									return DragDropEffects.None;

								default:
									throw new ArgumentOutOfRangeException();
							}

						case TreeSelectionMode.Page:
							switch (sourceTih.NodeType)
							{
								case TreeSelectionMode.Page:
									return DragDropEffects.Move;

								case TreeSelectionMode.None:
								case TreeSelectionMode.Root:
								case TreeSelectionMode.ProjectFolder:
								case TreeSelectionMode.ExternalLink:
									return DragDropEffects.None;

								default:
									throw new ArgumentOutOfRangeException();
							}

						default:
							throw new ArgumentOutOfRangeException();
					}

				case ExtendedTreeDropOperationType.DropToAbove:
				case ExtendedTreeDropOperationType.DropToBelow:
					switch (this.NodeType)
					{
						case TreeSelectionMode.None:
						case TreeSelectionMode.Root:
						case TreeSelectionMode.ProjectFolder:
						case TreeSelectionMode.ExternalLink:
							return DragDropEffects.None;

						case TreeSelectionMode.Page:
							switch (sourceTih.NodeType)
							{
								case TreeSelectionMode.Page:
									return DragDropEffects.Move;

								case TreeSelectionMode.None:
								case TreeSelectionMode.Root:
								case TreeSelectionMode.ProjectFolder:
								case TreeSelectionMode.ExternalLink:
									return DragDropEffects.None;

								default:
									throw new ArgumentOutOfRangeException();
							}

						default:
							throw new ArgumentOutOfRangeException();
					}

				default:
					throw new ArgumentOutOfRangeException("op");
			}
		}

		/// <summary>
		/// Needs ConnectedNode set on this tag, since TreeView is derived from it, and on the
		/// source tag as well. All output information is passed along with the host's thread pool
		/// manager.
		/// </summary>
		public void HandleDropOntoMe(NodeTagWrapper sourceTih, ExtendedTreeDropOperationType op)
		{
			this.TreeView.DoDropElement(sourceTih.ConnectedNode, ConnectedNode, op,
			                            MainHost.Current.ThreadPoolManager,
			                            RuntimeBusinessLogic.Rendering.Flavoring.OutputInformation.All);
		}

		#endregion

		/// <summary>
		/// Pending value written by the OrderPosition setter; it reaches the page only in
		/// StoreOrderPosition.
		/// </summary>
		private int _orderPosition;

		/// <summary>
		/// Fetches the page anew on each call, so every forwarded member reflects the page
		/// manager's current state.
		/// </summary>
		IWebPage checkGetPage()
		{
			return MainHost.Current.WebProject.PageManager.GetVisualPageInfoByID(this.ID);
		}



		#region IOrderPosition Members

		int IOrderPosition.OrderPosition
		{
			// Root, None and ExternalLink report 0. Folders and pages read the position from the
			// page itself, not from _orderPosition.
			get
			{
				switch (this.NodeType)
				{
					case TreeSelectionMode.None:
					case TreeSelectionMode.Root:
					case TreeSelectionMode.ExternalLink:
						return 0;

					case TreeSelectionMode.ProjectFolder:
					case TreeSelectionMode.Page:
						IWebPage page = this.checkGetPage();

						return page.OrderPosition;

					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			set
			{
				// Every listed kind just records the value locally; nothing is written to the page
				// yet.
				switch (this.NodeType)
				{
					case TreeSelectionMode.None:
					case TreeSelectionMode.Root:
					case TreeSelectionMode.ProjectFolder:
					case TreeSelectionMode.Page:
					case TreeSelectionMode.ExternalLink:
						_orderPosition = value;
						break;

					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Copies the pending position into the page first, so the page's own store call persists
		/// that value.
		/// </summary>
		void IOrderPosition.StoreOrderPosition(
			object threadPoolManager, object postExecuteCallback, AsynchronousMode asynchronousMode, object userValue)
		{
			IWebPage page = this.checkGetPage();

			page.OrderPosition = _orderPosition;

			((IOrderPosition)page).StoreOrderPosition(
				threadPoolManager, postExecuteCallback, asynchronousMode, userValue);
		}

		#endregion

		#region IHierarchy Members

		int IHierarchy.HierarchyItemID
		{
			get
			{
				return ((IHierarchy)checkGetPage()).HierarchyItemID;
			}
		}

		string IHierarchy.HierarchyItemTypeName
		{
			get
			{
				return ((IHierarchy)checkGetPage()).HierarchyItemTypeName;
			}
		}

		IHierarchy IHierarchy.ParentHierarchyItem
		{
			get
			{
				return ((IHierarchy)checkGetPage()).ParentHierarchyItem;
			}
		}

		IHierarchy[] IHierarchy.ChildHierarchyItems
		{
			get
			{
				return ((IHierarchy)checkGetPage()).ChildHierarchyItems;
			}
		}

		string IHierarchy.ParentHierarchyIDs
		{
			get
			{
				return ((IHierarchy)checkGetPage()).ParentHierarchyIDs;
			}
		}

		int IHierarchy.ParentHierarchyItemID
		{
			get
			{
				return ((IHierarchy)checkGetPage()).ParentHierarchyItemID;
			}
		}

		void IHierarchy.RecalculateParentHierarchyIDs()
		{
			((IHierarchy)checkGetPage()).RecalculateParentHierarchyIDs();
		}

		void IHierarchy.SetAndStoreNewParent(IHierarchy parent)
		{
			((IHierarchy)checkGetPage()).SetAndStoreNewParent(parent);
		}

		#endregion

		#region IExtendedTreeHierarchy Members

		/// <summary>
		/// The parent must also implement IHierarchy, or the cast throws InvalidCastException.
		/// </summary>
		void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent)
		{
			((IHierarchy)this).SetAndStoreNewParent((IHierarchy)parent);
		}

		#endregion
	}
}
