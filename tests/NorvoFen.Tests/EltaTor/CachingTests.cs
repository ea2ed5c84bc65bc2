/*
 * Tests the in-memory cache and the SQL result cache. It covers expiry after the configured
 * lifetime, invalidation by predicate or entirely, and query results handed out as copies until a
 * write tagged with their table. It also covers reads that bypass the cache, statements with equal
 * hash codes, and background scavenging with notifications. Each SQL test uses a new SQLite file
 * in the temp folder and deletes it in finally.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Threading;
using EltaTor.Common.InMemoryCaching;
using EltaTor.Data.Base;
using EltaTor.Data.Caching;
using Xunit;

namespace NorvoFen.Tests.EltaTor
{
    public class CachingTests
    {
        [Fact]
        public void MemCache_HandsOutUntilOutdatedOrInvalidated()
        {
            // Entries expire one second after being set.
            var cache = new MemCacheManager();
            cache.Initialize(new MemCacheManagerConfiguration { ObjectInCacheMaxLiveTimeSeconds = 1 });

            // MakeKey joins the parts into one key, so the same parts give the same key on read.
            cache.SetData(MemCacheHelper.MakeKey("handleCanUI", "edit", 12), true);
            cache.SetData("12-TemplatePageID", 7);
            cache.SetData("widget-3", "keep");

            Assert.Equal(true, cache.GetData(MemCacheHelper.MakeKey("handleCanUI", "edit", 12), null));
            // A missing key returns the default the caller passes.
            Assert.Equal(-3, cache.GetData("unknown", -3));

            // Only the keys the predicate picks are removed.
            cache.InvalidateData(key => !key.StartsWith("widget-"));
            // This key does not start with "widget-", so the predicate removed it and the default
            // null comes back.
            Assert.Null(cache.GetData(MemCacheHelper.MakeKey("handleCanUI", "edit", 12), null));
            Assert.Equal(-3, cache.GetData("12-TemplatePageID", -3));
            Assert.Equal("keep", cache.GetData("widget-3", null));

            // 1.2 seconds exceeds the one second lifetime, so the entry that survived invalidation
            // is now outdated.
            Thread.Sleep(1200);
            Assert.Null(cache.GetData("widget-3", null));

            cache.SetData("a", 1);
            // Without a predicate every entry is dropped.
            cache.InvalidateData();
            Assert.Null(cache.GetData("a", null));
        }

        [Fact]
        public void SqlResults_ComeFromCacheUntilAWriteOfTheirTable()
        {
            var dbPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sqlite");
            // GetFactory looks up the ADO.NET provider by its invariant name and throws if it is
            // not registered.
            var factory = DbProviderFactories.GetFactory("Mono.Data.Sqlite");
            var connectionString = "Data Source=" + dbPath;

            using (var cacheManager = new DataCacheManager())
            {
                cacheManager.Initialize(new DataCacheManagerConfiguration());
                // The querier routes reads through the cache manager, keyed by statement and
                // tagged with the given table names.
                var querier = new AdoNetQuerier(factory, connectionString, cacheManager);
                var notified = new Notification();
                // The notification records the names sent with each invalidation.
                cacheManager.RegisterNotification(notified);
                try
                {
                    querier.ExecuteNonQuery("CREATE TABLE [Page] ([ID] INTEGER, [Name] TEXT)");
                    querier.ExecuteNonQuery("CREATE TABLE [PageItem] ([ID] INTEGER)");
                    querier.ExecuteNonQuery("INSERT INTO [Page] ([ID], [Name]) VALUES (1, 'Home')", new DataCacheInformation("Page"));

                    const string sql = "SELECT [ID], [Name] FROM [Page]";
                    // This first read is a miss and fills the cache.
                    Assert.Equal(1, querier.ExecuteTable(sql, new DataCacheInformation("Page")).Rows.Count);

                    // A row written past the querier: the cached result is still handed out ...
                    insertDirectly(factory, connectionString, "INSERT INTO [Page] ([ID], [Name]) VALUES (2, 'News')");
                    var cached = querier.ExecuteTable(sql, new DataCacheInformation("Page"));
                    Assert.Equal(1, cached.Rows.Count);
                    cached.Rows.Clear(); // ... as a copy that the caller may change.
                    Assert.Equal(1, querier.ExecuteTable(sql, new DataCacheInformation("Page")).Rows.Count);
                    // The reads on the two lines above were both served from the cache, making 2
                    // hits; the first read was a miss.
                    Assert.Equal(2, cacheManager.StatusInformation.HitCount);

                    // ... unless the read bypasses the cache.
                    Assert.Equal(2, querier.ExecuteTable(sql, new DataCacheInformation(DataCacheUsage.BypassCache)).Rows.Count);

                    // A write of another table keeps it, a write of its table drops it.
                    insertDirectly(factory, connectionString, "INSERT INTO [Page] ([ID], [Name]) VALUES (3, 'Shop')");
                    // This write is tagged PageItem, so the Page entry stays, and the read still
                    // returns 1 row though the table now holds 3.
                    querier.ExecuteNonQuery("INSERT INTO [PageItem] ([ID]) VALUES (1)", new DataCacheInformation("PageItem"));
                    Assert.Equal(1, querier.ExecuteTable(sql, new DataCacheInformation("Page")).Rows.Count);

                    // A write tagged Page drops the entry, so the next read sees all 3 rows and
                    // the new name, and "Page" reaches the notification.
                    querier.ExecuteNonQuery("UPDATE [Page] SET [Name] = 'Start' WHERE [ID] = 1", new DataCacheInformation("Page"));
                    var fresh = querier.ExecuteTable(sql, new DataCacheInformation("Page"));
                    Assert.Equal(3, fresh.Rows.Count);
                    Assert.Equal("Start", fresh.Rows[0]["Name"]);
                    Assert.Contains("Page", notified.InvalidatedNames);
                }
                finally
                {
                    File.Delete(dbPath);
                }
            }
        }

        [Fact]
        public void TwoSqlStatementsWithTheSameHashCodeKeepTheirOwnResults()
        {
            // Two statements that differ but whose string hash codes are the same.
            Func<int, string> sql = n => "SELECT " + n + " AS [N]";
            var seen = new System.Collections.Generic.Dictionary<int, int>();
            int first, second = 0;
            while (!seen.TryGetValue(sql(second).GetHashCode(), out first))
            {
                seen[sql(second).GetHashCode()] = second++;
            }

            var dbPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sqlite");
            using (var cacheManager = new DataCacheManager())
            {
                cacheManager.Initialize(new DataCacheManagerConfiguration());
                var querier = new AdoNetQuerier(DbProviderFactories.GetFactory("Mono.Data.Sqlite"), "Data Source=" + dbPath, cacheManager);
                try
                {
                    // Caches the first statement's result. The second read must return its own
                    // number, not the entry with the same hash code.
                    querier.ExecuteTable(sql(first));
                    Assert.Equal(second.ToString(), querier.ExecuteTable(sql(second)).Rows[0][0].ToString());
                }
                finally
                {
                    File.Delete(dbPath);
                }
            }
        }

        [Fact]
        public void SqlResults_AreScavengedWhenOutdated()
        {
            var dbPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sqlite");
            using (var cacheManager = new DataCacheManager())
            {
                // Entries live one second and the scavenger runs every second.
                cacheManager.Initialize(new DataCacheManagerConfiguration { ObjectInCacheMaxLiveTimeSeconds = 1, BackgroundScavengerIntervalSeconds = 1 });
                var notified = new Notification();
                cacheManager.RegisterNotification(notified);
                var querier = new AdoNetQuerier(DbProviderFactories.GetFactory("Mono.Data.Sqlite"), "Data Source=" + dbPath, cacheManager);
                try
                {
                    querier.ExecuteNonQuery("CREATE TABLE [Page] ([ID] INTEGER)");
                    // A read without cache information is still cached, as the count of 1 shows.
                    querier.ExecuteTable("SELECT * FROM [Page]");
                    Assert.Equal(1, cacheManager.StatusInformation.ItemsInCacheCount);

                    cacheManager.StartScavenge();
                    // Polls for up to 10 seconds until the cache is empty and at least one
                    // scavenge was reported, so a slow scavenger thread does not fail the test
                    // early.
                    var until = DateTime.Now.AddSeconds(10);
                    while ((cacheManager.StatusInformation.ItemsInCacheCount > 0 || notified.ScavengedCount == 0) && DateTime.Now < until)
                    {
                        Thread.Sleep(100);
                    }

                    Assert.Equal(0, cacheManager.StatusInformation.ItemsInCacheCount);
                    cacheManager.StopScavenge();
                    Assert.True(notified.ScavengedCount > 0);
                }
                finally
                {
                    File.Delete(dbPath);
                }
            }
        }

        /// <summary>
        /// Executes over its own connection, so the write bypasses the querier and its cache.
        /// </summary>
        private static void insertDirectly(DbProviderFactory factory, string connectionString, string sql)
        {
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Records the cache manager's callbacks for the assertions.
        /// </summary>
        private sealed class Notification : IDataCacheManagerNotification
        {
            public readonly System.Collections.Generic.List<string> InvalidatedNames = new System.Collections.Generic.List<string>();

            public int ScavengedCount;

            public void OnScavenged(object sender, EventArgs e)
            {
                // The scavenger may report while the test thread reads the count, so the increment
                // is atomic.
                Interlocked.Increment(ref ScavengedCount);
            }

            public void OnInvalidatedData(object sender, InvalidatedDataEventArgs e)
            {
                // RelatedObjectNames can be null, which is skipped.
                if (e.RelatedObjectNames != null) InvalidatedNames.AddRange(e.RelatedObjectNames);
            }
        }
    }
}
