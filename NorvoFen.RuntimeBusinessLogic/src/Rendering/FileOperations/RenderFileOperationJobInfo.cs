namespace NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using EltaTor.Data.Caching;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;

	/// <summary>
	/// A file the build copies (or writes) into the output folder: <see cref="RelativePath1"/> is
	/// the source file, <see cref="RelativePath2"/> the file below the output folder. The queued
	/// jobs are kept in the project's database (table [RenderFileOperationJob]).
	/// </summary>
	public class RenderFileOperationJobInfo : WebFileOperationJobInfo
	{
		public RenderFileOperationJobInfo(WebProject webProject)
			: base(webProject)
		{
		}

		/// <summary>The source file (full path).</summary>
		public string RelativePath1 { get; set; }

		/// <summary>The destination below the output folder, '/' between folders.</summary>
		public string RelativePath2 { get; set; }

		public bool IsEmpty => string.IsNullOrEmpty(RelativePath1) && string.IsNullOrEmpty(RelativePath2);

		internal static RenderFileOperationJobInfo Read(WebProject webProject, DataRow row)
		{
			var job = new RenderFileOperationJobInfo(webProject)
			{
				OperationType = (FileOperationType) DBHelper.ReadFieldInteger(row[@"Type"]),
				OriginalType = (FileOperationOriginalType) DBHelper.ReadFieldInteger(row[@"OriginalType"]),
				OriginalID = DBHelper.ReadFieldInteger(row[@"OriginalID"]),
				RelativePath1 = DBHelper.ReadFieldString(row[@"SourcePath"]),
				RelativePath2 = DBHelper.ReadFieldString(row[@"DestinationPath"]),
				UserReadableName = DBHelper.ReadFieldString(row[@"UserReadableName"])
			};
			job.ID = DBHelper.ReadFieldInteger(row[@"ID"]);
			var date = DBHelper.ReadFieldString(row[@"Date"]);
			if (!string.IsNullOrEmpty(date))
			{
				job.Date = DateTime.Parse(date, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			}
			return job;
		}

		/// <summary>Queues the job in the project's database (a new job gets its ID there).</summary>
		public override void Store()
		{
			var parameters = new Dictionary<string, object>
			{
				{ @"@Type", (int) OperationType },
				{ @"@OriginalType", (int) OriginalType },
				{ @"@OriginalID", OriginalID },
				{ @"@SourcePath", RelativePath1 },
				{ @"@DestinationPath", RelativePath2 },
				{ @"@UserReadableName", UserReadableName },
				{ @"@Date", Date.ToString(@"o", CultureInfo.InvariantCulture) }
			};

			if (ID > 0)
			{
				parameters[@"@ID"] = ID;
				WebProject.Querier.ExecuteNonQuery(
					@"UPDATE [RenderFileOperationJob] SET [Type]=@Type, [OriginalType]=@OriginalType, [OriginalID]=@OriginalID,
						[SourcePath]=@SourcePath, [DestinationPath]=@DestinationPath, [UserReadableName]=@UserReadableName, [Date]=@Date
					WHERE [ID]=@ID",
					new DataCacheInformation(@"RenderFileOperationJob"),
					parameters);
			}
			else
			{
				ID = WebProject.Querier.ExecuteInsert(
					@"INSERT INTO [RenderFileOperationJob] ([Type], [OriginalType], [OriginalID], [SourcePath], [DestinationPath], [UserReadableName], [Date])
					VALUES (@Type, @OriginalType, @OriginalID, @SourcePath, @DestinationPath, @UserReadableName, @Date)",
					new DataCacheInformation(@"RenderFileOperationJob"),
					parameters);
			}
		}

		/// <summary>Takes the job off the queue.</summary>
		public override void Delete()
		{
			if (ID > 0)
			{
				WebProject.Querier.ExecuteNonQuery(
					@"DELETE FROM [RenderFileOperationJob] WHERE [ID]=@ID",
					new DataCacheInformation(@"RenderFileOperationJob"),
					new Dictionary<string, object> { { @"@ID", ID } });
			}
		}
	}
}
