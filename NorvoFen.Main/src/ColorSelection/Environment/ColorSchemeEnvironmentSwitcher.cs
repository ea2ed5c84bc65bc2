/*
 * Swaps ColorSchemeCentral.CurrentEnvironment for the lifetime of the object: the constructor
 * saves the previous value and installs the new one, and disposal restores the saved value once.
 * Nested switchers must be disposed in reverse order, or an outer environment is restored too
 * early.
 */
using System;

namespace NorvoFen.Main.ColorSelection.Environment;

public sealed class ColorSchemeEnvironmentSwitcher : IDisposable
{
    private bool _disposedValue;
    private readonly IColorSchemeEnvironment? _prev;

    public ColorSchemeEnvironmentSwitcher(IColorSchemeEnvironment switchTo)
    {
        _prev = ColorSchemeCentral.CurrentEnvironment;
        ColorSchemeCentral.CurrentEnvironment = switchTo;
    }

    private void doDispose()
    {
        if (!_disposedValue)
        {
            ColorSchemeCentral.CurrentEnvironment = _prev;
            _disposedValue = true;
        }
    }

    ~ColorSchemeEnvironmentSwitcher()
    {
        doDispose();
    }

    void IDisposable.Dispose()
    {
        doDispose();
        GC.SuppressFinalize(this);
    }
}
