/*
 * Collects shop validation findings, each with a title, a description and two optional actions.
 * Items is created with the object, so it is never null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NorvoFen.Main.Shop.Validation
{
  public sealed class ShopValidationResult
  {
    public List<ShopValidationResultItem> Items { get; } = new List<ShopValidationResultItem>();
  }

  [DebuggerDisplay("{Title}")]
  public sealed class ShopValidationResultItem
  {
    public string Title { get; set; } = default!;
    public string Description { get; set; } = default!;
    public Action? FixAction { get; set; }
    public Action? GotoOrOpenAction { get; set; }
  }
}
