/*
 * Trace-based checks of the XML cleanup extension methods. Each case loads a small well-formed
 * markup sample, writes its OuterXml, applies one or more cleanup calls to the root element and
 * writes the result again. This lets the before and after output be compared in the trace
 * listeners.
 */
using System.Diagnostics;
using System.Xml;
using MireTix.Importer.Base;

namespace MireTix.Test
{
    public static class Testing
    {
        /// <summary>
        /// Runs test4 first, then its own sample; test2 and test3 are reached only by calling them
        /// directly.
        /// </summary>
        public static void Test()
        {
            test4();

            var xDoc = new XmlDocument();
            // The sample has three sibling divs under a "zp" root: two hold a single h2 each, and
            // the third holds an h3 and a paragraph with a relative link. Attribute quotes are
            // doubled because this is a verbatim string.
            xDoc.LoadXml( @"<zp><div>
    <h2>Gesundheit und Design sind kein Widerspruch</h2></div><div>
    <h2>Wir passen das Bett Ihren Bedürfnissen an</h2></div><div>
    <h3>LEINEN LOS. Das Zirbenbett geht auf Tournee.</h3><p>
    <a href=""das-bett-tournee/index.html"">Buchen Sie eine kostenlose und unverbindliche Beratung</a> (in ganz Österreich, Deutschland und Schweiz). Wir freuen uns darauf, Sie persönlich kennenzulernen.
</p></div></zp>" );

            Trace.TraceInformation("-----------------------");
            // The separator lines bracket each dump so the before and after states are easy to
            // tell apart in the trace output.
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");
            // With no XML declaration in the input, FirstChild is the "zp" root, so every cleanup
            // call runs on the whole tree.
            xDoc.FirstChild.RemoveEmptyNodes();
            // Empty nodes are removed before the divs are unwound, so the unwinding sees the
            // pruned tree.
            xDoc.FirstChild.UnwindNestedDivs();
            Trace.TraceInformation("-----------------------");
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");
            // A second pass runs after unwinding, and its effect shows in the third dump.
            xDoc.FirstChild.RemoveEmptyNodes();
            Trace.TraceInformation("-----------------------");
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");
        }

        /// <summary>
        /// Same page sample as Test, except one h2 wraps part of its text in a span, to exercise
        /// removal by element name and by node type.
        /// </summary>
        private static void test2()
        {
            var xDoc = new XmlDocument();
            xDoc.LoadXml( @"<zp><div>
    <h2>Gesundheit und Design sind kein Widerspruch</h2></div><div>
    <h2>Wir passen das Bett <span>Ihren Bedürfnissen</span> an</h2></div><div>
    <h3>LEINEN LOS. Das Zirbenbett geht auf Tournee.</h3><p>
    <a href=""das-bett-tournee/index.html"">Buchen Sie eine kostenlose und unverbindliche Beratung</a> (in ganz Österreich, Deutschland und Schweiz). Wir freuen uns darauf, Sie persönlich kennenzulernen.
</p></div></zp>" );

            Trace.TraceInformation("-----------------------");
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");
            // The name is passed as "sPan" while the markup uses "span". Whether it matches
            // depends on how XmlHelper compares names.
            Helper.Xml.XmlHelper.RemoveChildNodesOfName( xDoc.FirstChild, "sPan" );
            // Collects every node of type XmlNodeType.Whitespace under the root and removes them
            // all in one call.
            Helper.Xml.XmlHelper.RemoveAll( Helper.Xml.XmlHelper.GetNodesOfType( xDoc.FirstChild, XmlNodeType.Whitespace ) );
            Trace.TraceInformation("-----------------------");
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");
        }

        /// <summary>
        /// Exercises empty-node removal alone on a larger page sample.
        /// </summary>
        private static void test3()
        {
            var xDoc = new XmlDocument();
            // Markup with headings, a paragraph with line breaks, a standalone image, named
            // anchors and a nested div grid of image links, which includes several empty div
            // elements. Void tags such as br and img are self-closed because LoadXml needs
            // well-formed XML and throws XmlException otherwise.
            xDoc.LoadXml( @"<zp><h1>Abenteuer Ballonfahrten</h1><p>Sanft löst sich der Ballon vom Boden und gleitet über Wiesen und Wälder, über Dörfer, Städte und Felder.<br />Ruhig genießen Sie die Landschaft unter Ihnen, die Menschen winken Ihnen freudig zu. Der Reiz, der eine Ballonfahrt ausmacht, liegt neben dem sanften Schweben im Luftraum auch darin, dass der Landeort nicht vorhersehbar ist.<br /><br />Nach einer Ballonfahrt ist man sich einig: Ballonfahren verbindet, schafft neue Freundschaften und ist ein Erlebnis, dass man nie vergessen wird. <br /><br /></p><img src=""images/bildertitelseite4_590.jpg"" width=""580"" height=""145"" alt="""" border=""0"" /><p>In einem Ballonkorb durch das Luftmeer zu fahren ist eines der letzten erschwinglichen Abenteuer dieser Welt - spannender als ein Flug in einem Flugzeug. Mit dem Start beginnt eine traumhafte Reise, deren Richtung und Ziel allein der Wind bestimmt.</p><h2><a name=""0493099a330fb9e01""></a>Informationen von Bramerel</h2><p>Auf den folgenden Seiten informieren wir Sie über Fragen rund um das Ballonfahren.</p><h2><a name=""0493099a3e133670b""></a>Wählen Sie hier aus:</h2><div><div><div><a href=""ballonfahren/startplaetze/index.html""><img src=""images/0493099a3e134f30c_92.jpg"" width=""92"" height=""85"" alt="""" border=""0"" /></a></div><p><a href=""ballonfahren/startplaetze/index.html"">Startplätze</a>
  Entdecken Sie unsere Startplätze zwischen Rhein, Ruhr und Wupper!        </p><div></div><div><a href=""impressionen/index.html""><img src=""images/erdbeere_92.jpg"" width=""92"" height=""90"" alt="""" border=""0"" /></a></div><p><a href=""impressionen/index.html"">Impressionen</a>
  Hier finden Sie ein paar schöne Aufnahmen aus unserer Praxis.        </p><div></div></div><div><div><a href=""ballonfahren/ballonwetter/index.html""><img src=""images/ballonwetter100_92.jpg"" width=""92"" height=""92"" alt="""" border=""0"" /></a></div><p><a href=""ballonfahren/ballonwetter/index.html"">Ballonwetter</a>
  Erfahren Sie bei welchem Wetter Ballonfahren möglich ist.        </p><div></div><div><a href=""ballonwerbung/events/index.html""><img src=""images/0327c19a1c0ea4713_92.jpg"" width=""92"" height=""85"" alt="""" border=""0"" /></a></div><p><a href=""ballonwerbung/events/index.html"">Events</a>
  Für Unternehmer bieten wir unvergessliche Ballonevents an.        </p><div></div></div></div><div></div><h2><a name=""020547a0f507df88e""></a>Ballonfahrt im Herbst</h2><p><b>und wann genießen Sie dieses Vergnügen ???</b></p></zp>" );

            Trace.TraceInformation("-----------------------");
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");
            // Only RemoveEmptyNodes runs here, so the second dump shows that pass on its own.
            xDoc.FirstChild.RemoveEmptyNodes();
            Trace.TraceInformation("-----------------------");
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");

        }

        /// <summary>
        /// Exercises div unwinding alone on a fragment whose root is itself a div.
        /// </summary>
        private static void test4()
        {
            var xDoc = new XmlDocument();
            // The outer div holds two inner divs, and each of those holds alternating divs (an
            // image link) and paragraphs (a text link). The result is three levels of div nesting
            // with no empty divs.
            xDoc.LoadXml( @"<div><div><div><a href=""ballonfahren/startplaetze/index.html""><img src=""images/0493099a3e134f30c_92.jpg"" width=""92"" height=""85"" alt="""" border=""0"" /></a></div><p><a href=""ballonfahren/startplaetze/index.html"">Startplätze</a>
  Entdecken Sie unsere Startplätze zwischen Rhein, Ruhr und Wupper!        </p><div><a href=""impressionen/index.html""><img src=""images/erdbeere_92.jpg"" width=""92"" height=""90"" alt="""" border=""0"" /></a></div><p><a href=""impressionen/index.html"">Impressionen</a>
  Hier finden Sie ein paar schöne Aufnahmen aus unserer Praxis.        </p></div><div><div><a href=""ballonfahren/ballonwetter/index.html""><img src=""images/ballonwetter100_92.jpg"" width=""92"" height=""92"" alt="""" border=""0"" /></a></div><p><a href=""ballonfahren/ballonwetter/index.html"">Ballonwetter</a>
  Erfahren Sie bei welchem Wetter Ballonfahren möglich ist.        </p><div><a href=""ballonwerbung/events/index.html""><img src=""images/0327c19a1c0ea4713_92.jpg"" width=""92"" height=""85"" alt="""" border=""0"" /></a></div><p><a href=""ballonwerbung/events/index.html"">Events</a>
  Für Unternehmer bieten wir unvergessliche Ballonevents an.        </p></div></div>" );

            Trace.TraceInformation("-----------------------");
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");
            // Here FirstChild is the outer div itself, so the unwinding starts at a div rather
            // than at a wrapper element.
            xDoc.FirstChild.UnwindNestedDivs();
            Trace.TraceInformation("-----------------------");
            Trace.TraceInformation(xDoc.OuterXml);
            Trace.TraceInformation("-----------------------");
        }
    }
}
