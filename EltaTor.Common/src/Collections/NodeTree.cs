/*
 * Builds trees of values under a data-less root that NewTree creates; every other node comes from
 * AddChild on its parent, which sets the parent link and appends to the ordered child list. Child
 * lists are copied to arrays before they are handed out or walked, so adding nodes while
 * enumerating does not throw.
 */
namespace EltaTor.Common.Collections
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   public class NodeTree<T> : ITree<T>, INodeCollection<T>
   {
      private readonly List<NodeTree<T>> _children = new List<NodeTree<T>>();
      private readonly NodeTree<T> _parent;

      /// <summary>
      /// Private, so nodes come only from NewTree and AddChild.
      /// </summary>
      private NodeTree(NodeTree<T> parent, T data)
      {
         _parent = parent;
         Data = data;
      }

      public static ITree<T> NewTree()
      {
         return new NodeTree<T>(null, default(T));
      }

      public T Data { get; private set; }

      public INode<T> Parent
      {
         get { return _parent; }
      }

      public IEnumerable<INode<T>> Nodes
      {
         get { return _children.ToArray(); }
      }

      public int DirectChildCount
      {
         get { return _children.Count; }
      }

      public INodeCollection<T> DirectChildren
      {
         // The node itself serves as the collection; its Nodes are the direct children.
         get { return this; }
      }

      public INodeCollection<T> AllChildren
      {
         get { return new NodeList(allBelow().ToArray()); }
      }

      public INode<T> AddChild(T data)
      {
         var node = new NodeTree<T>(this, data);
         _children.Add(node);
         return node;
      }

      public void Clear()
      {
         _children.Clear();
      }

      public INode<T> Find(Func<T, bool> match)
      {
         return allBelow().FirstOrDefault(n => match(n.Data));
      }

      public override string ToString()
      {
         return Data == null ? string.Empty : Data.ToString();
      }

      /// <summary>
      /// Pre-order walk: for root children A (with child A1) and B it yields A, A1, B. Find uses
      /// it, so the root itself is never matched.
      /// </summary>
      private IEnumerable<NodeTree<T>> allBelow()
      {
         foreach (var child in _children.ToArray())
         {
            yield return child;

            foreach (var below in child.allBelow())
            {
               yield return below;
            }
         }
      }

      private sealed class NodeList : INodeCollection<T>
      {
         public NodeList(IEnumerable<INode<T>> nodes)
         {
            Nodes = nodes;
         }

         public IEnumerable<INode<T>> Nodes { get; private set; }
      }
   }
}
