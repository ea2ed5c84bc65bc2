using System.Collections.Generic;
using System.Drawing;

namespace NorvoFen.Main.Html.Advanced
{
    /// <summary>
    /// The German names of the colours of the editor's colour menus (the usual 40-colour office
    /// palette); any other colour is named by its HTML code.
    /// </summary>
    internal static class ColorNameGermanTranslator
    {
        private static readonly Dictionary<int, string> Names = new Dictionary<int, string>
        {
            { rgb(0, 0, 0), "Schwarz" }, { rgb(153, 51, 0), "Braun" }, { rgb(51, 51, 0), "Olivgrün" },
            { rgb(0, 51, 0), "Dunkelgrün" }, { rgb(0, 51, 102), "Dunkelblaugrün" }, { rgb(0, 0, 128), "Dunkelblau" },
            { rgb(51, 51, 153), "Indigo" }, { rgb(51, 51, 51), "Grau 80%" }, { rgb(128, 0, 0), "Dunkelrot" },
            { rgb(255, 102, 0), "Orange" }, { rgb(128, 128, 0), "Dunkelgelb" }, { rgb(0, 128, 0), "Grün" },
            { rgb(0, 128, 128), "Blaugrün" }, { rgb(0, 0, 255), "Blau" }, { rgb(102, 102, 153), "Blaugrau" },
            { rgb(128, 128, 128), "Grau 50%" }, { rgb(255, 0, 0), "Rot" }, { rgb(255, 153, 0), "Hellorange" },
            { rgb(153, 204, 0), "Limone" }, { rgb(51, 153, 102), "Meeresgrün" }, { rgb(51, 204, 204), "Aquamarin" },
            { rgb(51, 102, 255), "Hellblau" }, { rgb(128, 0, 128), "Violett" }, { rgb(153, 153, 153), "Grau 40%" },
            { rgb(255, 0, 255), "Rosa" }, { rgb(255, 204, 0), "Gold" }, { rgb(255, 255, 0), "Gelb" },
            { rgb(0, 255, 0), "Hellgrün" }, { rgb(0, 255, 255), "Türkis" }, { rgb(0, 204, 255), "Himmelblau" },
            { rgb(153, 51, 102), "Pflaume" }, { rgb(192, 192, 192), "Grau 25%" }, { rgb(255, 153, 204), "Hellrosa" },
            { rgb(255, 204, 153), "Hellbraun" }, { rgb(255, 255, 153), "Hellgelb" }, { rgb(204, 255, 204), "Blassgrün" },
            { rgb(204, 255, 255), "Helltürkis" }, { rgb(153, 204, 255), "Blassblau" }, { rgb(204, 153, 255), "Lavendel" },
            { rgb(255, 255, 255), "Weiß" }
        };

        public static string GetGermanName(Color color)
        {
            return Names.TryGetValue(rgb(color.R, color.G, color.B), out var name)
                ? name
                : ColorTranslator.ToHtml(Color.FromArgb(color.R, color.G, color.B));
        }

        private static int rgb(int r, int g, int b) => (r << 16) | (g << 8) | b;
    }
}
