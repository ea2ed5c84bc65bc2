namespace EltaTor.Common.Collections
{
   using System;
   using System.Collections.Generic;

   /// <summary>
   /// A pair of values, mostly used as a list or combo box item: the first value is what
   /// the item shows (ToString), the second what it stands for.
   /// </summary>
   public class MyTuple<T1, T2>
   {
      public MyTuple()
      {
      }

      public MyTuple(T1 item1, T2 item2)
      {
         Item1 = item1;
         Item2 = item2;
      }

      public T1 Item1 { get; set; }
      public T2 Item2 { get; set; }

      public void Deconstruct(out T1 item1, out T2 item2)
      {
         item1 = Item1;
         item2 = Item2;
      }

      public override string ToString()
      {
         return Item1 == null ? string.Empty : Item1.ToString();
      }

      public override bool Equals(object obj)
      {
         return obj is MyTuple<T1, T2> other &&
               EqualityComparer<T1>.Default.Equals(Item1, other.Item1) &&
               EqualityComparer<T2>.Default.Equals(Item2, other.Item2);
      }

      public override int GetHashCode()
      {
         unchecked
         {
            return (EqualityComparer<T1>.Default.GetHashCode(Item1) * 397) ^ EqualityComparer<T2>.Default.GetHashCode(Item2);
         }
      }
   }
}
