/*
 * Shows file asset categories as an indented folder tree in an image combo box, filled lazily from
 * the current web project's asset manager. Each root category gets the fixed root-folder text,
 * followed depth-first by its descendants, and every item carries its category in Tag. The
 * selection properties call CheckInitialize first, so the first read or write fills an empty list.
 * Refill rebuilds the list and keeps the selection by category ID.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Windows.Controls;
using System.Drawing;

using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Base;

using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.Assets.Files
{
	public class FileAssetCategoriesComboBox : ImageComboBox
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		public FileAssetCategoriesComboBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		internal void Refill()
		{
			// Captured before clearing because Initialize moves the selection to the first item;
			// the restore below matches the new item objects by ID.
			WebAssetCategory preserveCategory = SelectedAssetCategory;
			Items.Clear();
			Initialize();
			// If the old category no longer exists, the setter falls back to the first item, or to
			// none if the list is empty.
			SelectedAssetCategory = preserveCategory;
		}

		#region Additional Properties
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public WebAssetCategory SelectedAssetCategory
		{
			get
			{
				CheckInitialize();
				if( SelectedItem == null )
					return null;
				return SelectedItem.Tag as WebAssetCategory;
			}
			set
			{
				CheckInitialize();
				// Null selects the first item rather than clearing, so the box keeps a selection
				// whenever it has items.
				if( value == null )
				{
					if( Items.Count > 0 )
						SelectedIndex = 0;
					else
						SelectedIndex = -1;
				}
				else
				{
					foreach( ImageComboBoxItem item in Items )
					{
						WebAssetCategory itemCategory = item.Tag as WebAssetCategory;
                        // Matching by ID rather than by reference lets a separately fetched
                        // category object, such as one from GetAssetCategoryByID, find its item.
                        if ( itemCategory.ID == value.ID )
						{
							SelectedItem = item;
							return;
						}
					}

					if( Items.Count > 0 )
						SelectedIndex = 0;
					else
						SelectedIndex = -1;
				}
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public int SelectedAssetCategoryID
		{
			get
			{
				CheckInitialize();
				WebAssetCategory category = SelectedAssetCategory;
				if( DBObjectBase.IsNullOrEmpty( category ) )
					return 0;
				return category.ID;
			}
			set
			{
				CheckInitialize();

				// Zero or a negative ID counts as no category, which selects the first item; the
				// getter returns 0 for the matching empty case.
				if( value <= 0 )
					SelectedAssetCategory = null;
				else
					SelectedAssetCategory = Host.Current.WebProject.AssetManager.GetAssetCategoryByID( value );
			}
		}
		#endregion

		#region Additional Methods
		/// <summary>
		/// Blocks re-entry: Initialize ends by setting SelectedAssetCategory, whose CheckInitialize
		/// would call Initialize again if no roots were added.
		/// </summary>
		private bool _isInsideInitialize;

		private void CheckInitialize()
		{
			// A list that stays empty after a fill is fetched again on every access.
			if( Items.Count <= 0 )
				Initialize();
		}

		private void Initialize()
		{
			// Skips loading at design time, so the designer shows the box without items.
			if( UserControlBase.IsDesignMode( this ) )
				return;
			if( _isInsideInitialize )
				return;

			_isInsideInitialize = true;

			try
			{
				WebAssetCategoryCollection rootCategories = Host.Current.WebProject.AssetManager.GetRootAssetCategories( AssetType.File );

				foreach( WebAssetCategory webCategory in rootCategories )
				{
					ImageComboBoxItem item = new ImageComboBoxItem();
					item.Text = Properties.Resources.Str_UIAssets_RootFolderText;
					item.Image = Properties.Resources.SmallFolderImage;
					item.Tag = webCategory;
					Items.Add( item );

					doAddRelativeFolders( webCategory, 1 );
				}

				// The list was empty before this fill (CheckInitialize and Refill both see to that), so
				// there is no selection to keep: select the first item, or none if the list is empty.
				// Refill restores the old selection itself.
				SelectedAssetCategory = null;
			}
			finally
			{
				// Reset in finally so that a failed fetch does not block later retries.
				_isInsideInitialize = false;
			}
		}

		/// <summary>
		/// Each child is followed at once by its own subtree. For example, a root at indent 0,
		/// child A at 1, A's child at 2, then sibling B at 1.
		/// </summary>
		private void doAddRelativeFolders( WebAssetCategory parentCategory, int indentLevel )
		{
			WebAssetCategoryCollection childCategories = parentCategory.ChildCategories;
			foreach( WebAssetCategory webCategory in childCategories )
			{
				ImageComboBoxItem item = new ImageComboBoxItem();
				item.Text = webCategory.Name;
				item.Image = Properties.Resources.SmallFolderImage;
				item.Tag = webCategory;
				item.IndentLevel = indentLevel;
				Items.Add( item );

				doAddRelativeFolders( webCategory, indentLevel + 1 );
			}
		}
		#endregion
	}
}
