namespace NorvoFen.Main.App
{
    /// <summary>
    /// Window messages the main window reacts to.
    /// </summary>
    internal static class Win32
    {
        public const int WM_ACTIVATEAPP = 0x001C;
    }
}
