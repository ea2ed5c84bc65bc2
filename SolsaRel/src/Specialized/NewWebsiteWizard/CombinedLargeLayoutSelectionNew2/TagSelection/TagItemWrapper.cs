/*
 * Holds one tag's data during selection: its display name, position, state, on-screen rectangle,
 * an arbitrary payload and the tree node it wraps.
 */
using EltaTor.Common.Collections;
using System.Drawing;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    internal sealed class TagItemWrapper
    {
        public string TagName { get; set; }
        public int Index { get; set; }
        public object Tag { get; set; }
        public ItemState State { get; set; }
        public Rectangle Rect { get; set; }
        public INode<string> UnderlyingTag { get; set; }
    }
}
