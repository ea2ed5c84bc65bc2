/*
 * Supplies the checkerboard image from LogoImageDrawingResources, loading it on first access and
 * reusing it afterwards.
 */
using System.Drawing;
using NorvoFen.Main.Project.Configuration;

namespace NorvoFen.Main.Project.Configuration
{
    internal static class LogoImageDrawingResourcesHolder
    {
        private static Image _i1;

        public static Image Checkerboard
        {
            get { return _i1 ?? (_i1 = LogoImageDrawingResources.checkerboard); }
        }
    }
}
