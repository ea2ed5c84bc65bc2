using System;
using SolsaRel.Skinning;
using System.Drawing;

namespace SolsaRel.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions
{
  internal static class TagDimensions
  {
    // Anstoss-Text zur vertikalen Mitte des Button-Pfeils
    // 25/12 eins mehr, damit Text-Zentrum-X an Pfeil-Zentrum-X liegt beim Zeichnen
    public const Int32 TextStartOffsetX = 25;
    // ggü. Pfeil-Zentrum-Y sonst nach oben
    public const Int32 TextStartOffsetY = 12+11;

    // Anstossbutton: links vom Text
    public const Int32 ArrowToTextOffsetX = -13;
    public const Int32 ArrowToTextOffsetY = 10;
    // von der XML-Linie links bis Distinkt-Markierung/Label
    public const Int32 FilterTextBoxOffsetLeft = 3;
    // rechts bis zum angezeigten Text
    public const Int32 FilterTextBoxOffsetRight = 5;

    // Höhe vom Text des Haupt-Knoten bis Anstossbutton zum folgenden Haupt-Knoten
    // absteigend wieder in die XML-Linie
    public const Int32 DistanceYBetweenMainTags = 14;

    // Höhe vom Text des letzten Haupt-Knoten bis zum Autostring-Anstossbutton
    public const Int32 DistanceYAfterLastMainTag = -8;

    // Höhe vom Text des Haupt-Knoten bis Anstossbutton zum ersten Knoten-Text des ersten möglichen Kind-Knoten
    public const Int32 DistanceYBetweenMainAndFirstChildTag = 7;
    // Höhe vom Text des Kind-Knoten bis Anstossbutton zum Text des folgenden Kind-Knoten
    public const Int32 DistanceYBetweenChildTags = -7;
    // Höhe vom letzten Kind-Knoten bis Anstossbutton zum folgenden Haupt-Knoten
    public const Int32 DistanceYBetweenLastChildAndNextMainTag = 5;
    // nach letztem Kind hoch zur XML-Linie: gegenüber dem erwarteten Anstossbutton der Hauptbox bis Anstossbutton des nächsten Haupt-Tags
    public const Int32 DistanceYAfterLastChildTag = -17;

    // Offset der Kind-Knoten von der XML-Linie.
    public const Int32 ChildTagAdditionalXOffset = 3;

    // Anstoss für Import ist rechts von den Tags
    public const Int32 ImportTextAdditionalXOffset = -1;

    // links am Bildschirm, den Senkrecht-Balken bis zur Breite des Haupt-Kategorien
    public const Int32 VerticalSeparatorDistanceYBefore = 30;
    // Hälfte der anderen Bildschirm-Elemente, dann Ende, absteigend zur Waagrechten, die die alle unten trennt
    public const Int32 VerticalSeparatorDistanceYAfter = 26;
    // rechts nach den Anstoss-Entfernungen
    public const Int32 VerticalSeparatorDistanceXRight = 25;

    // Schrift-Haupt-Texte, Umgebung, Kind-Knoten
    public static readonly Font RootFont = SkinHelper.TagRootFont;
    // Schrift-Kind-Texte
    public static readonly Font ChildFont = SkinHelper.TagChildFont;

    // Umgebungs-Farbe
    public static readonly Color CanvasBackgroundColor = SkinHelper.DialogBackgroundColor;

    // Text-Farbe Normal
    public static readonly Color TextColorNormal = SkinHelper.TagColorNormal;
    // Text-Farbe Maus-Zeiger über
    public static readonly Color TextColorHover = SkinHelper.TagColorHover;
    // Text-Farbe Markiert/Ausgewählt
    public static readonly Color TextColorSelected = SkinHelper.TagColorSelected;

    // Die senkrechte graue Trennlinie vor Vorschau- und Auswahlcontrol
    public static readonly Color VerticalSeparatorColor = SkinHelper.TagVerticalSeparatorColor;
  }
}
