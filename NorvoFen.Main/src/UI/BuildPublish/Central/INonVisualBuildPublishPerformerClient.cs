/*
 * Work item for a build/publish performer: Initialize supplies the host before Run, and
 * GetUniqueContentID with AllowDuplicatesInQueue concerns queueing.
 */
using System;

namespace NorvoFen.Main.BuildPublish.Central
{
    public interface INonVisualBuildPublishPerformerClient
    {
		void Initialize(INonVisualBuildPublishPerformerHost performerHost);

		void Run();

		void CancelProcessing(TimeSpan waitTime, string reason);

		string GetUniqueContentID();

		bool AllowDuplicatesInQueue { get; }
    }
}
