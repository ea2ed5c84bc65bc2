/*
 * Backs the layout part of on-page editing in the preview. It reads a page's template UI settings,
 * returns the layout values of the selected container, row, column and article, writes edited
 * values back, and switches whether a paragraph starts a new container. GetLayoutValues parses the
 * raw JSON selection and hands it to CoreGetLayoutValuesResult. SetLayoutValues deserializes the
 * edited values, applies each level through applyValues, stores what changed and marks the page
 * dirty once at the end. The new-container methods move paragraphs, together with their columns
 * and articles, between containers and then notify the preview; methods that need the project read
 * it from AppHost.MainHost.Instance on each call.
 */
using ZetaAsync;
using ZetaLongPaths;
using MoreLinq.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using NorvoFen.Main.Main.LeftLayoutSection;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.RightPreviewing.Helper;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.LayoutEditing
{
    internal sealed class OnPageEditingLayoutScriptCommunicatonImplementation
    {
        #region Common

        /// <summary>
        /// Read from the host on every access, so whichever project is currently loaded is used and
        /// nothing is cached in this class.
        /// </summary>
        private static WebProject Project => AppHost.MainHost.Instance.Project;
        private static MainForm MainForm => (MainForm)AppHost.MainHost.Instance.ApplicationContext.MainForm;

        #endregion

        #region GetLayoutUiSettings
        /// <summary>
        /// The result depends only on pageID: the page is looked up, its template info is fetched,
        /// and the template's raw JSON infos are passed back unchanged as Data.
        /// </summary>
        public OnPageEditingGetLayoutUiSettingsResultApiModel GetLayoutUiSettings(JObject rawModel, OnPageEditingGetLayoutUiSettingsApiModel model, int pageID)
        {
            var result = new OnPageEditingGetLayoutUiSettingsResultApiModel();

            var webPage = Project.PageManager.GetPageByID(pageID);
            var templateInfo = PageTemplateFileManager.GetPageTemplateInfo(webPage);
            var r = templateInfo.GetRawJsonInfos();

            result.Data = r;

            return result;
        }
        #endregion

        #region GetLayoutValues

        /// <summary>
        /// Serialized with lower-case JSON names; each of the four levels stays null when the
        /// selection does not include that level.
        /// </summary>
        public sealed class GetLayoutValuesResult
        {
            [JsonProperty("updateMode")]
            public NotifyMode UpdateMode { get; set; }

            [JsonProperty("article")]
            public object Article { get; set; }

            [JsonProperty("column")]
            public object Column { get; set; }

            [JsonProperty("row")]
            public object Row { get; set; }

            [JsonProperty("container")]
            public object Container { get; set; }
        }
        /// <summary>
        /// Only rawModel feeds the result; it is parsed into selection information and the value
        /// building is left to CoreGetLayoutValuesResult, which is static so it can be called
        /// without an instance.
        /// </summary>
        public GetLayoutValuesResult GetLayoutValues(JObject rawModel, OnPageEditingGetLayoutValuesApiModel model, int pageID)
        {

            var selectedObject = InlineEditingSelectionInformationHelper.Parse(rawModel);

            var coreResult = CoreGetLayoutValuesResult(selectedObject);
            return coreResult;
        }

        /// <summary>
        /// Each level present in the selection is turned into an object with ID, Values and
        /// NoExpansionValues. The additional values are merged only into the level whose type
        /// matches Scope. For example, with Scope Paragraph and additional values {"x":"1"}, only
        /// the row gets x, and the container, column and article keep their own values.
        /// </summary>
        public static GetLayoutValuesResult CoreGetLayoutValuesResult(InlineEditingSelectionInformation selectedObject)
        {
            // Leaves the selection with an empty dictionary instead of null; joinValues itself
            // would also accept null and do nothing.
            if (selectedObject.AdditionalValuesForSerialization == null)
            {
                selectedObject.AdditionalValuesForSerialization = new StringObjectDictionary();
            }

            //
            // =================================================
            //
            object newContainer = null;

            if (selectedObject.Container != null)
            {
                var container = selectedObject.Container;

                var cValues = container.Values;
                if (selectedObject.Scope == ScopeType.Container)
                {
                    // joinValues writes into the dictionary that container.Values returns, and an
                    // additional value overwrites an existing key of the same name.
                    joinValues(cValues, selectedObject.AdditionalValuesForSerialization);
                }

                // Two projections of the same values are built. The first runs
                // ExpandImageOidsAndTheLike before typing each value for JSON. The second only
                // types the value, so the editor also gets the unexpanded raw form.
                var firstTimeParsingEverything = cValues.Select(v => new { key = v.Key, value = (v.Value?.ToString()).ExpandImageOidsAndTheLike().GetRealTypedForJson() }).ToList();
                var secondTimeParsingCssStuff = cValues.Select(v => new { key = v.Key, value = (v.Value?.ToString()).GetRealTypedForJson() }).ToList();
                // CssClass and InlineCss are appended after the stored values. ToDictionary
                // compares keys case-sensitively, so a stored key named exactly CssClass or
                // InlineCss would make it throw on the duplicate.
                firstTimeParsingEverything.Add(new { key = "CssClass", value = (object)container.CssClass });
                firstTimeParsingEverything.Add(new { key = "InlineCss", value = (object)container.InlineCss });
                secondTimeParsingCssStuff.Add(new { key = "CssClass", value = (object)container.CssClass });
                secondTimeParsingCssStuff.Add(new { key = "InlineCss", value = (object)container.InlineCss });

                // An anonymous object is used, so the JSON property names are exactly ID, Values
                // and NoExpansionValues.
                var containerResult = new
                {
                    ID = container.ID,
                    Values = firstTimeParsingEverything.ToDictionary(t => t.key, t => (object)t.value),
                    NoExpansionValues = secondTimeParsingCssStuff.ToDictionary(t => t.key, t => (object)t.value)
                };
                newContainer = containerResult;
            }

            object newRow = null;
            // The row level is filled from the selected paragraph and is returned under the JSON
            // name "row".
            if (selectedObject.Paragraph != null)
            {
                var paragraph = selectedObject.Paragraph;

                var rValues = paragraph.Values;
                if (selectedObject.Scope == ScopeType.Paragraph)
                {
                    joinValues(rValues, selectedObject.AdditionalValuesForSerialization);
                }

                var firstTimeParsingEverything = rValues.Select(v => new { key = v.Key, value = (v.Value?.ToString()).ExpandImageOidsAndTheLike().GetRealTypedForJson() }).ToList();
                var secondTimeParsingCssStuff = rValues.Select(v => new { key = v.Key, value = (v.Value?.ToString()).GetRealTypedForJson() }).ToList();
                firstTimeParsingEverything.Add(new { key = "CssClass", value = (object)paragraph.CssClass });
                firstTimeParsingEverything.Add(new { key = "InlineCss", value = (object)paragraph.InlineCss });
                secondTimeParsingCssStuff.Add(new { key = "CssClass", value = (object)paragraph.CssClass });
                secondTimeParsingCssStuff.Add(new { key = "InlineCss", value = (object)paragraph.InlineCss });

                var rowResult = new
                {
                    ID = paragraph.ID,
                    Values = firstTimeParsingEverything.ToDictionary(t => t.key, t => (object)t.value),
                    NoExpansionValues = secondTimeParsingCssStuff.ToDictionary(t => t.key, t => (object)t.value)
                };
                newRow = rowResult;
            }

            object newColumn = null;
            // Same steps as for the container and the row, using the selected column's values.
            if (selectedObject.Column != null)
            {
                var column = selectedObject.Column;

                var pValues = column.Values;
                if (selectedObject.Scope == ScopeType.Column)
                {
                    joinValues(pValues, selectedObject.AdditionalValuesForSerialization);
                }

                var firstTimeParsingEverything = pValues.Select(v => new { key = v.Key, value = (v.Value?.ToString()).ExpandImageOidsAndTheLike().GetRealTypedForJson() }).ToList();
                var secondTimeParsingCssStuff = pValues.Select(v => new { key = v.Key, value = (v.Value?.ToString()).GetRealTypedForJson() }).ToList();
                firstTimeParsingEverything.Add(new { key = "CssClass", value = (object)column.CssClass });
                firstTimeParsingEverything.Add(new { key = "InlineCss", value = (object)column.InlineCss });
                secondTimeParsingCssStuff.Add(new { key = "CssClass", value = (object)column.CssClass });
                secondTimeParsingCssStuff.Add(new { key = "InlineCss", value = (object)column.InlineCss });

                var columnResult = new
                {
                    ID = column.ID,
                    Values = firstTimeParsingEverything.ToDictionary(t => t.key, t => (object)t.value),
                    NoExpansionValues = secondTimeParsingCssStuff.ToDictionary(t => t.key, t => (object)t.value)
                };
                newColumn = columnResult;
            }

            object newArticle = null;
            if (selectedObject.Article != null)
            {
                var article = selectedObject.Article;
                // The article level starts from an empty dictionary rather than the article's
                // stored values. Its output therefore holds only the additional values (when Scope
                // is Article) plus CssClass and InlineCss.
                var aValues = new StringObjectDictionary();
                if (selectedObject.Scope == ScopeType.Article)
                {
                    joinValues(aValues, selectedObject.AdditionalValuesForSerialization);
                }

                var firstTimeParsingEverything = aValues.Select(v => new { key = v.Key, value = (v.Value?.ToString()).ExpandImageOidsAndTheLike().GetRealTypedForJson() }).ToList();
                var secondTimeParsingCssStuff = aValues.Select(v => new { key = v.Key, value = (v.Value?.ToString()).GetRealTypedForJson() }).ToList();
                firstTimeParsingEverything.Add(new { key = "CssClass", value = (object)article.CssClass });
                firstTimeParsingEverything.Add(new { key = "InlineCss", value = (object)article.InlineCss });
                secondTimeParsingCssStuff.Add(new { key = "CssClass", value = (object)article.CssClass });
                secondTimeParsingCssStuff.Add(new { key = "InlineCss", value = (object)article.InlineCss });

                var articleResult = new
                {
                    ID = article.ID,
                    Values = firstTimeParsingEverything.ToDictionary(t => t.key, t => (object)t.value),
                    NoExpansionValues = secondTimeParsingCssStuff.ToDictionary(t => t.key, t => (object)t.value)
                };
                newArticle = articleResult;
            }

            // UpdateMode is Normal for every result built here.
            var result = new GetLayoutValuesResult()
            {
                UpdateMode = NotifyMode.Normal,
                Article = newArticle,
                Column = newColumn,
                Row = newRow,
                Container = newContainer
            };
            return result;
        }

        /// <summary>
        /// Copies each entry of add into self, overwriting keys that already exist. For example,
        /// self {a:1,b:2} with add {b:3,c:4} becomes {a:1,b:3,c:4}. A null or empty add leaves self
        /// untouched.
        /// </summary>
        private static void joinValues(StringObjectDictionary self, StringObjectDictionary add)
        {
            if (add != null && add.Any())
            {
                add.ForEach(a => self[a.Key] = a.Value);
            }
        }
        #endregion

        #region SetLayoutValues

        /// <summary>
        /// Mirrors the JSON posted by the page script; Json.NET matches property names
        /// case-insensitively when no exact match exists.
        /// </summary>
        private sealed class JsonRoot
        {
            public JsonInput Input { get; set; }
            public NotifyMode UpdateMode { get; set; }
            public JsonValues Article { get; set; }
            public JsonValues Column { get; set; }
            public JsonValues Row { get; set; }
            public JsonValues Container { get; set; }
        }
        private sealed class JsonInput
        {
            public string ZpLeEl { get; set; }
            public ScopeType ZpLeScope { get; set; }
            public string ContainerID { get; set; }
            public string RowId { get; set; }
            public string ColumnID { get; set; }
            public string AreaName { get; set; }
            public int ItemArticleID { get; set; }
        }
        /// <summary>
        /// A level is applied only when ID is greater than zero and Values holds at least one
        /// entry; an ID of 0 or a missing ID skips that level.
        /// </summary>
        private sealed class JsonValues
        {
            public int ID { get; set; }

            public Dictionary<string, object> Values { get; set; }
        }

        /// <summary>
        /// Levels are applied in the order container, row, column, article. An unknown ID throws
        /// with a message naming the level and its ID. Levels handled before the throw are already
        /// stored, and the page is then not marked dirty.
        /// </summary>
        public object SetLayoutValues(JObject rawModel, OnPageEditingSetLayoutValuesApiModel model, int pageID)
        {
            var jObject = rawModel.ToObject<JsonRoot>();

            var notifyLayoutValueChanged = false;
            if (jObject?.Container != null && jObject.Container.ID > 0 && jObject.Container.Values != null && jObject.Container.Values.Any())
            {
                var item = Project.ContainerManager.GetContainerByID(jObject.Container.ID);
                if (item == null)
                {
                    throw new Exception($"Container mit ID '{jObject.Container.ID}' nicht gefunden.");
                }

                // applyValues reports a change for every entry it receives, and Values was checked
                // to be non-empty, so reaching this point always stores the item with
                // StoreInformation.All.
                if (applyValues(item.Values, jObject.Container.Values, item))
                {
                    item.Store(StoreInformation.All);
                    notifyLayoutValueChanged = true;
                }
            }

            if (jObject?.Row != null && jObject.Row.ID > 0 && jObject.Row.Values != null && jObject.Row.Values.Any())
            {
                var item = Project.ParagraphManager.GetParagraphByID(jObject.Row.ID);
                if (item == null)
                {
                    throw new Exception($"Reihe mit ID '{jObject.Row.ID}' nicht gefunden.");
                }

                if (applyValues(item.Values, jObject.Row.Values, item))
                {
                    item.Store(StoreInformation.All);
                    notifyLayoutValueChanged = true;
                }
            }

            if (jObject?.Column != null && jObject.Column.ID > 0 && jObject.Column.Values != null && jObject.Column.Values.Any())
            {
                var item = Project.ParagraphColumnManager.GetParagraphColumnByID(jObject.Column.ID);
                if (item == null)
                {
                    throw new Exception($"Spalte mit ID '{jObject.Column.ID}' nicht gefunden.");
                }

                if (applyValues(item.Values, jObject.Column.Values, item))
                {
                    item.Store(StoreInformation.All);
                    notifyLayoutValueChanged = true;
                }
            }

            if (jObject?.Article != null && jObject.Article.ID > 0 && jObject.Article.Values != null && jObject.Article.Values.Any())
            {
                var item = Project.ArticleManager.GetArticleByID(jObject.Article.ID);
                if (item == null)
                {
                    throw new Exception($"Artikel mit ID '{jObject.Article.ID}' nicht gefunden.");
                }

                if (applyValues(item.Values, jObject.Article.Values, item))
                {
                    item.Store(StoreInformation.All);
                    notifyLayoutValueChanged = true;
                }
            }

            if (notifyLayoutValueChanged)
            {
                // Runs once after all levels, even if several were stored, and marks the page as
                // relevant to the menu cache.
                Project.DependencyManager.SetPageDirty(Project.PageManager.GetPageByID(pageID), StoreInformation.All, "SetLayoutValues im Inline-Editing wurde aufgerufen.", WebDependencyManager.MenuCacheRelevance.Relevant);
            }

            // Always true; failures reach the caller only as exceptions.
            return true;
        }

        /// <summary>
        /// Keys equal to InlineCss or CssClass, ignoring case, set the matching property on item,
        /// and every other key is written into destValues, replacing any existing value. For
        /// example, {"cssclass":"a","margin":5} sets item.CssClass to "a" and destValues["margin"]
        /// to 5. The result is true for any non-empty input, even when the values equal the old
        /// ones, and false only for an empty source.
        /// </summary>
        internal static bool applyValues(StringObjectDictionary destValues, Dictionary<string, object> sourceValues, ICssProps item)
        {
            var changed = false;
            foreach (var sourceValue in sourceValues)
            {
                if (sourceValue.Key.EqualsNoCase("InlineCss"))
                {
                    // A null value clears the property; for other keys a null value is stored as
                    // it is.
                    item.InlineCss = sourceValue.Value?.ToString();
                    changed = true;
                }
                else if (sourceValue.Key.EqualsNoCase("CssClass"))
                {
                    item.CssClass = sourceValue.Value?.ToString();
                    changed = true;
                }
                else
                {
                    destValues[sourceValue.Key] = sourceValue.Value;
                    changed = true;
                }
            }

            return changed;
        }
        #endregion

        #region Newcontainer CheckBox
        /// <summary>
        /// IsChecked comes from the paragraph's container via IsNewContainerStart. IsEnabled is
        /// true only when the page's area holds paragraphs and this paragraph is not the first of
        /// them. The first paragraph of an area can therefore not be switched.
        /// </summary>
        public OnPageEditingGetNewContainerCheckBoxStateResultApiModel GetNewContainerCheckBoxState(OnPageEditingGetNewContainerCheckBoxStateApiModel model, int pageID)
        {
            var project = AppHost.MainHost.Instance.Project;
            var paragraph = project.ParagraphManager.GetParagraphByID(model.ParagraphID);
            var container = paragraph?.Container;
            var newContainerIsChecked = container.IsNewContainerStart(paragraph);

            // Paragraphs of the whole page are filtered to the paragraph's area, comparing area
            // names without regard to case; "first" below means first in the order
            // GetParagraphsForPage returns.
            List<WebParagraph> paragraphsInArea = AppHost.MainHost.Instance.Project.ParagraphManager.GetParagraphsForPage(pageID).
                Where(p => p.AreaName.EqualsNoCase(paragraph?.AreaName)).ToList();

            var r = new OnPageEditingGetNewContainerCheckBoxStateResultApiModel()
            {
                IsChecked = newContainerIsChecked,
                IsEnabled = paragraphsInArea.None() == false && paragraphsInArea.First().ID != paragraph?.ID
            };

            return r;
        }

        /// <summary>
        /// Checking splits the current container: a new container is created right after it, and
        /// this paragraph and its following siblings move into it. Unchecking merges the current
        /// container's paragraphs into the previous container and deletes the current one. Either
        /// way the preview is notified at the end.
        /// </summary>
        public OnPageEditingSetNewContainerCheckBoxStateResultApiModel SetNewContainerCheckBoxState(OnPageEditingSetNewContainerCheckBoxStateApiModel model, int pageID)
        {
            var project = AppHost.MainHost.Instance.Project;
            var paragraph = project.ParagraphManager.GetParagraphByID(model.ParagraphID);
            var container = paragraph?.Container;
            var areaName = paragraph?.AreaName;

            var result = new OnPageEditingSetNewContainerCheckBoxStateResultApiModel();

            WebContainer removedContainer = null;
            // Both locals start as null on each call. _tempContainer receives the container
            // created when checking, and removedContainer the one deleted when unchecking; both
            // are handed to the preview notification.
            WebContainer _tempContainer = null;

            if (model.IsChecked)
            {
                if (_tempContainer == null)
                {
                    // Both sibling lists are taken before the new container exists, so the new
                    // container is not among the containers renumbered below.
                    var followingSiblingParas = paragraph.GetFollowingSiblingsPlusMe();
                    var followingSiblingContainers = container.GetFollowingSiblingsExcludingMe();

                    // The new container takes the position right after the current one, or 1
                    // without a current container. For example, a current container at 3 puts the
                    // new one at 4, and the following containers are renumbered from 5 upward.
                    var newOrderPosition = container != null ? container.OrderPosition + 1 : 1;
                    _tempContainer = new WebContainer(project) { PageID = pageID, AreaName = areaName, OrderPosition = newOrderPosition };
                    // Stored first; the moved paragraphs, columns and articles then take its ID.
                    _tempContainer.Store();
                    newOrderPosition++;

                    // Index(newOrderPosition) pairs each following container with a running number
                    // starting at newOrderPosition. Only containers whose position differs are
                    // written. For example, following containers at 4 and 5 become 5 and 6, and
                    // both are stored.
                    followingSiblingContainers.Index(newOrderPosition).ForEach(c =>
                    {
                        if (c.Value.OrderPosition != c.Key)
                        {
                            c.Value.OrderPosition = c.Key;
                            c.Value.StoreOrderPosition(new OrderPositionStoreInformation()
                            {
                                StoreInformation = StoreInformation.All
                            });
                        }
                    });

                    // Columns and articles carry their own ContainerID, so each one is reassigned
                    // and stored along with its paragraph. Paragraph order positions are not
                    // changed in this branch.
                    followingSiblingParas.ForEach(p =>
                    {
                        p.ContainerID = _tempContainer.ID;
                        p.Store();

                        p.Columns.ForEach(c =>
                        {
                            c.ContainerID = _tempContainer.ID;
                            c.Store();

                            c.GetArticles().ForEach(a =>
                            {
                                a.ContainerID = _tempContainer.ID;
                                a.Store();
                            });
                        });
                    });
                }
                else
                {
                    throw new Exception($"Unerwarteter Zustand beim Container: Hat bereits einen temporären Container mit ID {_tempContainer.ID} und möchte noch einen haben.");
                }
            }
            else
            {
                // The container being dissolved.
                var info = _tempContainer == null ? container : _tempContainer;

                // Without a previous container, such as for the first container of an area,
                // nothing is moved or deleted and removedContainer stays null.
                var previousContainer = info?.PreviousContainer();
                if (previousContainer != null)
                {
                    // Moved paragraphs are appended after the previous container's last paragraph,
                    // or start at 1 when it has none. For example, a last paragraph at 7 and two
                    // moved paragraphs give positions 8 and 9, since Index() counts from 0.
                    var orderPosition = (previousContainer.Paragraphs.LastOrDefault()?.OrderPosition ?? 0) + 1;
                    var paragras = info.Paragraphs;
                    paragras.Index().ForEach(p =>
                    {
                        // Paragraph umhängen
                        p.Value.OrderPosition = orderPosition + p.Key;
                        p.Value.ContainerID = previousContainer.ID;
                        p.Value.Store();

                        p.Value.Columns.ForEach(c =>
                        {
                            c.ContainerID = previousContainer.ID;
                            c.Store();

                            c.GetArticles().ForEach(a =>
                            {
                                a.ContainerID = previousContainer.ID;
                                a.Store();
                            });
                        });
                    });

                    // The recycler is told about the deletion before Delete is called, and the
                    // container is kept in removedContainer for the notification below.
                    new RecyclerItemDeletionNotifier(project).NotifyAboutToDelete(info, false);
                    removedContainer = info;
                    info.Delete();
                }

                if (_tempContainer == null)
                {
                    container = null;
                    container = previousContainer;
                }
                else
                {
                    _tempContainer = null;
                }
            }

            // Passes the checked state, the new container (null when unchecking), the paragraph
            // and the removed container (null when nothing was deleted) to the preview.
            PreviewingHelper.CoreNotifyContainerOnOffChangedToLayoutInlineEditing(model.IsChecked, _tempContainer, paragraph, removedContainer);

            // The result object is returned with none of its members set here.
            return result;
        }

        #endregion
    }
}
