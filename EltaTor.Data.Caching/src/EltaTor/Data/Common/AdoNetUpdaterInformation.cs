namespace EltaTor.Data.Common
{
	using System;
	using System.Data;

	public class UpdateErrorEventArgs : EventArgs
	{
		public UpdateErrorEventArgs(string[] errors)
		{
			Errors = errors;
		}

		public string[] Errors { get; private set; }
	}

	public class RowUpdateErrorEventArgs : EventArgs
	{
		public RowUpdateErrorEventArgs(UpdateStatus updateStatus)
		{
			UpdateStatus = updateStatus;
		}

		/// <summary>
		/// How the data adapter goes on with the row; a handler may change it.
		/// </summary>
		public UpdateStatus UpdateStatus { get; set; }
	}

	/// <summary>
	/// The error events of writing changed rows back through a data adapter.
	/// </summary>
	public class AdoNetUpdaterInformation
	{
		public event EventHandler<UpdateErrorEventArgs> UpdateErrorOccurred;

		/// <summary>
		/// A row could not be prepared for its update.
		/// </summary>
		public event EventHandler<RowUpdateErrorEventArgs> RowUpdatingErrorOccurs;

		/// <summary>
		/// A row's update failed or touched no record.
		/// </summary>
		public event EventHandler<RowUpdateErrorEventArgs> RowUpdatedErrorOccurred;
	}
}
