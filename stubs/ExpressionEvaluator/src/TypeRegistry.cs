// Stand-in for ExpressionEvaluator: the named objects an expression can use.
namespace ExpressionEvaluator
{
    using System;
    using System.Collections.Generic;

    public class TypeRegistry
    {
        private readonly Dictionary<string, object> _symbols = new Dictionary<string, object>(StringComparer.Ordinal);

        public void RegisterSymbol(string name, object value)
        {
            _symbols[name] = value;
        }

        internal bool TryGetSymbol(string name, out object value) => _symbols.TryGetValue(name, out value);
    }
}
