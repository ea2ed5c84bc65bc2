/*
 * Gives HTML annotations the dialog skin's font and colors, plus command links. Font face, point
 * size, text color and link color are read from SkinHelper on every access, and nothing is cached.
 */
using System.Drawing;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlAnnotations;
using SolsaRel.Skinning;

namespace NorvoFen.Main.Articles.Common.DataExchange
{
    public class HtmlAnnotationEnvironment : IHtmlAnnotationEnvironment
    {
        string IHtmlAnnotationEnvironment.FontFace
        {
            get
            {
                return SkinHelper.DialogNormalControlFont.Name;
            }
        }

        float IHtmlAnnotationEnvironment.FontSizeInPt
        {
            get
            {
                return SkinHelper.DialogNormalControlFont.SizeInPoints;
            }
        }

        Color IHtmlAnnotationEnvironment.TextColor
        {
            get
            {
                return SkinHelper.DialogElementTextColor;
            }
        }

        Color IHtmlAnnotationEnvironment.LinkColor
        {
            get
            {
                return SkinHelper.LinkColor;
            }
        }

        string IHtmlAnnotationEnvironment.GetOnlineCommandUrl(string command)
        {
            // The runtime host builds the command URL first, and the main host then expands its
            // common parameters in it.
            string url = RuntimeAppBaseHost.GetOnlineCommandUrl(command);

            url = MainHost.Instance.ExpandCommonUrlParameters(url);

            return url;
        }
    }
}
