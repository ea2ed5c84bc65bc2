/*
 * Defines the article payload exchanged with the page-editing script, plus extension methods that
 * convert font usages, articles, image assets and link dialog data to and from the script's API
 * models. An article travels as a flat list of name, value and field-type entries: four headline
 * fields under fixed keys, then one entry per article value, typed from the matching field
 * definition of the article's style. ToDbModel reverses this by routing the headline keys back to
 * their properties and every other key into the article's values. Image results are built once by
 * the insert-image conversion and copied into the other image result types.
 */
using System.Collections.Generic;
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using MoreLinq;
using NorvoFen.Main.App.AdditionalClientSettings;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.RuntimeBusinessLogic.Rendering.Scripting.Dom;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;

/// <summary>
/// Article as sent to the script: its ID and the flat list of its fields.
/// </summary>
internal sealed class OnPageEditingArticleApiModel
{
    public int Id { get; set; }

    public List<OnPageEditingArticleValueApiModel> Values { get; set; }
}

#region Helper

internal static class OnPageEditingArticleApiModelExtensions
{
    /// <summary>
    /// Keys under which the headline properties travel; ToViewModel writes them and ToDbModel
    /// recognises them, so both sides rely on the same strings, and an article value with one of
    /// these names would be routed to the headline property on the way back.
    /// </summary>
    private const string KnownKeyHeadline      = "zpName";
    private const string KnownKeyHeadlineAlign = "zpName-align";
    private const string KnownKeyHeadlineLevel = "zpName-level";
    private const string KnownKeyHeadlineColor = "zpName-color";

    /// <summary>
    /// Field-type markers for the headline entries and for the extra entry holding the rendered
    /// content.
    /// </summary>
    private const string BuiltInFieldType = "built-in";
    private const string RenderedFieldType = "rendered";

    /// <summary>
    /// Read from the host's current project on each use, not from the converted model; ToDbModel
    /// looks articles up here.
    /// </summary>
    static private WebProject Project => MainHost.Instance.WebProject;

    #region UsedWebFonts

    /// <summary>
    /// Returns null for null input and an empty list for an empty sequence. The font controller is
    /// created anew on each call, and each usage produces one entry. A family with no
    /// case-insensitive match in AllFonts is still listed, but with only Family set and the other
    /// fields null. Id is not set and stays 0.
    /// </summary>
    public static OnPageEditingUsedWebFontFamiliesApiModel ToViewModel(
        this IEnumerable<FontUsage>? model, IBackendServerCaller? bsc)
    {
        if (model == null)
            return null;

        var result = new OnPageEditingUsedWebFontFamiliesApiModel
                     {
                         Values = new List<OnPageEditingUsedWebFontFamilyApiModel>()
                     };
        
        var googleFontSource = new WebFontsBusinessController(new AdditionalClientSettingsEnvironment(), MainHost.Instance,
                                         bsc);

        foreach (var fontUsage in model)
        {
            // On several matches the first font in AllFonts wins; repeated usages of one family
            // give repeated entries.
            var font = googleFontSource.AllFonts.FirstOrDefault(f =>
                f.Family.EqualsNoCase(fontUsage.Family));
            result.Values.Add(new OnPageEditingUsedWebFontFamilyApiModel
                             {
                                 Family = fontUsage.Family,
                                 WithFallbacks = font?.GetFamilyPlusFallbacks(Project),
                                 Category = font?.Category,
                                 Kind = font?.Kind,
                                 Version = font?.Version,
                                 Variants = font?.Variants,
                                 Subsets = font?.Subsets
                             });
        }

        return result;
    }
    
    #endregion
    #region WebArticle

    /// <summary>
    /// Builds the plain article payload and appends the "_rendered" entry as its last value, after
    /// the headline and article fields.
    /// </summary>
    public static OnPageEditingArticleApiModel ToViewModel(
        this WebArticle? model, string? renderedContent)
    {
        var result = model.ToViewModel();
        
        result.Values.Add(new OnPageEditingArticleValueApiModel
                                    {
                                        Name = "_rendered", 
                                        Value = renderedContent, 
                                        FieldType = RenderedFieldType
                                    });

        return result;
    }
    
