/*
 * Form-element editor contract: Initialize binds a WebFormAssetElement, IsValidToStore checks the
 * input, FillControlsToItem writes values back, and NeedUpdatUI asks for a refresh.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;

namespace NorvoFen.Main.UI.Assets.FormsNew.Elements
{
    public interface IFormElementControl
    {
        void Initialize(WebFormAssetElement element);

		void FillControlsToItem();

		bool IsValidToStore();

		WebFormAssetElement Element { get; }

		event EventHandler NeedUpdatUI;
    }
}
