/*
 * Supplies GeneralPageImporter with the IWeb versions of both splitter factories. Each factory
 * builds a new splitter on every call, over the importer's current Page and Doc.
 */
using System;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
    // The constructor, GetArticleImporter and GetContentNodeDetector stand in IWebPageImporter.cs.
    internal sealed partial class IWebPageImporter : GeneralPageImporter
    {
        protected override GeneralFlatArticleSplitter GetFlatArticleSplitter()
        {
            return new IWebFlatArticleSplitter (Page, Doc);
        }

        protected override GeneralNestedArticleSplitter GetNestedArticleSplitter()
        {
            return new IWebNestedArticleSplitter(Page, Doc);
        }
    }
}
