/*
 * Wraps a legal-entity view model so that its display text depends on the chosen kind: either the
 * model's own text or its language code in upper case.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor.Helper;

internal sealed class EntityWrapper
{
    private readonly DisplayKind _displayKind;
    public ShopLegalEntityViewModel Model { get; }

    public EntityWrapper(ShopLegalEntityViewModel model, DisplayKind displayKind)
    {
        _displayKind = displayKind;
        Model = model;
    }

    public override string ToString()
    {
        // Any other kind throws ArgumentOutOfRangeException.
        var res = _displayKind switch
        {
            DisplayKind.All => Model.ToString(),
            DisplayKind.Language => Model.LanguageCode.ToUpperInvariant(),
            _ => throw new ArgumentOutOfRangeException()
        };
        return res;
    }
}
