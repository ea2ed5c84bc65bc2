/*
 * Maps a style field definition's FieldType to the data exchange implementation that moves that
 * field's value between its editing control and the host's element values. ItemExchangeInformation
 * calls FactorizeImplementation again for every exchange and every live read, so each call builds
 * a fresh implementation that wraps the given definition. Fourteen field types share one generic
 * get/set implementation, and each remaining type gets a dedicated class.
 */
using System;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

namespace NorvoFen.Main.PageContent.Articles.Common.DataExchange
{
    public static class DataExchangeImplFactory
    {
        /// <summary>
        /// Returns a new object on every call, so nothing is cached or shared between fields. The
        /// definition passes into the constructor and is read back later as FieldDefinition. A null
        /// fieldDefinition fails on the FieldType read before any case is chosen.
        /// </summary>
        public static DataExchangeImplBase FactorizeImplementation(WebStyleFieldDefinitionBase fieldDefinition)
        {
            switch (fieldDefinition.FieldType)
            {
                // These fourteen types fall through to the shared generic implementation.
                // ColorSelect below derives from that same class and departs from it only when its
                // definition shows the automatic button.
                case StyleFieldType.ImageSelect:
                case StyleFieldType.UrlSelect:
                case StyleFieldType.Html:
                case StyleFieldType.SingleLineEdit:
                case StyleFieldType.MultiLineEdit:
                case StyleFieldType.Numeric:
                case StyleFieldType.Checkbox:
                case StyleFieldType.SingleChoice:
                case StyleFieldType.MultiChoice:
                case StyleFieldType.Password:
                case StyleFieldType.Slider:
                case StyleFieldType.CssValueFlags:
                case StyleFieldType.CssUnitValue:
                case StyleFieldType.IconSelect:
                    return new DataExchangeImplGenericGetSetValue(fieldDefinition);
                case StyleFieldType.ColorSelect:
                    return new DataExchangeImplColorSelect(fieldDefinition);
                case StyleFieldType.HtmlWysiwygEditor:
                    return new DataExchangeImplHtmlWysiwygEditor(fieldDefinition);
                case StyleFieldType.DateTimeSelect:
                    return new DataExchangeImplDateTime(fieldDefinition);
                case StyleFieldType.CheckedList:
                    return new DataExchangeImplCheckedList(fieldDefinition);
                // The legacy image and URL selectors get their own classes, while the plain
                // ImageSelect and UrlSelect types above use the generic implementation. The exact
                // FieldType therefore decides which storage logic runs.
                case StyleFieldType.LegacyImageSelect:
                    return new DataExchangeImplImageSelect(fieldDefinition);
                case StyleFieldType.ImageSelectExtended:
                    return new DataExchangeImplImageSelectExtended(fieldDefinition);
                case StyleFieldType.LegacyUrlSelect:
                    return new DataExchangeImplUrlSelect(fieldDefinition);
                case StyleFieldType.ArticleOverviews:
                    return new DataExchangeImplWebArticleOverview(fieldDefinition);
                case StyleFieldType.WebBrowser:
                    return new DataExchangeImplWebBrowser(fieldDefinition);
                case StyleFieldType.TokenEdit:
                    return new DataExchangeImplTokenEdit(fieldDefinition);
                case StyleFieldType.FileSelect:
                    return new DataExchangeImplFileSelect(fieldDefinition);
                case StyleFieldType.HtmlAnnotation:
                    return new DataExchangeImplHtmlAnnotation(fieldDefinition);
                case StyleFieldType.ContainedItemTemplateSelect:
                    return new DataExchangeImplItemTemplateSelect(fieldDefinition);
                case StyleFieldType.StyleGroup:
                    return new DataExchangeImplStyleGroup(fieldDefinition);
                case StyleFieldType.SingleHeadline:
                    return new DataExchangeImplSingleHeadline(fieldDefinition);
                case StyleFieldType.ColumnWidths:
                    return new DataExchangeImplColumnWidths(fieldDefinition);
                case StyleFieldType.TabularData:
                    return new DataExchangeImplTabularData(fieldDefinition);
                case StyleFieldType.FontFamily:
                    return new DataExchangeImplFontFamily(fieldDefinition);
                case StyleFieldType.TabularFontSize:
                    return new DataExchangeImplFontSize(fieldDefinition);
                case StyleFieldType.CssBackgroundImageSelect:
                    return new DataExchangeImplCssBackgroundImageSelect(fieldDefinition);
                case StyleFieldType.CssBackgroundImageSelectSimple:
                    return new DataExchangeImplCssBackgroundImageSelectSimple(fieldDefinition);
                case StyleFieldType.CssGradientSelect:
                    return new DataExchangeImplCssGradientSelect(fieldDefinition);
                case StyleFieldType.Padding4:
                    return new DataExchangeImplPadding4(fieldDefinition);
                case StyleFieldType.Padding2Lr:
                    return new DataExchangeImplPadding2Lr(fieldDefinition);
                case StyleFieldType.Padding2Tb:
                    return new DataExchangeImplPadding2Tb(fieldDefinition);
                case StyleFieldType.FlexboxAlign:
                    return new DataExchangeImplFlexboxAlign(fieldDefinition);
                case StyleFieldType.MultiplePageSelection:
                    return new DataExchangeImplMultiplePageSelection(fieldDefinition);
                // A FieldType without a case here throws ArgumentOutOfRangeException, which names
                // FieldType and carries the offending value. Any exchange or live read that
                // reaches such a field fails at this point.
                default:
                    throw new ArgumentOutOfRangeException("FieldType", fieldDefinition.FieldType, null);
            }
        }
    }
}