    /// <summary>
    /// Null input gives null. Entry order is the four headline fields, then one entry per article
    /// value in the enumeration order of model.Values.
    /// </summary>
    public static OnPageEditingArticleApiModel ToViewModel(
        this WebArticle? model)
    {
        if (model == null)
            return null;

        var result = new OnPageEditingArticleApiModel
                     {
                         Id = model.ID,
                         Values = new List<OnPageEditingArticleValueApiModel>()
                     };
        
        result.Values.Add(new OnPageEditingArticleValueApiModel
                          {
                              Name = KnownKeyHeadline, 
                              Value = model.Name, 
                              FieldType = BuiltInFieldType
                          });
        result.Values.Add(new OnPageEditingArticleValueApiModel
                          {
                              Name = KnownKeyHeadlineAlign, 
                              Value = model.NameAlign, 
                              FieldType = BuiltInFieldType
                          });
        result.Values.Add(new OnPageEditingArticleValueApiModel
                          {
                              Name = KnownKeyHeadlineLevel, 
                              Value = model.NameLevel, 
                              FieldType = BuiltInFieldType
                          });
        result.Values.Add(new OnPageEditingArticleValueApiModel
                          {
                              Name = KnownKeyHeadlineColor, 
                              Value = model.NameColor, 
                              FieldType = BuiltInFieldType
                          });

        // The style is read once. When the article has no style, or no definition has exactly the
        // value's key (compared case-sensitively), FieldType stays null. A null value stays null
        // instead of being converted to text.
        var style = model.ArticleStyle;
        model.Values.ForEach(f =>
                             {
                                 result.Values.Add(new OnPageEditingArticleValueApiModel
                                                   {
                                                       Name = f.Key,
                                                       Value = f.Value?.ToString(),
                                                       FieldType = style
                                                                       ?.FieldDefinitions
                                                                       .FirstOrDefault(fd => fd.Name == f.Key)
                                                                       ?.TypeJsonNameAsString
                                                   });
                             });

        return result;
    }

    /// <summary>
    /// Updates the stored article with the given Id, or a new article attached to the current
    /// project when the lookup finds none. A null Values list leaves the article unchanged; the
    /// result is only returned here, not saved.
    /// </summary>
    public static WebArticle? ToDbModel(this OnPageEditingArticleApiModel model)
    {
        if (model == null)
            return null;

        var article = Project.ArticleManager.GetArticleByID(model.Id) ?? new WebArticle(Project);
        model.Values?.ForEach(field =>
                              {
                                  switch (field.Name)
                                  {
                                      case KnownKeyHeadline:
                                          article.Name = field.Value;
                                          break;
                                      case KnownKeyHeadlineAlign:
                                          article.NameAlign = field.Value;
                                          break;
                                      case KnownKeyHeadlineLevel:
                                          article.NameLevel = field.Value;
                                          break;
                                      case KnownKeyHeadlineColor:
                                          article.NameColor = field.Value;
                                          break;
                                      default:
                                          // Any other name, "_rendered" included, is written into
                                          // Values under that key; the indexer adds or overwrites,
                                          // so for duplicate names the last entry wins.
                                          article.Values[field.Name] = field.Value;
                                          break;
                                  }
                              });

        return article;
    }

    #endregion
    #region ShowImageInImageManagementForm

    /// <summary>
    /// Reuses the insert-image conversion and copies its fields; DidChange is not set here and
    /// stays false.
    /// </summary>
    public static OnPageEditingShowImageInImageManagementFormResultApiModel ToViewModel4(
        this WebImageAsset model, WebProject project, int pageID)
    {
        var i = model.ToViewModel(project, pageID);
        return new OnPageEditingShowImageInImageManagementFormResultApiModel
               {
                   ImageAssetId = i.ImageAssetId,
                   ImageAssetObjectId = i.ImageAssetObjectId,
                   ImageAssetObjectIdFull = i.ImageAssetObjectIdFull,
                   ImageAssetObjectIdPath = i.ImageAssetObjectIdPath,
                   TemporaryImageUrl = i.TemporaryImageUrl,
                   ImageTitle = i.ImageTitle,
                   ImageAlt = i.ImageAlt,
                   ImageTitlePermanent = i.ImageTitlePermanent,
                   ImageAltPermanent = i.ImageAltPermanent
               };
    }

    #endregion
    #region EditImage

    /// <summary>
    /// Same copy as for the image management form; DidChange again stays false.
    /// </summary>
    public static OnPageEditingEditImageResultApiModel ToViewModel3(
        this WebImageAsset model, WebProject project, int pageID)
    {
        var i = model.ToViewModel(project, pageID);
        return new OnPageEditingEditImageResultApiModel
                     {
                         ImageAssetId = i.ImageAssetId,
                         ImageAssetObjectId = i.ImageAssetObjectId,
                         ImageAssetObjectIdFull =i.ImageAssetObjectIdFull,
                         ImageAssetObjectIdPath = i.ImageAssetObjectIdPath,
                         TemporaryImageUrl = i.TemporaryImageUrl,
                         ImageTitle = i.ImageTitle,
                         ImageAlt = i.ImageAlt,
                         ImageTitlePermanent = i.ImageTitlePermanent,
                         ImageAltPermanent = i.ImageAltPermanent
                     };
    }

    #endregion
    #region ImageForImageOid

