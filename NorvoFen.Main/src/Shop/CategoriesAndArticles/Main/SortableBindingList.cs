/*
 * A BindingList that can sort by a property through a reflection-based comparer. ApplySortCore
 * sorts the underlying list in place, records the direction and property, and raises a Reset so
 * bound views reload. SortSimple instead uses T's default ordering and leaves the sort state
 * alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
  public class SortableBindingList<T> : BindingList<T>
  {
    /// <summary>
    /// A null list becomes an empty List&lt;T&gt;; both sort methods cast Items to List&lt;T&gt;,
    /// so the list passed in must be one.
    /// </summary>
    internal SortableBindingList(IList<T> list) : base(list ?? new List<T>())
    {
    }

    #region Plumbing

    protected override void RemoveSortCore()
    {
      _isSorted = false;
      _sortProperty = null;
    }

    protected override ListSortDirection SortDirectionCore => _sortDirection;
    protected override PropertyDescriptor SortPropertyCore => _sortProperty;
    protected override bool IsSortedCore => _isSorted;
    protected override bool SupportsSortingCore => true;

    #endregion

    public void SortSimple()
    {
      ((List<T>)Items).Sort();

      // Notify the listeners that the list has changed.
      OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }

    private bool _isSorted;
    private ListSortDirection _sortDirection = ListSortDirection.Ascending;
    private PropertyDescriptor _sortProperty;

    /// <summary>
    /// A property whose type is neither IComparable nor Nullable&lt;&gt; is ignored: no sort, no
    /// state change and no Reset event.
    /// </summary>
    protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
    {
      Type interfaceType = prop.PropertyType;

      if (PropertyComparer.IsAllowable(interfaceType) == false)
      {
        return;
      }

      ((List<T>)Items).Sort(new PropertyComparer(prop, direction));

      _sortDirection = direction;
      _sortProperty = prop;

      _isSorted = true;
      OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }


    /// <summary>
    /// Compares items by one property; it throws MissingMemberException when the descriptor belongs
    /// to a type other than T, and uses Comparer.Default for the property type, obtained by
    /// reflection.
    /// </summary>
    internal class PropertyComparer : Comparer<T>
    {
      internal PropertyComparer(PropertyDescriptor prop, ListSortDirection direction)
      {
        if (prop.ComponentType != typeof (T))
        {
          throw new MissingMemberException(typeof (T).Name, prop.Name);
        }
        _prop = prop;
        _direction = direction;

        if (OkWithIComparable(prop.PropertyType))
        {
          Type comparerType = typeof(Comparer<>).MakeGenericType(new[] { prop.PropertyType });
          PropertyInfo defaultProperty = comparerType.GetProperty("Default");
          _comparer = (IComparer)defaultProperty?.GetValue(null, null);  
          useToString = false;
        }
      }

      /// <summary>
      /// Null items sort first whatever the direction, because the direction is applied only to
      /// property values; Descending simply swaps the arguments.
      /// </summary>
      public override int Compare(T x, T y)
      {
        if (x == null && y == null)
          return 0;

        if (x == null)
          return -1;

        if (y == null)
          return 1;

        object valueX = _prop.GetValue(x);
        object valueY = _prop.GetValue(y);

        if (useToString)
        {
          valueX = valueX?.ToString();
          valueY = valueY?.ToString();
        } 

        return _direction == ListSortDirection.Ascending 
                 ? _comparer.Compare(valueX, valueY)
                 : _comparer.Compare(valueY, valueX);
      }

      /// <summary>
      /// Matches IComparable by interface name or any Nullable&lt;&gt;, so int and int? both
      /// qualify.
      /// </summary>
      private static bool OkWithIComparable(Type t)
      {
        return (t.GetInterface("IComparable") != null
                || (t.IsGenericType 
                    && t.GetGenericTypeDefinition() == typeof (Nullable<>)));
      }

      public static bool IsAllowable(Type t)
      {
        return OkWithIComparable(t);
      }


      private readonly PropertyDescriptor _prop;
      private readonly IComparer _comparer;
      private readonly ListSortDirection _direction;

      private readonly bool useToString;
    }
  }
}
