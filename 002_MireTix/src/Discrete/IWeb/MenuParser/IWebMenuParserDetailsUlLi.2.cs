using System;
using System.Xml;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.MenuParser
{
    // The constructor and CheckDoHandle (current container ids) stand in IWebMenuParserDetailsUlLi.cs.
    internal sealed partial class IWebMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
    {
    }
}
