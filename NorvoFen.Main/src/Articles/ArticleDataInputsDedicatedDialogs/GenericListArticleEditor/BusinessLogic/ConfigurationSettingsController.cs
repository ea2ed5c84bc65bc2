/*
 * Turns an article style's extended JSON into a settings model, in which the "fields" node becomes
 * the local field definitions and the "settings" node fills a string dictionary. Returns null when
 * the style has no extended JSON, so callers must handle a missing model.
 */
using System.Linq;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic
{
  static class ConfigurationSettingsController
  {
    public static ConfigurationSettingsModel Read(WebArticleStyle articleStyle)
    {
      if (articleStyle.ExtendedJson == null)
      {
        return null;
      }

      ConfigurationSettingsModel model = new ConfigurationSettingsModel();

      var fieldsSettings = articleStyle.ExtendedJson["fields"];
      if (fieldsSettings != null)
      {
        model.LocalFields = FieldDefinitionLoader
          .LoadFields(fieldsSettings, articleStyle).ToList();
      }

      // The dictionary is created even without a "settings" node, so the model's getters never see
      // a null dictionary.
      model.DynamicSettings = new CommonInterfaces.StringStringDictionary();
      var dynamicSettings = articleStyle.ExtendedJson["settings"];
      if (dynamicSettings != null)
      {
        NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StyleSettingsLoader.Load(dynamicSettings, model.DynamicSettings);
      }

      return model;
    }
  }
}
