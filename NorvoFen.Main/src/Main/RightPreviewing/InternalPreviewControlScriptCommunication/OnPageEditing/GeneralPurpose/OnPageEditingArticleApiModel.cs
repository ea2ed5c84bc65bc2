/*
 * Converts between the on-page-editing API models and the runtime models, in both directions. A
 * web article becomes a flat list of named string values: four built-in headline entries come
 * first, then the article's own values. ToDbModel reads that list back. It routes the four known
 * headline keys to the headline properties and writes every other name into the article's Values
 * dictionary. Font usages are enriched from the web fonts controller, and article-select
 * information becomes insertable widget or group entries. Link dialog input and results are
 * translated as well. The four image result shapes are all copied from the result of
 * ToViewModel(WebImageAsset, WebProject, int).
 */
namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing.GeneralPurpose
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MoreLinq;
    using ZetaLongPaths;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;
    using NorvoFen.RuntimeBusinessLogic.Rendering.SingleArticle;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

    /// <summary>
    /// Article payload exchanged with the preview script. Values mixes the built-in headline
    /// entries, the style-defined fields and, when rendered content was supplied, one "_rendered"
    /// entry. Every entry is matched by name.
    /// </summary>
    internal sealed class OnPageEditingArticleApiModel
    {
        /// <summary>Article id.</summary>
        public int Id { get; set; }

        /// <summary>Values.</summary>
        public List<OnPageEditingArticleValueApiModel> Values { get; set; }

        /// <summary>
        /// None of the conversions in this file set this flag, and ToDbModel does not read it.
        /// </summary>
        public bool FontsChanged { get; set; }
    }

    internal static class OnPageEditingArticleApiModelExtensions
    {
        /// <summary>The well-known field name for a headline.</summary>
        private const string KnownKeyHeadline = "zpName";

        /// <summary>The well-known field name for the headline align.</summary>
        private const string KnownKeyHeadlineAlign = "zpName-align";

        /// <summary>The well-known field name for the headline level.</summary>
        private const string KnownKeyHeadlineLevel = "zpName-level";

        /// <summary>The well-known field name for the headline color.</summary>
        private const string KnownKeyHeadlineColor = "zpName-color";

        /// <summary>The well-known field type for a 'built-in' field.</summary>
        private const string BuiltInFieldType = "built-in";

        /// <summary>The well-known field type for a 'rendered' placeholder.</summary>
        private const string RenderedFieldType = "rendered";

        /// <summary>Provides the web project model for this client request.</summary>
        private static WebProject Project => NorvoFen.Main.AppHost.MainHost.Instance.Project;

        /// <summary>
        /// Transform used font families (by name) into their API representation.
        /// </summary>
        public static OnPageEditingUsedWebFontFamiliesApiModel ToViewModel(
            this IEnumerable<string> families,
            IBackendServerCaller bsc)
        {
            // Wraps each name in a FontUsage with only Family set and delegates to the FontUsage
            // overload. A null sequence short-circuits the whole null-conditional chain, so the
            // result is null without calling the other overload.
            return families?.Select(f => new FontUsage { Family = f }).ToViewModel(bsc);
        }

        /// <summary>
        /// Transform a font usage level model into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        /// <param name="bsc">Backend server caller.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingUsedWebFontFamiliesApiModel ToViewModel(
            this IEnumerable<FontUsage> model,
            IBackendServerCaller bsc)
        {
            // Null input gives null. An empty sequence gives a model with an empty Values list.
            if (model == null)
                return null;

            var apiModel = new OnPageEditingUsedWebFontFamiliesApiModel
            {
                Values = new List<OnPageEditingUsedWebFontFamilyApiModel>(),
            };

            // One controller is built per call. Its AllFonts is then searched once for every usage
            // in the loop below.
            var fontsController =
                new WebFontsBusinessController(
                    new NorvoFen.Main.App.AdditionalClientSettings.AdditionalClientSettingsEnvironment(),
                    NorvoFen.Main.AppHost.MainHost.Instance,
                    bsc);

            foreach (var fontUsage in model)
            {
                // Takes the first known font whose family matches the usage's family name. If none
                // matches, the entry below keeps Family but leaves every other field null.
                var apiFontFamily = fontsController
                    .AllFonts
                    .FirstOrDefault(f => f.Family.EqualsNoCase(fontUsage.Family));

                // One entry is added per input usage, in input order, and duplicates are kept. For
                // example, usages "Roboto", "Roboto" produce two identical entries.
                apiModel.Values.Add(
                    new OnPageEditingUsedWebFontFamilyApiModel
                    {
                        Family = fontUsage.Family,
                        WithFallbacks = apiFontFamily?.GetFamilyPlusFallbacks(Project),
                        Category = apiFontFamily?.Category,
                        Kind = apiFontFamily?.Kind,
                        Version = apiFontFamily?.Version,
                        Variants = apiFontFamily?.Variants,
                        Subsets = apiFontFamily?.Subsets,
                    });
            }

            return apiModel;
        }

        /// <summary>
        /// Transforms a web article into its API representation including a prerendered field.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        /// <param name="renderedContent">Rendered content.</param>
        ///
        /// <returns>API model.</returns>
        public static OnPageEditingArticleApiModel ToViewModel(
            this WebArticle model,
            SingleArticleRenderResult renderedContent)
        {
            // The model must be non-null here, because the base conversion returns null for null
            // input and Add is then called on its Values. The base list is built first, so the
            // rendered entry always ends up last.
            var apiModel = model.ToViewModel();

            // This is the only entry that carries Head. If the list is later passed back through
            // ToDbModel, this entry falls to the default branch and is stored in the article's
            // Values under "_rendered".
            apiModel.Values.Add(
                new OnPageEditingArticleValueApiModel
                {
                    Name = "_rendered",
                    Value = renderedContent.Text,
                    Head = renderedContent.HeadElements,
                    FieldType = RenderedFieldType,
                });

            return apiModel;
        }

        /// <summary>
        /// Transform an article select element information into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingGetInsertableWidgetEntryModel ToViewEntryModel(this ArticleSelectElementInformation model)
        {
            // Null input gives null.
            if (model == null)
                return null;

            // Copies the shared select-element fields. A missing SvgImage is replaced by an empty
            // byte array, so IconBase64 becomes an empty string rather than null.
            var apiModel = new OnPageEditingGetInsertableWidgetEntryModel
            {
                AllowedAreas = model.AllowedAreaNames,
                MainCategoryName = model.RootCategoryInternalName,
                MainCategoryUiName = model.RootCategoryUIName,
                CategoryName = model.CategoryInternalName,
                CategoryUiName = model.CategoryUIName,
                NameIntelligent = model.NameIntelligent,
                Name = model.Name,
                UiName = model.UIName,
                IconBase64 = Convert.ToBase64String(model.SvgImage?.Bytes ?? new byte[0]),
                OrderPosition = model.OrderPosition,
                FilterAndSearchKeywords = model.FilterAndSearchKeywords,
            };

            // The as-cast yields null when ArticleStyle is not an IOnPageInsertable, which sends
            // that case to default. At most one of ArticleStyle and ArticleGroup is filled on the
            // result.
            switch (model.ArticleStyle as IOnPageInsertable)
            {
                // Style entries expose the style name and its fast inserts, so the script can
                // offer them directly.
                case WebArticleStyle style:
                    apiModel.ArticleStyle = new OnPageEditingGetInsertableWidgetEntryArticleStyleModel
                    {
                        FastInserts = style.FastInserts,
                        Name = style.Name,
                    };
                    break;

                // Group entries carry the same two values, taken from the article group instead.
                case NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup group:
                    apiModel.ArticleGroup = new OnPageEditingGetInsertableWidgetEntryArticleGroupModel
                    {
                        FastInserts = group.FastInserts,
                        Name = group.Name,
                    };
                    break;

                // Reached when ArticleStyle is null, when it is not an IOnPageInsertable, or when
                // it is an IOnPageInsertable of any other type. Only the null case returns
                // normally, with neither style nor group set.
                default:
                    if (model.ArticleStyle != null)
                    {
                        throw new Exception(
                            $"Unbekannter Artikelstil-Typ '{model.ArticleStyle.GetType()}'.");
                    }

                    break;
            }

            return apiModel;
        }

        /// <summary>
        /// Transform an article select element information into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingGetInsertableArticleGroupEntryModel
            ToViewEntryModel2(this ArticleSelectElementInformation model)
        {
            // Null input gives null. This variant produces a group entry with a bitmap preview
            // instead of an SVG icon, and it does no style or group dispatch.
            if (model == null)
                return null;

            // A missing BitmapImage becomes an empty string for PreviewBase64, just as the icon
            // does in ToViewEntryModel.
            var apiModel = new OnPageEditingGetInsertableArticleGroupEntryModel
            {
                AllowedAreas = model.AllowedAreaNames,
                MainCategoryName = model.RootCategoryInternalName,
                MainCategoryUiName = model.RootCategoryUIName,
                CategoryName = model.CategoryInternalName,
                CategoryUiName = model.CategoryUIName,
                NameIntelligent = model.NameIntelligent,
                Name = model.Name,
                UiName = model.UIName,
                PreviewBase64 = Convert.ToBase64String(model.BitmapImage?.Bytes ?? new byte[0]),
                OrderPosition = model.OrderPosition,
                FilterAndSearchKeywords = model.FilterAndSearchKeywords,
            };

            return apiModel;
        }

        /// <summary>
        /// Transform a web article model into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingArticleApiModel ToViewModel(this WebArticle model)
        {
            // Null input gives null.
            if (model == null)
                return null;

            // The headline entries always come first, in this fixed order: name, align, level,
            // color. Each is tagged as built-in.
            var apiModel = new OnPageEditingArticleApiModel
            {
                Id = model.ID,
                Values = new List<OnPageEditingArticleValueApiModel>
                {
                    new OnPageEditingArticleValueApiModel
                    {
                        Name = KnownKeyHeadline,
                        Value = model.Name,
                        FieldType = BuiltInFieldType,
                    },
                    new OnPageEditingArticleValueApiModel
                    {
                        Name = KnownKeyHeadlineAlign,
                        Value = model.NameAlign,
                        FieldType = BuiltInFieldType,
                    },
                    new OnPageEditingArticleValueApiModel
                    {
                        Name = KnownKeyHeadlineLevel,
                        Value = model.NameLevel,
                        FieldType = BuiltInFieldType,
                    },
                    new OnPageEditingArticleValueApiModel
                    {
                        Name = KnownKeyHeadlineColor,
                        Value = model.NameColor,
                        FieldType = BuiltInFieldType,
                    },
                },
            };

            // With no style, every value below gets a null FieldType.
            var style = model.ArticleStyle;

            // Appends one entry per article value. Value is converted with ToString, and a null
            // value stays null. FieldType comes from the first field definition whose name equals
            // the key exactly (case-sensitive ==), or null if none matches. Example: a value
            // "text" = 5 with a definition named "text" yields Name "text", Value "5" and that
            // definition's type name.
            model.Values.ForEach(f =>
                    apiModel.Values.Add(
                        new OnPageEditingArticleValueApiModel
                        {
                            Name = f.Key,
                            Value = f.Value?.ToString(),
                            FieldType = style?.FieldDefinitions.FirstOrDefault(
                                fd => fd.Name == f.Key)?.TypeJsonNameAsString,
                        }));

            return apiModel;
        }

        /// <summary>
        /// Transform an OnPageEditingArticleApiModel into its DB-Model.
        /// </summary>
        ///
        /// <param name="model">Web article in DB-representation.</param>
        /// <returns>Model to modify in DB.</returns>
        public static WebArticle ToDbModel(this OnPageEditingArticleApiModel model)
        {
            // Null input gives null.
            if (model == null)
                return null;

            // Looks up the existing article by id and falls back to a new WebArticle for the
            // current project when the lookup returns null.
            var article = Project.ArticleManager.GetArticleByID(model.Id) ??
                            new WebArticle(Project);

            // A null Values list leaves the article as found. Entries are applied in list order,
            // so a later entry with the same name overwrites an earlier one.
            model.Values?.ForEach(field =>
                {
                    switch (field.Name)
                    {
                        // Entries without a name are skipped.
                        case null: break;
                        case KnownKeyHeadline: article.Name = field.Value; break;
                        case KnownKeyHeadlineAlign: article.NameAlign = field.Value; break;
                        case KnownKeyHeadlineLevel: article.NameLevel = field.Value; break;
                        case KnownKeyHeadlineColor: article.NameColor = field.Value; break;

                        default:
                            // Any other name, including "_rendered", is written through the
                            // indexer as a string, even when the value was not a string before
                            // ToViewModel.
                            article.Values[field.Name] = field.Value;
                            break;
                    }
                });

            return article;
        }

        /// <summary>
        /// Transform a web image asset into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        /// <param name="project">Web project to use.</param>
        /// <param name="pageID">Page id.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingShowImageInImageManagementFormResultApiModel ToViewModel4(this WebImageAsset model, WebProject project, int pageID)
        {
            // Copies the nine image fields of the shared conversion into the image-management
            // result type.
            var result = model.ToViewModel(project, pageID);
#pragma warning disable SA1313
            return new OnPageEditingShowImageInImageManagementFormResultApiModel
            {
                ImageAssetId = result.ImageAssetId,
                ImageAssetObjectId = result.ImageAssetObjectId,
                ImageAssetObjectIdFull = result.ImageAssetObjectIdFull,
                ImageAssetObjectIdPath = result.ImageAssetObjectIdPath,
                TemporaryImageUrl = result.TemporaryImageUrl,
                ImageTitle = result.ImageTitle,
                ImageAlt = result.ImageAlt,
                ImageTitlePermanent = result.ImageTitlePermanent,
                ImageAltPermanent = result.ImageAltPermanent,
            };
#pragma warning restore SA1313
        }

        /// <summary>
        /// Transform a web image asset into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        /// <param name="project">Web project to use.</param>
        /// <param name="pageID">Page id.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingEditImageResultApiModel ToViewModel3(this WebImageAsset model, WebProject project, int pageID)
        {
            // Same nine-field copy as ToViewModel4, but into the edit-image result type.
            var result = model.ToViewModel(project, pageID);
#pragma warning disable SA1313
            return new OnPageEditingEditImageResultApiModel
            {
                ImageAssetId = result.ImageAssetId,
                ImageAssetObjectId = result.ImageAssetObjectId,
                ImageAssetObjectIdFull = result.ImageAssetObjectIdFull,
                ImageAssetObjectIdPath = result.ImageAssetObjectIdPath,
                TemporaryImageUrl = result.TemporaryImageUrl,
                ImageTitle = result.ImageTitle,
                ImageAlt = result.ImageAlt,
                ImageTitlePermanent = result.ImageTitlePermanent,
                ImageAltPermanent = result.ImageAltPermanent,
            };
#pragma warning restore SA1313
        }

        /// <summary>
        /// Transform a web image asset into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        /// <param name="project">Web project to use.</param>
        /// <param name="pageID">Page id.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingImageForImageOidApiModel ToViewModel2(this WebImageAsset model, WebProject project, int pageID)
        {
            // Same nine-field copy again, into the image-for-oid result type.
            var result = model.ToViewModel(project, pageID);
#pragma warning disable SA1313
            return new OnPageEditingImageForImageOidApiModel
            {
                ImageAssetId = result.ImageAssetId,
                ImageAssetObjectId = result.ImageAssetObjectId,
                ImageAssetObjectIdFull = result.ImageAssetObjectIdFull,
                ImageAssetObjectIdPath = result.ImageAssetObjectIdPath,
                TemporaryImageUrl = result.TemporaryImageUrl,
                ImageTitle = result.ImageTitle,
                ImageAlt = result.ImageAlt,
                ImageTitlePermanent = result.ImageTitlePermanent,
                ImageAltPermanent = result.ImageAltPermanent,
            };
#pragma warning restore SA1313
        }

        /// <summary>
        /// Transform a web image asset into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        /// <param name="assetCategory">Category.</param>
        /// <param name="project">Web project to use.</param>
        /// <param name="pageID">Page id.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingGetInsertableImageEntryModel ToViewModel5(this WebImageAsset model, WebAssetCategory assetCategory, WebProject project, int pageID)
        {
            // Adds the asset category's id and display name, plus the two metadata-cleaned file
            // names, to the shared fields. The assetCategory argument must be non-null.
            var result = model.ToViewModel(project, pageID);
#pragma warning disable SA1313
            return
                new OnPageEditingGetInsertableImageEntryModel
                {
                    CategoryId = assetCategory.ID,
                    CategoryName = assetCategory.UINameIntelligent,

                    ContentCopyImageFileName =
                        model.GetVisualOutputFileName(ImageFileVersion3.ContentCopyCleanedFromMeta),
                    WorkingCopyImageFileName =
                        model.GetVisualOutputFileName(ImageFileVersion3.WorkingCopyCleanedFromMeta),

                    ImageAssetId = result.ImageAssetId,
                    ImageAssetObjectId = result.ImageAssetObjectId,
                    ImageAssetObjectIdFull = result.ImageAssetObjectIdFull,
                    ImageAssetObjectIdPath = result.ImageAssetObjectIdPath,
                    TemporaryImageUrl = result.TemporaryImageUrl,
                    ImageTitle = result.ImageTitle,
                    ImageAlt = result.ImageAlt,
                    ImageTitlePermanent = result.ImageTitlePermanent,
                    ImageAltPermanent = result.ImageAltPermanent,
                };
#pragma warning restore SA1313
        }

        /// <summary>
        /// Transform a web image asset into its API representation.
        /// </summary>
        ///
        /// <param name="model">Model to transform.</param>
        /// <param name="project">Web project to use.</param>
        /// <param name="pageID">Page id.</param>
        ///
        /// <returns>API model for storing.</returns>
        public static OnPageEditingInsertImageResultApiModel ToViewModel(this WebImageAsset model, WebProject project, int pageID)
        {
            // Builds the full object id string from the asset's object id and the image object
            // type.
            var objectIDFull =
                WebHelper.IntelligentBuildObjectIDString(model.ObjectID, ObjectType.Image);

            // A missing page or folder, or a null folder language, falls back to the language
            // "de".
            var webPage = project.PageManager.GetPageByID(pageID);
            var webFolder = webPage?.ProjectFolder;

            var webLanguage =
                webFolder?.Language2 ??
                "de";

            var apiModel =
                new OnPageEditingInsertImageResultApiModel
                {
                    ImageAssetId = model.ID,
                    ImageAssetObjectId = model.ObjectID,
                    ImageAssetObjectIdFull = objectIDFull,
                    ImageAssetObjectIdPath = objectIDFull.Substring("oid://".Length),
                    TemporaryImageUrl = GetTemporaryImageUrl(model),
                    ImageTitle =
                        NorvoFen.RuntimeBusinessLogic.Rendering.Scripting.Dom.WebProjectScriptObject.getFormatted(
                            model.GetDynamicDescription(webLanguage), "plain"),
                    ImageAlt =
                        model.GetDynamicAltText(webLanguage),
                    ImageTitlePermanent =
                        $"[$=project.imageDescription({model.ID}, 'plain')$]",
                    ImageAltPermanent =
                        $"[$=project.imageAltText({model.ID})$]",
                };
            return apiModel;
        }

        /// <summary>
        /// Gets an absolute url for a webimage asset for use inside image editor forms.
        /// </summary>
        ///
        /// <param name="model">Web image.</param>
        ///
        /// <returns>Absolute urL.</returns>
        private static string GetTemporaryImageUrl(WebImageAsset model)
        {
            // Wraps the path of the asset's clean working-copy file.
            var version2FilePath =
                new ZetaLongPaths.ZlpFileInfo(
                    model.GetFilePath(ImageFileVersion1.WorkingCopyClean));

            // Asks the preview web server for a URL that serves that file.
            var result =
                NorvoFen.Main.AppHost.MainHost
                    .Instance
                    .PreviewWebServer
                    .MakeGetFileUrl(version2FilePath);

            return result;
        }

        /// <summary>
        /// Convert a <see cref="OnPageEditingInsertLinkApiModel"/> into a
        /// <see cref="NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link.UrlEnterInformation"/>.
        /// </summary>
        ///
        /// <param name="model">Input model.</param>
        /// <returns>Equivalent output model.</returns>
        public static NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link.UrlEnterInformation
            ToEnterInformation(this OnPageEditingInsertLinkApiModel model)
        {
            // Null flags default to true, except NoFollow, CanEnterMoreHtmlAttributes and
            // HasNoLinkButton, which default to false. Url, Target, AdditionalHtmlAttributes and
            // ForbiddenPageID are copied unchanged. The model must be non-null.
            return new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link.UrlEnterInformation
            {
                CanEnterExternalUrl = model.CanEnterExternalUrl ?? true,
                CanEnterLinkTarget = model.CanEnterLinkTarget ?? true,
                CanSelectFileAssets = model.CanSelectFileAssets ?? true,
                CanSelectImageAssets = model.CanSelectImageAssets ?? true,
                CanSelectLinkAssets = model.CanSelectLinkAssets ?? true,
                CanSelectArticles = model.CanSelectArticles ?? true,
                CanSelectPages = model.CanSelectPages ?? true,
                Url = model.Url,
                Target = model.Target,
                NoFollow = model.NoFollow ?? false,
                AdditionalHtmlAttributes = model.AdditionalHtmlAttributes,
                CanEnterAdditionalQueryString = model.CanEnterAdditionalQueryString ?? true,
                CanEnterMoreHtmlAttributes = model.CanEnterMoreHtmlAttributes ?? false,
                CanEnterNoFollow = model.CanEnterNoFollow ?? true,
                ForbiddenPageID = model.ForbiddenPageID,
                HasNoLinkButton = model.HasNoLinkButton ?? false,
            };
        }

        /// <summary>
        /// Convert a <see cref="NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link.UrlEnterResult"/> into a
        /// <see cref="OnPageEditingInsertLinkResultApiModel"/>.
        /// </summary>
        ///
        /// <param name="model">Input model.</param>
        /// <returns>Equivalent output model.</returns>
        public static OnPageEditingInsertLinkResultApiModel
            ToViewModel(this NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link.UrlEnterResult model)
        {
            string objectIDFull;
            string objectIDPath;

            if (!string.IsNullOrEmpty(model.Url) &&
                model.Url.StartsWith("oid://"))
            {
                objectIDFull = model.Url;
                objectIDPath = objectIDFull.Substring("oid://".Length);
            }
            else
            {
                objectIDFull = string.Empty;
                objectIDPath = string.Empty;
            }

            // The remaining fields are copied unchanged from the dialog result.
            return
                new OnPageEditingInsertLinkResultApiModel
                {
                    Url = model.Url,
                    UrlObjectIdFull = objectIDFull,
                    UrlObjectIdPath = objectIDPath,
                    Target = model.Target,
                    NoFollow = model.NoFollow,
                    NewWindow = model.NewWindow,
                    AdditionalHtmlAttributes = model.AdditionalHtmlAttributes,
                    ClosedWithNoUrl = model.ClosedWithNoUrl,
                    VisualName = model.VisualName,
                };
        }
    }
}
