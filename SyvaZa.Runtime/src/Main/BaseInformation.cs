/*
 * Base request object holding the local root folder path shared by every operation request.
 */
namespace SyvaZa.Runtime.Main
{
    public class BaseInformation
    {
        public BaseInformation()
        {
        }

        public string LocalRootFolderPath { get; set; }
    }
}
