/*
 * Runs a caller-supplied FTP operation and, when the holder's original passive mode is NoChange,
 * retries it after an FtpException with the connection toggled between active and passive. The
 * first attempt applies the holder's remembered current mode. A success writes the mode that
 * worked back into the holder, so the next guarded operation starts with it. All of the work
 * happens inside the constructor, and Dispose does nothing.
 */
using System;
using Rebex.Net;
using SyvaZa.Runtime.Main;
using LoggingEventArgs = SyvaZa.Runtime.Main.LoggingEventArgs;
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.FtpProtocol
{
	class ActivePassiveDetectorGuard : IDisposable
	{
		/// <summary>
		/// The counter is checked before it is incremented, so the operation runs at most three
		/// times (counts 0, 1 and 2), and the third FtpException is rethrown.
		/// </summary>
		private const int MaxActivePassiveRetries = 2;

		private readonly ActivePassiveGuardDelegate _guardDelegate;

		private readonly IActivePassiveDetectorHolder _holder;

		public ActivePassiveDetectorGuard(IActivePassiveDetectorHolder holder, ActivePassiveGuardDelegate guardDelegate)
		{
			this._holder = holder ?? throw new ArgumentNullException("holder");
            this._guardDelegate = guardDelegate ?? throw new ArgumentNullException("guardDelegate");

			// A configured mode other than NoChange skips guarding: the delegate runs once, and
			// any exception reaches the caller.
			if (this._holder.OriginalPassiveMode == PassiveMode.NoChange)
			{
				this.doGuard();
			}
			else
			{
				this._guardDelegate.Invoke();
			}
		}

		protected PassiveMode SucceededActivePassive { get; private set; }

		void IDisposable.Dispose()
		{
		}

		private void doGuard()
		{
			var tryActivePassiveCount = 0;
			while (true)
			{
				this._holder.LogToSink("[Active/Passive guarding] Currently is '" + (this._holder.Ftp.Passive ? "PASSIVE" : "ACTIVE") + "'.", "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.Other);
				try
				{
					// The remembered mode is applied only on the first pass; later passes keep the
					// toggled value.
					if (tryActivePassiveCount == 0 && this._holder.CurrentPassiveMode != PassiveMode.NoChange)
					{
						var expectPassive = this._holder.CurrentPassiveMode == PassiveMode.Passive;
						if (this._holder.Ftp.Passive != expectPassive)
							this._holder.Ftp.Passive = expectPassive;
					}

					this._guardDelegate.Invoke();
					// The mode is read back from the connection, so after one toggle the opposite
					// of the starting mode is recorded.
					this.SucceededActivePassive = this._holder.Ftp.Passive ? PassiveMode.Passive : PassiveMode.Active;
					this._holder.CurrentPassiveMode = this.SucceededActivePassive;
					break;
				}
				catch (FtpException exc)
				{
					this._holder.LogToSink("Caught exception during Active/Passive guarding: " + exc.Message + ".", "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.Other);
					if (tryActivePassiveCount >= MaxActivePassiveRetries)
					{
						this._holder.LogToSink(string.Format("Exceeded maximum retry count of {0}. Throwing.", MaxActivePassiveRetries), "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.Other);
						throw;
					}

					this._holder.LogToSink(string.Format("Retry count {0} of {1}. Toggling Active/Passive.", tryActivePassiveCount, MaxActivePassiveRetries), "Data transfer", LoggingLevel.Info, LoggingEventArgs.DirectionType.Other);
					this._holder.Ftp.Passive = !this._holder.Ftp.Passive;
					tryActivePassiveCount++;
				}
			}
		}
	}
}
