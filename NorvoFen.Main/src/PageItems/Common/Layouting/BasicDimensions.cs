namespace NorvoFen.Main.PageItems.Common.Layouting
{
  


	public static class BasicDimensions
	{
    /* Wenn ihr hier was ändert, dann überlegt dabei bitte, ob ihr entweder 
     * in whts.App.pagecolumnseditor.css.js oder na.web.1.2/na.web.1.2/js/hl.App.columntile.css.js das entsprechende CSS-Gegenstück mit ändern müsst
     * (mit global search suchen!) */
    
		public const int LabelToControlDistanceX = 7;
    public const int InfoTextToControlDistanceX = 6;
    public const int ControlToControlDistanceY = 7;
    
    public const double GroupControlHeightAdditionInLines = 3.3;
    
    public const int DistanceYAfterLastControl = 4;

#pragma warning disable 1591
    public const int InfoTextHoverVisibleMilliseconds = 20000;
    public const int InfoTextMaxWidthInPixel = 300;
    
    public const int OneLineHeight = 30;
    public const int OneButtonLineHeight = 28;

    public const int DistanceBetweenControlsAndVerticalScrollbar = 12;
#pragma warning restore 1591

  }
}
