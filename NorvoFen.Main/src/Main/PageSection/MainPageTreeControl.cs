/*
 * Defines an empty NodeTagWrapperCollection class and an event-args type that carries a page ID
 * together with a DevExpress tree-list node.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.Main.MainWindow.Core;
using DevExpress.XtraTreeList;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using EltaTor.WinForms.Core.Controls.Core;
using EltaTor.WinForms.Core.Controls.Core.Service;
using ZetaAsync;
using EltaTor.DevEx14.Tree.Goto;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.PageSection
{
	public class NodeTagWrapperCollection
	{
	}

	public class ExtendedAfterRefreshDynamicChildrenEventArgs: EventArgs
	{
		readonly TreeListNode _node;
		readonly int _pageID;



		/// <summary>
		/// Both values are stored as given and exposed read-only; nothing is validated.
		/// </summary>
		public ExtendedAfterRefreshDynamicChildrenEventArgs(int pageID, TreeListNode node)
		{
			_pageID = pageID;
			_node = node;
		}

		public int PageID
		{
			get
			{
				return _pageID;
			}
		}

		public TreeListNode Node
		{
			get
			{
				return _node;
			}
		}
	}
}
