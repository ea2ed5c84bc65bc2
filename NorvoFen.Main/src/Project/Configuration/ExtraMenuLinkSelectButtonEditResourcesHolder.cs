/*
 * Supplies the link image from ExtraMenuLinkSelectButtonEditResources, reading it once and then
 * returning the cached copy.
 */
using System.Drawing;
using NorvoFen.Main.Project.Configuration;

namespace NorvoFen.Main.Project.Configuration
{
    internal static class ExtraMenuLinkSelectButtonEditResourcesHolder
    {
        private static Image _i1;

        public static Image Link
        {
            get { return _i1 ?? (_i1 = ExtraMenuLinkSelectButtonEditResources.link); }
        }
    }
}
