/*
 * Holds the local field definitions and a dynamic settings dictionary read from an article style,
 * with typed getters that look up fixed keys in that dictionary on every access. DynamicSettings
 * must be set before any getter is read.
 */
using System.Collections.Generic;
using EltaTor.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.GenericListArticleEditor.BusinessLogic
{
  sealed class ConfigurationSettingsModel
  {
    public string HeaderElementContentFieldName
    {
      get
      {
        var value = DynamicSettings["headerElementContentFieldName"];
        return value;
      }
    }

    public int GlobalFieldsAreaHeight
    {
      get
      {
        var value = DynamicSettings["globalFieldsAreaHeight"];
        return ConvertHelper.ToInt32(value);
      }
    }

    public int LocalFieldsAreaHeight
    {
      get
      {
        var value = DynamicSettings["localFieldsAreaHeight"];
        // Passes 200 as the fallback to ConvertHelper.ToInt32, while the global height getter
        // passes none.
        return ConvertHelper.ToInt32(value, 200);
      }
    }

    public List<WebStyleFieldDefinitionBase> LocalFields { get; set; }

    public StringStringDictionary DynamicSettings { get; set; }
  }
}
