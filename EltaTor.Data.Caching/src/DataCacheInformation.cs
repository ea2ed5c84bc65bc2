namespace EltaTor.Data.Caching
{
	using System.Collections.Generic;

	/// <summary>
	/// Holds information/override on how dataset read(s) should be cached.
	/// </summary>
	public sealed class DataCacheInformation
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheInformation"/> class.
		/// </summary>
		public DataCacheInformation() : this(DataCacheUsage.Default, default(string[]))
		{
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheInformation"/> class.
		/// </summary>
		/// <param name="usage">The usage.</param>
		public DataCacheInformation(DataCacheUsage usage) : this(usage, default(string[]))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheInformation"/> class.
		/// </summary>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		public DataCacheInformation(params string[] relatedObjectNames) : this(DataCacheUsage.Default, relatedObjectNames)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheInformation"/> class.
		/// </summary>
		/// <param name="tag">The user defined tag.</param>
		/// <remarks>This tag is never used by this class. It simply provides a place to hang user defined information.</remarks>
		public DataCacheInformation(object tag) : this(DataCacheUsage.Default, tag, default(string[]))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheInformation"/> class.
		/// </summary>
		/// <param name="usage">The usage.</param>
		/// <param name="tag">The user defined tag.</param>
		/// <remarks>This tag is never used by this class. It simply provides a place to hang user defined information.</remarks>
		public DataCacheInformation(DataCacheUsage usage, object tag) : this(usage, tag, default(string[]))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheInformation"/> class.
		/// </summary>
		/// <param name="tag">The user defined tag.</param>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		/// <remarks>This tag is never used by this class. It simply provides a place to hang user defined information.</remarks>
		public DataCacheInformation(object tag, params string[] relatedObjectNames) : this(DataCacheUsage.Default, tag, relatedObjectNames)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheInformation"/> class.
		/// </summary>
		/// <param name="usage">The usage.</param>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		public DataCacheInformation(DataCacheUsage usage, params string[] relatedObjectNames) : this(usage, null, relatedObjectNames)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheInformation"/> class.
		/// </summary>
		/// <param name="usage">The usage.</param>
		/// <param name="tag">The user defined tag.</param>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		/// <remarks>This tag is never used by this class. It simply provides a place to hang user defined information.</remarks>
		public DataCacheInformation(DataCacheUsage usage, object tag, params string[] relatedObjectNames)
		{
			Usage = usage;
			Tag = tag;

			if (relatedObjectNames == null || relatedObjectNames.Length == 0)
			{
				RelatedObjectNames = new List<string>();
			}
			else
			{
				RelatedObjectNames = new List<string>(relatedObjectNames);
			}
		}

		/// <summary>
		/// Gets the usage.
		/// </summary>
		/// <value>The usage.</value>
		public DataCacheUsage Usage { get; }

		/// <summary>
		/// Gets the name of the related object.
		/// </summary>
		/// <value>The name of the related object.</value>
		public List<string> RelatedObjectNames { get; }

		/// <summary>
		/// Gets the tag.
		/// </summary>
		/// <value>The tag.</value>
		public object Tag { get; private set; }
	}
}
