/*
 * Holds the inputs for a shop fill (shop context, cancelable, e-mail address) and, in
 * ShopFillingResult, a message.
 */
using EltaTor.Common.IO;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;

namespace NorvoFen.Main.Shop.Filling;

public sealed class ShopFillingInformation
{
    public ShopContext Context { get; set; }
    public Cancelable Cancelable { get; set; }
    public string EMail { get; set; }
}

public sealed class ShopFillingResult
{
    public string Message { get; set; }
}