    /// <summary>
    /// Same copy from the insert-image result; this type has no DidChange field.
    /// </summary>
    public static OnPageEditingImageForImageOidApiModel ToViewModel2(
        this WebImageAsset model, WebProject project, int pageID)
    {
        var i = model.ToViewModel(project, pageID);
        return new OnPageEditingImageForImageOidApiModel
                     {
                         ImageAssetId = i.ImageAssetId,
                         ImageAssetObjectId = i.ImageAssetObjectId,
                         ImageAssetObjectIdFull =i.ImageAssetObjectIdFull,
                         ImageAssetObjectIdPath = i.ImageAssetObjectIdPath,
                         TemporaryImageUrl = i.TemporaryImageUrl,
                         ImageTitle = i.ImageTitle,
                         ImageAlt = i.ImageAlt,
                         ImageTitlePermanent = i.ImageTitlePermanent,
                         ImageAltPermanent = i. ImageAltPermanent
                     };
    }

    #endregion
    #region InsertImage

    public static OnPageEditingInsertImageResultApiModel ToViewModel(
        this WebImageAsset model, WebProject project, int pageID)
    {
        var objectIdFull = WebHelper.IntelligentBuildObjectIDString(model.ObjectID, ObjectType.Image);
        // A page ID that is not found, or a page without a folder, leaves the language at "de".
        var page = project.PageManager.GetPageByID(pageID);
        var folder = page?.ProjectFolder;
        var lang = ((WebPage)folder)?.Language2 ?? "de";
        return new OnPageEditingInsertImageResultApiModel
                     {
                         ImageAssetId = model.ID,
                         ImageAssetObjectId = model.ObjectID,
                         ImageAssetObjectIdFull = objectIdFull,
                         ImageAssetObjectIdPath = objectIdFull.Substring("oid://".Length),
                         TemporaryImageUrl = getTemporaryImageUrl(model),
                         ImageTitle = WebProjectScriptObject.getFormatted(
                             model.GetDynamicDescription(lang), "plain"),
                         ImageAlt = model.GetDynamicAltText(lang),
                         ImageTitlePermanent = string.Format("[$=project.imageDescription({0}, 'plain')$]", model.ID),
                         ImageAltPermanent = string.Format("[$=project.imageAltText({0})$]", model.ID)
                     };
    }

    /// <summary>
    /// Points the preview web server at the file of the image's Resolution3 version and returns the
    /// URL it issues for it.
    /// </summary>
    static private string getTemporaryImageUrl(WebImageAsset model)
    {
        var imageFileInfo = new ZlpFileInfo(model.GetFilePath(ImageFileVersion1.Resolution3));
        return MainHost.Instance.PreviewWebServer.MakeGetFileUrl(imageFileInfo);
    }

    #endregion

    /// <summary>
    /// Fields the script leaves null take defaults: most flags become true, while NoFollow,
    /// CanEnterMoreHtmlAttributes and HasNoLinkButton become false. Url, Target,
    /// AdditionalHtmlAttributes and ForbiddenPageID are copied unchanged.
    /// </summary>
    public static UrlEnterInformation ToEnterInformation(this OnPageEditingInsertLinkApiModel model)
    {
        var information = new UrlEnterInformation();
        information.CanEnterExternalUrl = model.CanEnterExternalUrl ?? true;
        information.CanEnterLinkTarget = model.CanEnterLinkTarget ?? true;
        information.CanSelectFileAssets = model.CanSelectFileAssets ?? true;
        information.CanSelectImageAssets = model.CanSelectImageAssets ?? true;
        information.CanSelectLinkAssets = model.CanSelectLinkAssets ?? true;
        information.CanSelectArticles = model.CanSelectArticles ?? true;
        information.CanSelectPages = model.CanSelectPages ?? true;
        information.Url = model.Url;
        information.Target = model.Target;
        information.NoFollow = model.NoFollow ?? false;
        information.AdditionalHtmlAttributes = model.AdditionalHtmlAttributes;
        information.CanEnterAdditionalQueryString = model.CanEnterAdditionalQueryString ?? true;
        information.CanEnterMoreHtmlAttributes = model.CanEnterMoreHtmlAttributes ?? false;
        information.CanEnterNoFollow = model.CanEnterNoFollow ?? true;
        information.ForbiddenPageID = model.ForbiddenPageID;
        information.HasNoLinkButton = model.HasNoLinkButton ?? false;
        return information;
    }
    
    public static OnPageEditingInsertLinkResultApiModel ToViewModel(this UrlEnterResult model)
    {
        string objectIdFull;
        string objectIdPath;
        if (!string.IsNullOrEmpty(model.Url) && model.Url.StartsWith("oid://"))
        {
            objectIdFull = model.Url;
            objectIdPath = objectIdFull.Substring("oid://".Length);
        }
        else
        {
            objectIdFull = string.Empty;
            objectIdPath = string.Empty;
        }
        
        return new OnPageEditingInsertLinkResultApiModel
               {
                   Url = model.Url,
                   UrlObjectIdFull = objectIdFull,
                   UrlObjectIdPath = objectIdPath,
                   Target = model.Target,
                   NoFollow = model.NoFollow,
                   NewWindow = model.NewWindow,
                   AdditionalHtmlAttributes = model.AdditionalHtmlAttributes,
                   ClosedWithNoUrl = model.ClosedWithNoUrl,
                   VisualName = model.VisualName
               };
    }
}
#endregion
