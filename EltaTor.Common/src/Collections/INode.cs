namespace EltaTor.Common.Collections
{
   using System.Collections.Generic;

   /// <summary>
   /// A node of a <see cref="NodeTree{T}"/> holding one value.
   /// </summary>
   public interface INode<T>
   {
      T Data { get; }

      /// <summary>
      /// The node above; for the top-level nodes the (data-less) root of the tree, for the root null.
      /// </summary>
      INode<T> Parent { get; }

      /// <summary>
      /// The direct children, in the order they were added.
      /// </summary>
      IEnumerable<INode<T>> Nodes { get; }

      int DirectChildCount { get; }
      INodeCollection<T> DirectChildren { get; }

      /// <summary>
      /// Every node below this one, depth first.
      /// </summary>
      INodeCollection<T> AllChildren { get; }

      INode<T> AddChild(T data);
   }

   public interface INodeCollection<T>
   {
      IEnumerable<INode<T>> Nodes { get; }
   }

   /// <summary>
   /// The root of a tree: holds no data itself.
   /// </summary>
   public interface ITree<T> : INode<T>
   {
      void Clear();

      /// <summary>
      /// The first node below the root (depth first) whose data matches, else null.
      /// </summary>
      INode<T> Find(System.Func<T, bool> match);
   }
}
