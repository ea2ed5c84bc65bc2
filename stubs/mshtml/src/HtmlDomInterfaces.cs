// Stand-in for mshtml: declarations of the Internet Explorer DOM interfaces that the HTML
// editor calls, with only the members it calls. They are dispatch interfaces, so a call goes
// through IDispatch by member name; they only have an object behind them inside Internet
// Explorer's WebBrowser control on Windows.
namespace mshtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The mshtml interop assembly declares these interfaces as dual, with a DispId on each member.
    /// These declarations are dispatch-only and carry no DispIds.
    /// </summary>
    [ComImport, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElement
    {
        IHTMLStyle style { get; }

        string innerHTML { get; set; }
    }

    [ComImport, Guid("3050F25E-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLStyle
    {
        string styleFloat { get; set; }

        object verticalAlign { get; set; }

        object marginLeft { get; set; }

        object marginTop { get; set; }

        object marginRight { get; set; }

        object marginBottom { get; set; }
    }

    [ComImport, Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLElementCollection
    {
        int length { get; set; }

        object item(object name, object index);
    }

    [ComImport, Guid("3050F21E-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLTable
    {
        IHTMLElementCollection rows { get; }

        object border { get; set; }

        object cellSpacing { get; set; }

        object cellPadding { get; set; }

        object insertRow(int index);
    }

    [ComImport, Guid("3050F23C-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLTableRow
    {
        IHTMLElementCollection cells { get; }

        object insertCell(int index);
    }

    [ComImport, Guid("3050F23D-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLTableCell
    {
        string align { get; set; }

        string vAlign { get; set; }

        int colSpan { get; set; }

        int rowSpan { get; set; }

        object width { get; set; }

        bool noWrap { get; set; }
    }

    [ComImport, Guid("3050F240-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLImgElement
    {
        string align { get; set; }

        string src { get; set; }
    }

    [ComImport, Guid("3050F29C-98B5-11CF-BB82-00AA00BDCE0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLControlRange
    {
        IHTMLElement item(int index);
    }
}
