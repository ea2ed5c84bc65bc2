/*
 * Declares ProducerFontSizeConverter as a TypeConverter subclass that overrides nothing, so it
 * behaves exactly like TypeConverter.
 */
using System.ComponentModel;

using NorvoFen.RuntimeBusinessLogic.Assets;

using NorvoFen.Main.UI.Main.MainWindow;

using NorvoFen.Main.Code.AppHost;

namespace NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full.Editors {
    public class ProducerFontSizeConverter : TypeConverter {
    }
}
