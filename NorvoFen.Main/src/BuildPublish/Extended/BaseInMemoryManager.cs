using System.Collections.Generic;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;

namespace NorvoFen.Main.BuildPublish.Extended
{
    /// <summary>
    /// What the in-memory lists of build and publish jobs share: finding a job by its ID and telling
    /// whether two jobs stem from the same origin (same original type and ID).
    /// </summary>
    public abstract class BaseInMemoryManager<TJob> where TJob : WebFileOperationJobInfo
    {
        public abstract TJob GetJobByID(long jobID);

        protected bool ContainsListRelatedJob(ICollection<long> jobIDs, long jobID)
        {
            if (jobIDs != null && jobIDs.Count > 0)
            {
                foreach (var otherJobID in jobIDs)
                {
                    if (AreJobIDsRelated(otherJobID, jobID))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        protected bool AreJobIDsRelated(long jobID1, long jobID2)
        {
            if (jobID1 == jobID2)
                return true;

            var job1 = GetJobByID(jobID1);
            var job2 = GetJobByID(jobID2);

            return AreJobsRelated(job1, job2);
        }

        protected static bool AreJobsRelated(TJob job1, TJob job2)
        {
            if (job1.OriginalType == job2.OriginalType)
            {
                if (job1.OriginalID == job2.OriginalID)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
