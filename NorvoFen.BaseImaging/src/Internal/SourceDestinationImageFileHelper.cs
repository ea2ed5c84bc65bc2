/*
 * Gives each instance its own GUID-named temp folder. The source image is saved there as a
 * GUID-named PNG, and a second PNG path is reserved for the external app's output.
 * GetDestinationImage loads that output if it exists. Dispose deletes the whole folder.
 */
using System;
using System.Drawing;
using ZetaLongPaths;

namespace NorvoFen.BaseImaging.Internal
{
    internal sealed class SourceDestinationImageFileHelper : IDisposable
    {
        private bool _disposedValue = false;

        /// <summary>
        /// Field initializers run before the constructor body, so the folder already exists when
        /// SaveImage writes into it.
        /// </summary>
        private readonly ZlpDirectoryInfo _tempFolderPath = ZlpDirectoryInfo.GetTemp()
            .CombineDirectory(string.Format("zp-temp-{0:N}", Guid.NewGuid()))
            .CheckCreate();

        public SourceDestinationImageFileHelper(Image sourceImage)
        {
            SourceFilePath = _tempFolderPath.CombineFile(string.Format("{0:N}.png", Guid.NewGuid()));
            DestinationFilePath = _tempFolderPath.CombineFile(string.Format("{0:N}.png", Guid.NewGuid()));

           ZetaImagingLoaderSaver loaderSaver = new ZetaImagingLoaderSaver();

            loaderSaver.SaveImage(SourceFilePath, sourceImage);   
        }

        public ZlpFileInfo SourceFilePath { get; }

        public ZlpFileInfo DestinationFilePath { get; }

        public Image GetDestinationImage(bool useEmbeddedColorManagement)
        {
            // A null result means the external app wrote no output file.
            if (!DestinationFilePath.Exists)
            {
                return null;
            }

            ZetaImagingLoaderSaver loaderSaver = new ZetaImagingLoaderSaver();

            return loaderSaver.LoadImage(DestinationFilePath, useEmbeddedColorManagement);
        }

        private void dispose()
        {
            // A second Dispose does nothing.
            if (!_disposedValue)
            {
                removeFolder();

                _disposedValue = true;
            }
        }

        private void removeFolder()
        {
            if (_tempFolderPath.SafeExists())
            {
                _tempFolderPath.SafeDelete();
            }
        }

        #region IDisposable Support

        /// <summary>
        /// Because the interface is implemented explicitly, this is reachable only through
        /// IDisposable, for example in a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
            dispose();
        }

        #endregion
    }
}
