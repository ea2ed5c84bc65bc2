namespace JaldeRix
{
    // Numbered as libtidy 5 numbers its doctype modes (0 is its HTML5 mode).
    public enum DoctypeMode
    {
        User = 0x5,
        Loose = 0x4,
        Strict = 0x3,
        Auto = 0x2,
        Omit = 0x1
    }

    public enum DupAttrMode
    {
        KeepLast = 1,
        KeepFirst = 0
    }

    public enum LineEnding
    {
        CR = 2,
        CRLF = 1,
        LF = 0
    }

    public enum TriState
    {
        Auto = 0x2,
        Yes = 0x1,
        No = 0x0
    }
}
