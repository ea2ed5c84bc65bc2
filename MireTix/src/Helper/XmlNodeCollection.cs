/*
 * A List of XmlNode that never stores null and can admit only nodes that are not nested inside, or
 * around, nodes it already holds. AddUnrelated checks each incoming node against the current
 * contents with XmlHelper.HasParentOrChildRelation.
 */
using System.Collections.Generic;
using System.Xml;

namespace MireTix.Helper
{
    public class XmlNodeCollection : List<XmlNode>
    {
        public bool HasNodes
        {
            get { return Count > 0; }
        }

        public XmlNode FirstOrDefault()
        {
            return Count > 0 ? this[0] : null;
        }

        /// <summary>
        /// This hides List.Add rather than overriding it, so calls made through a
        /// List&lt;XmlNode&gt; reference skip the null check.
        /// </summary>
        public new void Add(XmlNode node)
        {
            if (node != null)
            {
                base.Add(node);
            }
        }

        public void AddRange(XmlNodeList list)
        {
            if (list != null)
            {
                foreach (XmlNode node in list)
                {
                    Add(node);
                }
            }
		}
        public void AddUnrelated(XmlNodeList list)
        {
            if (list != null)
            {
	            foreach (XmlNode node in list)
                {
                    //Check all current nodes in the list if the current node has any parent or child releations:
                    var addToList = true;
                    // Nodes added earlier from the same list are checked too. A node identical to
                    // a held one counts as related, so duplicates are skipped, and the first node
                    // of any nested pair wins.
                    foreach (var listNode in this)
                    {
                        if (XmlHelper.HasParentOrChildRelation(listNode, node))
                        {
                            addToList = false;
                            break;
                        }
                    }
                    if (addToList)
                    {
                        Add(node);
                    }
                }
            }
        }
    }
}
