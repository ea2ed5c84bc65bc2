/*
 * Carries the inputs for a shop validation run: the shop context, an optional Cancelable and
 * whether it runs during a build.
 */
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using EltaTor.Common.IO;

namespace NorvoFen.Main.Shop.Validation
{
  public sealed class ShopValidationInformation
  {
    public ShopContext Context { get; set; } = default!;
    public Cancelable? Cancelable { get; set; }
    public bool DuringBuild { get; set; }
  }
}
