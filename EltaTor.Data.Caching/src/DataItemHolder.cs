namespace EltaTor.Data.Caching
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Holds the item being cached.
	/// </summary>
	/// <typeparam name="T">Type of the item being stored.</typeparam>
	public class DataItemHolder<T>
	{
		private readonly DateTime _dateCreated;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataItemHolder{T}"/> class.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		public DataItemHolder(T item, IList<string> relatedObjectNames)
		{
			Item = item;
			_dateCreated = DateTime.Now;
			RelatedObjectNames = relatedObjectNames;
		}

		/// <summary>
		/// Gets the item.
		/// </summary>
		/// <value>
		/// The item.
		/// </value>
		public T Item { get; }

		/// <summary>
		/// Gets the name of the related object.
		/// </summary>
		/// <value>
		/// The name of the related object.
		/// </value>
		public IList<string> RelatedObjectNames { get; }

		/// <summary>
		/// Determines whether the specified <see cref="DataItemHolder{T}"/> has a match.
		/// </summary>
		/// <param name="a">The a.</param>
		/// <param name="b">The b.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="DataItemHolder{T}"/> is match; otherwise, <c>false</c>.
		/// </returns>
		public static bool HasMatch(IList<string> a, IList<string> b)
		{
			if (a == null || a.Count <= 0 || b == null || b.Count <= 0)
			{
				return false;
			}

			return a.Any(b.Contains);
		}

		/// <summary>
		/// Determines whether [has related object names match] [the specified related object names].
		/// </summary>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		/// <returns></returns>
		public bool HasRelatedObjectNamesMatch(IList<string> relatedObjectNames)
		{
			return HasMatch(relatedObjectNames, RelatedObjectNames);
		}

		internal bool CheckIfRemove(DataCacheManager dataCacheManager)
		{
			var d = _dateCreated;
			return d.AddSeconds(dataCacheManager.ObjectInCacheMaxLiveTimeSeconds) < DateTime.Now;
		}
	}
}
