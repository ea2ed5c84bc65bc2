/*
 * Carries a Hashtable of key-value arguments for running a UI command. SetValue overwrites any
 * existing key and returns the same instance, so calls can be chained. Empty is one shared
 * instance, so its table is shared by everyone who uses it.
 */
using System;
using System.Collections;
using JetBrains.Annotations;

namespace NorvoFen.Main.CommandRouting.Core
{
    /// <summary>
    /// Arguments für die Ausführung eines Command.
    /// </summary>
    public class UICommandArgs : EventArgs
    {
        public static readonly UICommandArgs Empty = new UICommandArgs();

        public UICommandArgs()
        {
            Values = new Hashtable();
        }

        public Hashtable Values { get; }

        [NotNull]
        public UICommandArgs SetValue(object key, object value)
        {
            Values[key] = value;
            return this;
        }
    }
}
