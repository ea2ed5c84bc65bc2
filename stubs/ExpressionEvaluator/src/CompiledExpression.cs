// Stand-in for ExpressionEvaluator: parses and evaluates a C#-like expression. Covered:
// number, string, char, true/false/null literals; registered symbols; property, field and
// method access on them (public instance members, overloads chosen by argument count and
// convertibility); unary + - !; * / %; + - (string concatenation too); < <= > >=; == !=;
// && ||; ?: and parentheses. Arithmetic on two integers stays integral, otherwise it is done
// in double.
namespace ExpressionEvaluator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    public class CompiledExpression
    {
        public CompiledExpression()
        {
        }

        public CompiledExpression(string expression)
        {
            StringToParse = expression;
        }

        public string StringToParse { get; set; }

        public TypeRegistry TypeRegistry { get; set; }

        public object Eval()
        {
            var parser = new Parser(StringToParse ?? string.Empty, TypeRegistry ?? new TypeRegistry());
            var result = parser.ParseExpression();
            parser.ExpectEnd();
            return result;
        }

        private sealed class Parser
        {
            private readonly string _text;
            private readonly TypeRegistry _registry;
            private int _pos;

            public Parser(string text, TypeRegistry registry)
            {
                _text = text;
                _registry = registry;
            }

            public void ExpectEnd()
            {
                skipSpace();
                if (_pos < _text.Length)
                {
                    throw error($"Unexpected '{_text[_pos]}'");
                }
            }

            public object ParseExpression()
            {
                var condition = parseBinary(0);
                if (!accept("?"))
                {
                    return condition;
                }

                var whenTrue = ParseExpression();
                expect(":");
                var whenFalse = ParseExpression();
                // Both branches are parsed and evaluated before the condition picks one, so an
                // error or side effect in the unused branch still occurs. A C#-style conditional,
                // as the library's compiled expressions follow, evaluates only the chosen branch.
                return toBool(condition) ? whenTrue : whenFalse;
            }

            private static readonly string[][] _levels =
            {
                new[] { "||" },
                new[] { "&&" },
                new[] { "==", "!=" },
                new[] { "<=", ">=", "<", ">" },
                new[] { "+", "-" },
                new[] { "*", "/", "%" }
            };

            private object parseBinary(int level)
            {
                if (level == _levels.Length)
                {
                    return parseUnary();
                }

                var left = parseBinary(level + 1);
                while (true)
                {
                    var op = _levels[level].FirstOrDefault(accept);
                    if (op == null)
                    {
                        return left;
                    }

                    var right = parseBinary(level + 1);
                    // The right operand is always evaluated before the operator is applied, so
                    // "&&" and "||" do not short-circuit here. For example, "false && x.Fail()"
                    // still calls the method, unlike C#.
                    left = binary(op, left, right);
                }
            }

            private object parseUnary()
            {
                if (accept("-"))
                {
                    var value = parseUnary();
                    return value is int i ? -i : isIntegral(value) ? (object)(-Convert.ToInt64(value)) : -toDouble(value);
                }

                if (accept("+"))
                {
                    return parseUnary();
                }

                if (accept("!"))
                {
                    return !toBool(parseUnary());
                }

                return parsePostfix(parsePrimary());
            }

            private object parsePrimary()
            {
                skipSpace();
                if (_pos >= _text.Length)
                {
                    throw error("Unexpected end");
                }

                var c = _text[_pos];
                if (accept("("))
                {
                    var inner = ParseExpression();
                    expect(")");
                    return inner;
                }

                if (char.IsDigit(c) || (c == '.' && _pos + 1 < _text.Length && char.IsDigit(_text[_pos + 1])))
                {
                    return parseNumber();
                }

                if (c == '"' || c == '\'')
                {
                    return parseQuoted(c);
                }

                if (char.IsLetter(c) || c == '_')
                {
                    var name = parseIdentifier();
                    switch (name)
                    {
                        case "true": return true;
                        case "false": return false;
                        case "null": return null;
                    }

                    if (_registry.TryGetSymbol(name, out var value))
                    {
                        return value;
                    }

                    throw error($"Unknown symbol '{name}'");
                }

                throw error($"Unexpected '{c}'");
            }

            private object parsePostfix(object target)
            {
                while (accept("."))
                {
                    var name = parseIdentifier();
                    if (accept("("))
                    {
                        var args = new List<object>();
                        if (!accept(")"))
                        {
                            do
                            {
                                args.Add(ParseExpression());
                            }
                            while (accept(","));
                            expect(")");
                        }

                        target = invoke(target, name, args.ToArray());
                    }
                    else
                    {
                        target = member(target, name);
                    }
                }

                return target;
            }

            private object parseNumber()
            {
                var start = _pos;
                while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
                {
                    _pos++;
                }

                if (_pos < _text.Length && (_text[_pos] == 'e' || _text[_pos] == 'E'))
                {
                    _pos++;
                    if (_pos < _text.Length && (_text[_pos] == '+' || _text[_pos] == '-'))
                    {
                        _pos++;
                    }

                    while (_pos < _text.Length && char.IsDigit(_text[_pos]))
                    {
                        _pos++;
                    }
                }

                var literal = _text.Substring(start, _pos - start);
                var suffix = _pos < _text.Length ? char.ToLowerInvariant(_text[_pos]) : '\0';
                if (suffix == 'd' || suffix == 'f' || suffix == 'm')
                {
                    _pos++;
                    return double.Parse(literal, CultureInfo.InvariantCulture);
                }

                if (literal.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0)
                {
                    return double.Parse(literal, CultureInfo.InvariantCulture);
                }

                var number = long.Parse(literal, CultureInfo.InvariantCulture);
                return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : number;
            }

            private object parseQuoted(char quote)
            {
                _pos++;
                var sb = new StringBuilder();
                while (_pos < _text.Length && _text[_pos] != quote)
                {
                    var c = _text[_pos++];
                    if (c == '\\' && _pos < _text.Length)
                    {
                        c = _text[_pos++];
                        c = c == 'n' ? '\n' : c == 't' ? '\t' : c == 'r' ? '\r' : c;
                    }

                    sb.Append(c);
                }

                if (_pos >= _text.Length)
                {
                    throw error("Unterminated literal");
                }

                _pos++;
                return quote == '\'' && sb.Length == 1 ? sb[0] : sb.ToString();
            }

            private string parseIdentifier()
            {
                skipSpace();
                var start = _pos;
                while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_'))
                {
                    _pos++;
                }

                if (start == _pos)
                {
                    throw error("Name expected");
                }

                return _text.Substring(start, _pos - start);
            }

            private static object member(object target, string name)
            {
                if (target == null)
                {
                    throw new NullReferenceException($"'{name}' read from null.");
                }

                var type = target.GetType();
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property.GetValue(target, null);
                }

                var field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return field.GetValue(target);
                }

                throw new MissingMemberException(type.FullName, name);
            }

            private static object invoke(object target, string name, object[] args)
            {
                if (target == null)
                {
                    throw new NullReferenceException($"'{name}' called on null.");
                }

                var type = target.GetType();
                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .Where(m => m.Name == name && m.GetParameters().Length == args.Length))
                {
                    if (tryConvertArguments(method.GetParameters(), args, out var converted))
                    {
                        return method.Invoke(target, converted);
                    }
                }

                throw new MissingMethodException(type.FullName, name);
            }

            private static bool tryConvertArguments(ParameterInfo[] parameters, object[] args, out object[] converted)
            {
                converted = new object[args.Length];
                for (var i = 0; i < args.Length; i++)
                {
                    var target = parameters[i].ParameterType;
                    var arg = args[i];
                    if (arg == null)
                    {
                        if (target.IsValueType && Nullable.GetUnderlyingType(target) == null)
                        {
                            return false;
                        }
                    }
                    else if (target.IsInstanceOfType(arg))
                    {
                    }
                    else if (isNumber(arg) && isNumericType(target))
                    {
                        arg = Convert.ChangeType(arg, target, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        return false;
                    }

                    converted[i] = arg;
                }

                return true;
            }

            private static object binary(string op, object left, object right)
            {
                switch (op)
                {
                    case "||": return toBool(left) || toBool(right);
                    case "&&": return toBool(left) && toBool(right);
                    case "==": return equal(left, right);
                    case "!=": return !equal(left, right);
                }

                if (op == "+" && (left is string || right is string))
                {
                    return Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
                }

                if (!isNumber(left) || !isNumber(right))
                {
                    throw new InvalidOperationException($"Operator '{op}' cannot be applied to '{left}' and '{right}'.");
                }

                if (isIntegral(left) && isIntegral(right))
                {
                    long a = Convert.ToInt64(left), b = Convert.ToInt64(right);
                    switch (op)
                    {
                        case "<": return a < b;
                        case "<=": return a <= b;
                        case ">": return a > b;
                        case ">=": return a >= b;
                    }

                    long r;
                    switch (op)
                    {
                        case "+": r = a + b; break;
                        case "-": r = a - b; break;
                        case "*": r = a * b; break;
                        case "/": r = a / b; break;
                        default: r = a % b; break;
                    }

                    return left is long || right is long ? (object)r : (int)r;
                }

                double x = toDouble(left), y = toDouble(right);
                switch (op)
                {
                    case "<": return x < y;
                    case "<=": return x <= y;
                    case ">": return x > y;
                    case ">=": return x >= y;
                    case "+": return x + y;
                    case "-": return x - y;
                    case "*": return x * y;
                    case "/": return x / y;
                    default: return x % y;
                }
            }

            private static bool equal(object left, object right)
            {
                if (isNumber(left) && isNumber(right))
                {
                    return toDouble(left) == toDouble(right);
                }

                return Equals(left, right);
            }

            private static bool isNumber(object value) => value != null && isNumericType(value.GetType());

            private static bool isNumericType(Type type) =>
                type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte) ||
                type == typeof(uint) || type == typeof(ulong) || type == typeof(ushort) || type == typeof(sbyte) ||
                type == typeof(double) || type == typeof(float) || type == typeof(decimal);

            private static bool isIntegral(object value) =>
                value is int || value is long || value is short || value is byte ||
                value is uint || value is ushort || value is sbyte;

            private static double toDouble(object value) => Convert.ToDouble(value, CultureInfo.InvariantCulture);

            private static bool toBool(object value) =>
                value is bool b ? b : throw new InvalidOperationException($"'{value}' is not a boolean.");

            private void skipSpace()
            {
                while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
                {
                    _pos++;
                }
            }

            private bool accept(string token)
            {
                skipSpace();
                if (string.CompareOrdinal(_text, _pos, token, 0, token.Length) != 0)
                {
                    return false;
                }

                // "<", ">" and "!" must not take the first half of "<=", ">=" and "!=".
                var next = _pos + token.Length < _text.Length ? _text[_pos + token.Length] : '\0';
                if ((token == "<" || token == ">" || token == "!") && next == '=')
                {
                    return false;
                }

                _pos += token.Length;
                return true;
            }

            private void expect(string token)
            {
                if (!accept(token))
                {
                    throw error($"'{token}' expected");
                }
            }

            private Exception error(string message) =>
                new FormatException($"{message} at position {_pos} in expression \"{_text}\".");
        }
    }
}
