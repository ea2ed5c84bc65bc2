using System;

namespace NorvoFen.Main.Shop.MultiLanguageOrCurrencyEditor;

/// <summary>Reads and writes the text of one editor control and reports its changes, whatever the control's kind.</summary>
public interface IUsageBinder
{
    void BindToValueChanges(EventHandler action);

    string Text { get; set; }

    /// <summary>True when switching language or currency saves the text without checking whether it was edited.</summary>
    bool IgnoreModifyCheck { get; }
}
