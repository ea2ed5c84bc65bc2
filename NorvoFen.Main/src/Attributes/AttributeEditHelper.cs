/*
 * Edits one attribute, chosen by name, through a modal dialog and stores the result. EditAttribute
 * looks the attribute up in the context page or in the whole project. It creates a new attribute
 * when none is found and otherwise edits a clone, so a cancelled dialog leaves the existing one
 * untouched. After OK it copies the edits back, stores the attribute and marks the affected pages
 * dirty. An inherited or template attribute is instead stored as a new attribute on the context
 * page.
 */
using System;
using System.Collections.Generic;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Attributes
{
	internal static class AttributeEditHelper
	{
		public static bool EditAttribute (string attributeName, int contextPageID)
		{
			// A null or empty name both throw ArgumentNullException.
			if (string.IsNullOrEmpty (attributeName)) throw new ArgumentNullException ("attributeName");

			WebProject project = MainHost.Instance.Project;

			// A contextPageID of zero or less means there is no page context, and the lookup is
			// project-wide.
			WebPage contextPage = contextPageID > 0 ? project.PageManager.GetPageByID (contextPageID) : null;
			WebAttributeManager attributeManager = project.AttributeManager;
			WebAttribute oldAttribute = contextPage == null ? attributeManager.GetAttributeByName (attributeName) : attributeManager.GetAttributeByName (contextPage, attributeName);

			bool isNewAttribute;
			WebAttribute attribute;
			bool isEntailedAttribute;
			if (oldAttribute == null) {
				// A new attribute is edited directly without a clone. It starts as entailed and in
				// the standard category.
				oldAttribute = contextPage == null ? new WebAttribute (project) : new WebAttribute (contextPage);
				oldAttribute.Name = attributeName;
				oldAttribute.Entail = true;
				oldAttribute.CategoryName = WebAttribute.StandardCategoryName;

				attribute = oldAttribute;
				isNewAttribute = true;
				isEntailedAttribute = false;
			}
			else {
				attribute = oldAttribute.Clone (StoreInformation.All);
				isNewAttribute = false;
				// An attribute is entailed when it is a template attribute, or when it belongs to
				// a page other than the context page. For example, contextPageID 12 with PageID 5
				// is entailed.
				isEntailedAttribute = (contextPageID > 0 && oldAttribute.PageID != contextPageID) || oldAttribute.IsTemplateAttribute;
			}

			bool hasFieldStyleChanged;

			// The dialog gets no forbidden names, and renaming and the extra options are turned
			// off.
			bool hasChanges = CoreEditAttribute (attribute, new List<string>(), false, contextPage, isEntailedAttribute, out hasFieldStyleChanged, false);
			if (!hasChanges) return false;

			// If OK was pressed but none of the six compared fields changed and the field style is
			// the same, nothing is stored and the method returns false.
			if (!isNewAttribute && HaveSameEditingValues (attribute, oldAttribute) && !hasFieldStyleChanged)
				return false;

			oldAttribute.CopyFrom (attribute);
			if (isEntailedAttribute) {
				// This tests the edited template flag. A template attribute becomes a fresh
				// project attribute. Any other entailed attribute loses its ID and unique value so
				// that it is stored as a separate attribute for the context page.
				if (attribute.IsTemplateAttribute)
					oldAttribute = CopyGlobalAttributeToWebProjectFromWidgets (oldAttribute, MainHost.Instance.Project);
				else {
					oldAttribute.ResetID();
					oldAttribute.ResetUnique();
				}

				oldAttribute.PageID = contextPageID;
			}

			oldAttribute.Store (null);

			UpdateDependencies (contextPage);

			return true;
		}

		/// <summary>
		/// Returns true only when the dialog closes with OK. The field style flag is read after the
		/// dialog closes and before it is disposed.
		/// </summary>
		public static bool CoreEditAttribute (WebAttribute attribute, List<string> forbiddenNames, bool allowNameChange, WebPage elementToEdit, bool isEntailedAttribute, out bool hasFieldStyleChanged, bool allowMore)
		{
			using (var form = new AttributeEditForm()) {
				form.Initialize (attribute, forbiddenNames, allowNameChange, elementToEdit, isEntailedAttribute, allowMore);
				bool result = form.ShowDialog (MainHost.GetIntelligentActiveForm()) == System.Windows.Forms.DialogResult.OK;

				hasFieldStyleChanged = form.HasFieldStyleChanged;
				return result;
			}
		}

		/// <summary>
		/// Only Value, Name, UIName, Entail, the template flag and CategoryName are compared.
		/// Changes to any other field count as no change.
		/// </summary>
		internal static bool HaveSameEditingValues (WebAttribute attribute1, WebAttribute attribute2) { return attribute1.Value == attribute2.Value && attribute1.Name == attribute2.Name && attribute1.UIName == attribute2.UIName && attribute1.Entail == attribute2.Entail && attribute1.IsTemplateAttribute == attribute2.IsTemplateAttribute && attribute1.CategoryName == attribute2.CategoryName; }

		/// <summary>
		/// Throws for a non-template attribute. The copy gets a new identity in the given project
		/// and is stored once. The template flag is then cleared on the returned object, which the
		/// caller stores again.
		/// </summary>
		internal static WebAttribute CopyGlobalAttributeToWebProjectFromWidgets (WebAttribute attribute, WebProject webProject)
		{
			if (!attribute.IsTemplateAttribute) throw new ArgumentException();

			var clone = new WebAttribute (webProject);
			clone.CopyFrom (attribute);

			clone.ChangeWebProject (webProject);

			clone.ResetID();
			clone.ResetUnique();
			clone.Store (null);
			clone.IsTemplateAttribute = false;

			return clone;
		}

		/// <summary>
		/// With no page, every page is marked dirty. With a page, that page and its subtree are
		/// marked. A wait cursor shows while this runs.
		/// </summary>
		public static void UpdateDependencies (WebPage page)
		{
			using (new WaitCursor (MainHost.GetIntelligentActiveForm())) {
				if (page == null) {
					MainHost.Instance.Project.DependencyManager.SetAllPagesDirty ("Attribut wurde geändert.", PageSetDirtyMode.EveryWhere);
				}
				else {
					MainHost.Instance.Project.DependencyManager.SetPageDirty (page, StoreInformation.All, "Attribut wurde geändert.", WebDependencyManager.MenuCacheRelevance.Essential);
					MainHost.Instance.Project.DependencyManager.SetSubtreeDirty (page, StoreInformation.All, "Attribut wurde geändert.");
				}
			}
		}
	}
}
