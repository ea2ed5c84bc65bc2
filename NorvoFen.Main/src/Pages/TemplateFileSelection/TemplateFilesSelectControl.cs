/*
 * Shows the web project's page templates as preview elements in a PageTemplateSelectionControl and
 * maps between the selected element and a template name. Initialize wraps each template HTML info
 * in a TemplateFileInfo that becomes the element's Tag, so every later lookup casts Tag back to
 * that type. Selection changes raise ItemSelected with that info. When there is at most one
 * template and HideIfOnlyOneItem is set, the control hides itself and tells the caller through a
 * callback.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DevExpress.Utils;
using NorvoFen.RuntimeBusinessLogic.Template;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.Edit;
using NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection;
using EltaTor.Tools;
using System.Drawing;
using EltaTor.Tools.Imaging;

namespace NorvoFen.Main.Pages.TemplateFileSelection
{
	/// <summary>
	/// A quick launch panel specialization for main window,
	/// showing previews for available page templates.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is a control")]
	public partial class TemplateFilesSelectControl : PageTemplateSelectionControl
	{
		public TemplateFilesSelectControl()
		{
			// Set before InitializeComponent; the DefaultValue(true) on the property matches this
			// value.
			HideIfOnlyOneItem = true;

			InitializeComponent();
		}

		/// <summary>
		/// The callback runs only when the control hides itself, and may be null.
		/// </summary>
		internal void Initialize(Action hideIfOnlyOneItemAction)
		{
			TemplateHtmlFileInfo[] infos = TemplateHtmlFileHelper.GetAllInfos(MainHost.Current.WebProject);

			// Indices are 1-based in template order, so the third template gets
			// RunningOneBasedIndex 3, before initialize calls Renumber on the array.
			TemplateFileInfo[] items = infos.Select((t, i) => new TemplateFileInfo
			                                                  {
			                                                  	TemplateHtmlFileInfo = t,
			                                                  	RunningOneBasedIndex = (i + 1)
			                                                  }).
				ToArray();

			initialize(items);

			// Zero templates hide the control as well.
			if ((items.Length <= 1) && HideIfOnlyOneItem)
			{
				Visible = false;

				if (hideIfOnlyOneItemAction != null)
				{
					hideIfOnlyOneItemAction();
				}
			}
		}

		private void initialize(TemplateFileInfo[] infos)
		{
			infos.Renumber();

			base.Initialize(infos.Select(info => new PageTemplateElement
			                                     {
			                                     	Tag = info,
			                                     	Text = info.TemplateHtmlFileInfo.EndUserName,
			                                     	Image = decideImage(info),
			                                     	Description = info.TemplateHtmlFileInfo.Description
			                                     }).ToArray());
		}

		/// <summary>
		/// A template's own image file is used when it exists. Otherwise StockImageNumber 1 to 4
		/// selects Page02 to Page05, and any other number, including 0, selects Page01.
		/// </summary>
		private static Image decideImage(TemplateFileInfo info)
		{
			if ((info.TemplateHtmlFileInfo.ImageFilePath != null) && (info.TemplateHtmlFileInfo.ImageFilePath.Exists))
			{
				return ImageHelper.LoadImage(info.TemplateHtmlFileInfo.ImageFilePath.FullName);
			}

			switch (info.TemplateHtmlFileInfo.StockImageNumber)
			{
				default:
					return PageEditResourcesHolder.Page01;
				case 1:
					return PageEditResourcesHolder.Page02;
				case 2:
					return PageEditResourcesHolder.Page03;
				case 3:
					return PageEditResourcesHolder.Page04;
				case 4:
					return PageEditResourcesHolder.Page05;
			}
		}

		/// <summary>
		/// Set whether the control shoud hide if there is only one item.
		/// </summary>
		/// <value><c>true</c> if hide only one item; otherwise, <c>false</c>.</value>
		[DefaultValue(true)]
		public bool HideIfOnlyOneItem { get; set; }

		/// <summary>
		/// Selects the by template.
		/// </summary>
		/// <param name="template">The template name.</param>
		public void SelectByTemplate(string template)
		{
			if (template == null)
			{
				// A null or whitespace-only argument becomes empty and then selects the template
				// marked IsDefault. Only the argument is trimmed, so " home " matches a template
				// named "Home", compared ignoring case.
				template = string.Empty;
			}

			template = template.Trim();

			for (int i = 0; i < ElementCount; i++)
			{
				PageTemplateElement element = GetElementAt(i);
				var info = (TemplateFileInfo) element.Tag;

				// The first matching element in display order is selected.
				if (((string.IsNullOrEmpty(template)) && (info.TemplateHtmlFileInfo.IsDefault)) ||
				    (string.Equals(template, info.TemplateHtmlFileInfo.TemplateName, StringComparison.InvariantCultureIgnoreCase)))
				{
					selectItem(info);
					return;
				}
			}

			// If nothing matches, the first element is selected; with no elements the selection is
			// left unchanged.
			if (ElementCount > 0)
			{
				SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Gets the selected template name.
		/// </summary>
		/// <returns>A template name or null.</returns>
		public string GetSelectedTemplate()
		{
			PageTemplateElement element = GetSelectedElement();
			if (element == null)
			{
				return null;
			}

			var info = (TemplateFileInfo) element.Tag;
			return info.TemplateHtmlFileInfo.TemplateName;
		}

		/// <summary>
		/// An item was selected.
		/// </summary>
		public event EventHandler<TemplateFileSelectedEventArgs> ItemSelected;

		/// <summary>
		/// Called when [selected index changed].
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs args)
		{
			base.OnSelectedIndexChanged(args);

			PageTemplateElement element = GetSelectedElement();

			// The handler is copied to a local before the null check, so a subscriber removed
			// between the check and the call cannot cause a null invocation.
			EventHandler<TemplateFileSelectedEventArgs> handler = ItemSelected;
			if (handler != null)
			{
				handler(this, new TemplateFileSelectedEventArgs((TemplateFileInfo) element.Tag));
			}
		}

		/// <summary>
		/// Matching is by reference, so only a TemplateFileInfo instance taken from an element's
		/// Tag is found; an equal but separate instance selects nothing.
		/// </summary>
		private void selectItem(TemplateFileInfo item)
		{
			for (int i = 0; i < ElementCount; i++)
			{
				PageTemplateElement element = GetElementAt(i);
				var info = (TemplateFileInfo) element.Tag;

				if (ReferenceEquals(info, item))
				{
					SelectedIndex = i;
					return;
				}
			}
		}
	}
}
