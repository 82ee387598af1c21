// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): reading "{Extension a, Key=Value}" attribute text.
using System;
using System.Collections.Generic;
using System.Text;

namespace Xamarin.Forms.Xaml
{
    /// <summary>One markup extension in attribute syntax. Values are strings or nested <see cref="MarkupNode"/>s.</summary>
    internal sealed class MarkupNode
    {
        public string TypeName;
        public readonly List<object> Positional = new List<object>();
        public readonly List<KeyValuePair<string, object>> Named = new List<KeyValuePair<string, object>>();
    }

    internal static class MarkupParser
    {
        /// <summary>An attribute value is a markup extension when it is wrapped in braces and does not start with the "{}" escape.</summary>
        public static bool IsMarkup(string value)
        {
            var text = value?.Trim();
            return text != null && text.Length > 1 && text[0] == '{' && text[1] != '}' && text[text.Length - 1] == '}';
        }

        /// <summary>The literal text of an attribute: the "{}" escape removed.</summary>
        public static string Literal(string value) => value != null && value.StartsWith("{}") ? value.Substring(2) : value;

        public static MarkupNode Parse(string text)
        {
            int pos = 0;
            text = text.Trim();
            var node = ParseNode(text, ref pos);
            if (pos != text.Length) throw new FormatException($"Unexpected text after markup extension: \"{text.Substring(pos)}\"");
            return node;
        }

        static MarkupNode ParseNode(string s, ref int pos)
        {
            Expect(s, ref pos, '{');
            SkipSpace(s, ref pos);
            int start = pos;
            while (pos < s.Length && !char.IsWhiteSpace(s[pos]) && s[pos] != '}' && s[pos] != ',') pos++;
            var node = new MarkupNode { TypeName = s.Substring(start, pos - start) };
            if (node.TypeName.Length == 0) throw new FormatException($"Markup extension without a name: \"{s}\"");
            while (true)
            {
                SkipSpace(s, ref pos);
                if (pos >= s.Length) throw new FormatException($"Unterminated markup extension: \"{s}\"");
                if (s[pos] == '}') { pos++; return node; }
                var token = ReadValue(s, ref pos, out bool plain);
                SkipSpace(s, ref pos);
                if (plain && pos < s.Length && s[pos] == '=')
                {
                    pos++;
                    var value = ReadValue(s, ref pos, out _);
                    node.Named.Add(new KeyValuePair<string, object>(((string)token).Trim(), value));
                }
                else node.Positional.Add(token);
                SkipSpace(s, ref pos);
                if (pos < s.Length && s[pos] == ',') pos++;
            }
        }

        /// <summary>A quoted string, a nested extension, a "{}"-escaped literal, or plain text up to ',', '=' or '}'.</summary>
        static object ReadValue(string s, ref int pos, out bool plain)
        {
            plain = false;
            SkipSpace(s, ref pos);
            if (pos >= s.Length) return "";
            char c = s[pos];
            if (c == '\'' || c == '"')
            {
                var sb = new StringBuilder();
                pos++;
                while (pos < s.Length && s[pos] != c)
                {
                    if (s[pos] == '\\' && pos + 1 < s.Length) pos++;
                    sb.Append(s[pos++]);
                }
                pos++;
                return Literal(sb.ToString());
            }
            if (c == '{')
            {
                if (pos + 1 < s.Length && s[pos + 1] == '}')
                {
                    pos += 2;
                    return ReadPlain(s, ref pos).Trim();
                }
                int end = MatchingBrace(s, pos);
                var inner = s.Substring(pos, end - pos + 1);
                pos = end + 1;
                // "{0:N2}" without quotes is a format string, not an extension
                return inner.Length > 1 && char.IsDigit(inner[1]) ? (object)inner : Parse(inner);
            }
            plain = true;
            return ReadPlain(s, ref pos).Trim();
        }

        static string ReadPlain(string s, ref int pos)
        {
            var sb = new StringBuilder();
            int depth = 0;
            while (pos < s.Length)
            {
                char c = s[pos];
                if (depth == 0 && (c == ',' || c == '=' || c == '}')) break;
                if (c == '\\' && pos + 1 < s.Length) { sb.Append(s[pos + 1]); pos += 2; continue; }
                if (c == '{') depth++;
                if (c == '}') depth--;
                sb.Append(c);
                pos++;
            }
            return sb.ToString();
        }

        static int MatchingBrace(string s, int open)
        {
            int depth = 0;
            char quote = '\0';
            for (int i = open; i < s.Length; i++)
            {
                char c = s[i];
                if (quote != '\0') { if (c == quote) quote = '\0'; continue; }
                if (c == '\'' || c == '"') quote = c;
                else if (c == '{') depth++;
                else if (c == '}' && --depth == 0) return i;
            }
            throw new FormatException($"Unbalanced braces in \"{s}\"");
        }

        static void SkipSpace(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
        }

        static void Expect(string s, ref int pos, char c)
        {
            if (pos >= s.Length || s[pos] != c) throw new FormatException($"Expected '{c}' in \"{s}\"");
            pos++;
        }
    }
}
