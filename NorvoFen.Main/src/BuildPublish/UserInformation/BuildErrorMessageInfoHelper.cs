using System;

namespace NorvoFen.Main.BuildPublish.UserInformation
{
    /// <summary>Prepares a build or publish error for <see cref="BuildErrorForm"/>.</summary>
    internal static class BuildErrorMessageInfoHelper
    {
        /// <summary>The hosting server refused the upload because the hosting quota is used up.</summary>
        public static bool IsQuotaException(Exception error)
        {
            var errorType = error?.Data["exception-type"] as string;
            return errorType == "quota-exceeded" || (error?.Message?.Contains("E574812788") ?? false);
        }

        public static BuildErrorForm.ErrorMessageInfo MakeErrorMessageInfo(Exception error)
        {
            return new BuildErrorForm.ErrorMessageInfo
            {
                Exception = error,
                PrintableMessage = error?.Message,
            };
        }
    }
}
