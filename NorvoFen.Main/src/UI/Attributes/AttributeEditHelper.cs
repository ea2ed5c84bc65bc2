/*
 * Lets the user edit a named web attribute in a modal dialog and saves it only when the dialog is
 * accepted and something changed. EditAttribute looks the attribute up at project level or against
 * a context page. If none is found it builds a new one; otherwise it hands the dialog a full
 * clone, so cancelling leaves the original untouched. After acceptance, HaveSameEditingValues and
 * the dialog's field-style flag decide whether to save. An attribute that came from another page,
 * or from the other project kind, is first turned into a separate entry for this context. The
 * attribute is stored before UpdateDependencies marks pages dirty.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.Properties;

#endregion

namespace NorvoFen.Main.UI.Attributes
{
    internal static class AttributeEditHelper
    {
        #region Methods

        /// <summary>
        /// Returns true only when the dialog was accepted and the attribute was stored; a cancel or
        /// an unchanged accept returns false. A contextPageID of zero or less means a project-level
        /// edit with no page.
        /// </summary>
        public static bool EditAttribute(string attributeName, int contextPageID)
        {
            if (string.IsNullOrEmpty(attributeName))
            {
                // The same exception is thrown for an empty name as for a null one.
                throw new ArgumentNullException("attributeName");
            }
            
            var webProject = MainHost.Current.WebProject;
            var contextPage = contextPageID <= 0 ? null : webProject.PageManager.GetPageByID(contextPageID);
            var webAttributeManager = webProject.AttributeManager;
            var attribute = contextPage == null ? 
                webAttributeManager.GetAttributeByName(attributeName) : 
                webAttributeManager.GetAttributeByName(contextPage, attributeName);
            var isNewAttribute = false;
            WebAttribute attributeClone;
            bool isEntailedAttribute;

            if (attribute == null)
            {
                // A new attribute is attached to the page when there is one, otherwise to the
                // project. It starts with Entail set and the standard category.
                attribute = contextPage == null ? new WebAttribute(webProject) : new WebAttribute(contextPage);
                attribute.Name = attributeName;
                attribute.Entail = true;
                attribute.CategoryName = WebAttribute.StandardCategoryName;

                // A new attribute has nothing to protect, so the dialog edits the real object. The
                // later change comparison would then compare it with itself, which is why
                // isNewAttribute forces the save.
                attributeClone = attribute;
                isNewAttribute = true;
                isEntailedAttribute = false;
            }
            else
            {
                // The dialog edits a full copy of an existing attribute, so a cancelled dialog
                // changes nothing.
                attributeClone = (WebAttribute) attribute.Clone(OutputInformation.All);
                isNewAttribute = false;
                // && binds tighter than ||, so this is true when a page context is given and the
                // attribute belongs to another page, or when the attribute's widget flag differs
                // from the project's. Example: contextPageID 5 with attribute.PageID 3 gives true;
                // contextPageID 0 on a non-widget attribute in a non-widget project gives false.
                isEntailedAttribute = contextPageID > 0 && attribute.PageID != contextPageID || 
                    webProject.IsWidgetWebProject != attribute.IsWidgetAttribute;
            }

            bool hasFieldStyleChanged;
            // Passes an empty forbidden-name list, disallows renaming and disables the extra
            // options.
            var returnValue = CoreEditAttribute(attributeClone, new List<string>(), false, contextPage, isEntailedAttribute, out hasFieldStyleChanged, false);

            if (returnValue)
            {
                // HaveSameEditingValues does not look at field style, so the dialog's own flag is
                // checked as well to catch a style-only edit.
                if (isNewAttribute || !HaveSameEditingValues(attributeClone, attribute) || hasFieldStyleChanged)
                {
                    // The edits go back into the original object first; for an attribute from
                    // another context, that object is then redirected or replaced below.
                    attribute.CopyFrom(attributeClone, OutputInformation.All);

                    if (isEntailedAttribute)
                    {
                        // neue Eintragung in diesem Temp
                        if (attributeClone.IsWidgetAttribute != MainHost.Current.WebProject.IsWidgetWebProject)
                        {
                            // neue Eintragung in diesem Temp von einem globalen Attribut?                         
                            // widget attribute -> tempproj globalattr
                            // tempproj globalattr -> a) tempproj proj
                            //                        b) widget proj libattr
                            attribute = CopyGlobalAttributeToWebProjectFromWidgets(attribute, MainHost.Current.WebProject);
                        }
                        else
                        {
                            // neue Eintragung in diesem Temp von einem anderem Temp                         
                            // tempproj tempattr -> tempproj tempattr
                            attribute.ResetID();
                            // With its ID and unique marker reset and its PageID set below, the
                            // attribute found on another page is stored under this context's page.
                            attribute.ResetUnique();
                        }

                        // In the widget branch this sets the page on the copy that was already
                        // stored once; the Store call below saves it again with the page ID.
                        attribute.PageID = contextPageID;
                    }

                    attribute.Store(OutputInformation.All);

                    // Runs only after Store, so the pages marked dirty see the saved attribute.
                    UpdateDependencies(contextPage);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shows AttributeEditForm modally over the currently active form and returns true only for
        /// OK. hasFieldStyleChanged is read whether or not the user accepted. The form is disposed
        /// when the call returns.
        /// </summary>
        public static bool CoreEditAttribute(
            WebAttribute attribute,
            List<string> forbiddenNames,
            bool allowNameChange,
            WebPage elementToEdit,
            bool isEntailedAttribute,
            out bool hasFieldStyleChanged,
            bool allowMore)
        {
            using (var attributeEditForm = new AttributeEditForm())
            {
                attributeEditForm.Initialize(attribute, forbiddenNames, allowNameChange, elementToEdit, isEntailedAttribute, allowMore);
                var dialogAccepted = attributeEditForm.ShowDialog(Form.ActiveForm) == DialogResult.OK;
                hasFieldStyleChanged = attributeEditForm.HasFieldStyleChanged;

                return dialogAccepted;
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Compares only value, name, UI name, Entail, widget flag and category. Any other
        /// difference, such as field style, does not count as a change here.
        /// </summary>
        internal static bool HaveSameEditingValues(WebAttribute attribute1, WebAttribute attribute2)
        {
            return attribute1.Value == attribute2.Value && attribute1.Name == attribute2.Name &&
                attribute1.UIName == attribute2.UIName && attribute1.Entail == attribute2.Entail &&
                attribute1.IsWidgetAttribute == attribute2.IsWidgetAttribute && attribute1.CategoryName == attribute2.CategoryName;
        }

        /// <summary>
        /// Only a widget attribute is accepted; anything else throws ArgumentException. A fresh
        /// attribute in the target project receives a full copy and is moved to that project. Its
        /// identity is reset before it is stored. The widget flag is cleared after the Store call,
        /// so the stored copy keeps the copied flag until the caller stores again.
        /// </summary>
        internal static WebAttribute CopyGlobalAttributeToWebProjectFromWidgets(WebAttribute attribute,
            RuntimeBusinessLogic.Webbing.Projects.WebProject webProject)
        {
            if (!attribute.IsWidgetAttribute)
            {
                throw new ArgumentException();
            }

            var attributeClone = new WebAttribute(webProject);
            attributeClone.CopyFrom(attribute, OutputInformation.All);
            attributeClone.ChangeWebProject(webProject);
            attributeClone.ResetID();
            attributeClone.ResetUnique();
            attributeClone.Store(OutputInformation.All);
            attributeClone.IsWidgetAttribute = false;
            return attributeClone;
        }

        #endregion

        #region Dependencies

        /// <summary>
        /// Shows a wait cursor while marking pages dirty. A null page marks every page; otherwise
        /// only the page and its subtree are marked. FlushDirtyReasons is called in both cases.
        /// </summary>
        public static void UpdateDependencies(WebPage page)
        {
            using (new WaitCursor(Form.ActiveForm))
            {
                if (page == null)
                {
                    var dependencyManager = MainHost.Current.WebProject.DependencyManager;

                    dependencyManager.SetAllPagesDirty(Resources.Str_UIAttributes_AttributeWasAddedModifiedOrDeleted);
                    dependencyManager.FlushDirtyReasons();
                }
                else
                {
                    var dependencyManager = MainHost.Current.WebProject.DependencyManager;

                    // Regeln sind anders!!!
                    dependencyManager.SetPageDirty(page, Resources.Str_UIAttributes_AttributeWasAddedModifiedOrDeleted,
                        OutputInformation.All);
                    dependencyManager.SetSubtreeDirty(page, Resources.Str_UIAttributes_AttributeWasAddedModifiedOrDeleted,
                        OutputInformation.All);
                    dependencyManager.FlushDirtyReasons();
                }
            }
        }

        #endregion
    }
}
