/*
 * Event data holding an image asset ID that is fixed once the object is constructed.
 */
using System;

namespace NorvoFen.Main.Assets.Images.Main
{
    public sealed class NeedSelectImageInListEventArgs : EventArgs
    {
        public NeedSelectImageInListEventArgs(int imageAssetID)
        {
            this.ImageAssetID = imageAssetID;
        }

        public int ImageAssetID { private set; get; }
    }
}
