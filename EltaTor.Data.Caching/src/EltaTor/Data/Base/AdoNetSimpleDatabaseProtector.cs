/*
 * Runs a delegate inside a retry loop set up by a settings object. Each failure is traced, and
 * between attempts it can force a garbage collection before sleeping. Once attempts run out, the
 * last error is wrapped in a new exception. With Use off, the delegate runs once and its
 * exceptions pass through unchanged.
 */
namespace EltaTor.Data.Base
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using EltaTor.Data.Caching;
    using EltaTor.Data.Properties;

    public static class AdoNetSimpleDatabaseProtector
    {
		public static void Protect(Action action,AdoNetSimpleDatabaseProtectorInformation info=null)
		{
			// A null settings argument gets the defaults: three attempts, two-second sleeps and
			// garbage collection on.
			info=info??new AdoNetSimpleDatabaseProtectorInformation();

			if(info.Use)
			{
				int tryCount=0;

				while(true)
				{
					try
					{
						if(action!=null)
						{
							action();
						}

						break;
					}
					catch(Exception ex)
					{
						Trace.TraceWarning(string.Format("Error during database operation. ('{0}').",info.Info),ex);

						// RetryCount counts total attempts, not retries: with 3, the first two
						// failures sleep and retry and the third throws; a value of 0 or less
						// still allows one attempt.
						if(++tryCount>=info.RetryCount)
						{
							throw new Exception(string.Format(Resources.TriedTooOften,info.RetryCount),ex);
						}

						if(info.DoGarbageCollectBeforeSleep)
						{
							Trace.TraceInformation(string.Format("Error '{0}' during database operation, tried {1} times, doing a garbage collect now.",ex,tryCount));

							GC.Collect();
						}

						Trace.TraceInformation(string.Format("Error '{0}' during database operation, tried {1} times, sleeping for {2} seconds and retry again.",ex,tryCount,info.SleepDelaySeconds));

						Thread.Sleep(TimeSpan.FromSeconds(info.SleepDelaySeconds));

						continue;
					}
				}
			}
			else
			{
				if(action!=null)
				{
					action();
				}
			}
		}
    }

    public class AdoNetSimpleDatabaseProtectorInformation
    {
        public AdoNetSimpleDatabaseProtectorInformation()
        {
            this.RetryCount=DefaultRetryCount;

            this.SleepDelaySeconds=DefaultSleepDelaySeconds;

            this.DoGarbageCollectBeforeSleep=true;

            Use=true;
        }

        public const int DefaultRetryCount=3;
        public const int DefaultSleepDelaySeconds=2;

        public int RetryCount { get; set; }
        public int SleepDelaySeconds { get; set; }

        public DataCacheManager DataCacheManager { get; set; }

        /// <summary>
        /// Info only labels the warning traced for each failure.
        /// </summary>
        public string Info { get; set; }

        public bool Use { get; set; }

        public bool DoGarbageCollectBeforeSleep { get; set; }
    }
}
