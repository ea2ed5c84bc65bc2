/*
 * Defines a serializable exception type for scheduler errors, with the usual constructors,
 * including one that rebuilds an instance from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace NorvoFen.Scheduler.App
{
	[Serializable]
	public class ZpSchedulerException : Exception
	{
		public ZpSchedulerException()
		{
		}

		public ZpSchedulerException(string message)
			: base(message)
		{
		}

		public ZpSchedulerException(string message, Exception inner)
			: base(message, inner)
		{
		}

        protected ZpSchedulerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
