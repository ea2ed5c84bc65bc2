namespace EltaTor.Data.Caching
{
	using System;

	/// <summary>
	/// Registered with <see cref="DataCacheManager.RegisterNotification"/> to hear of scavenging and invalidation.
	/// </summary>
	public interface IDataCacheManagerNotification
	{
		void OnScavenged(object sender, EventArgs e);
		void OnInvalidatedData(object sender, InvalidatedDataEventArgs e);
	}
}
