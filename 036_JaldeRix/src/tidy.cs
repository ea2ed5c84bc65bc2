namespace JaldeRix
{
    public enum DoctypeMode
    {
        User = 0x4,
        Loose = 0x3,
        Strict = 0x2,
        Auto = 0x1,
        Omit = 0x0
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
