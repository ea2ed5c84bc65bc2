/*
 * A TypeConverter subclass with no overrides, so it behaves exactly like the base TypeConverter.
 */
using System.ComponentModel;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Full.Editors {
    public class ProducerFontSizeConverter : TypeConverter {
        public ProducerFontSizeConverter() {
        }
    }
}
