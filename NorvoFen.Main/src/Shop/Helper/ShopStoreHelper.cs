/*
 * Runs a given store action directly; a null action is ignored without error.
 */
using System;

namespace NorvoFen.Main.Shop.Helper
{
    internal static class ShopStoreHelper
    {
        public static void ProtectStore(Action storeAction)
        {
            if (storeAction == null)
                return;

            storeAction();
        }
    }
}
