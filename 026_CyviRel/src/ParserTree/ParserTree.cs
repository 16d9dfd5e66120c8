using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ParserTree
{
    /// <summary>
    /// The text a parser reads: nodes read forward from a position; a <see cref="ReverseNode"/> reads from the end
    /// and shortens the text by what it read.
    /// </summary>
    public class ParseInput
    {
        public ParseInput(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    /// <summary>
    /// A node of a parser: reads the input at a position into the state and answers the position after what it
    /// read, or <see cref="NoMatch"/> where the input does not start as it needs.
    /// </summary>
    public interface IParserNode
    {
        int Parse(ParseInput input, int position, IDictionary<string, object> state);
    }

    public static class ParserResult
    {
        public const int NoMatch = -1;
    }

    /// <summary>Parses input with the first of its roots that reads it.</summary>
    public class Tree
    {
        private readonly IParserNode[] roots;

        public Tree(params IParserNode[] roots)
        {
            this.roots = roots;
        }

        /// <summary>Parses the input into the state; answers the input less what reverse nodes read off its end.</summary>
        public string Parse(string input, IDictionary<string, object> state)
        {
            foreach (var root in roots)
            {
                var text = new ParseInput(input);
                var attempt = new Dictionary<string, object>(state);
                if (root.Parse(text, 0, attempt) != ParserResult.NoMatch)
                {
                    foreach (var entry in attempt)
                        state[entry.Key] = entry.Value;
                    return text.Text;
                }
            }
            throw new FormatException($"'{input}' cannot be parsed.");
        }

        public IDictionary<string, object> Parse(string input)
        {
            var state = new Dictionary<string, object>();
            Parse(input ?? "", state);
            return state;
        }
    }

    /// <summary>
    /// Each node in turn; a character or optional dictionary node whose input is not next is passed over.
    /// </summary>
    public class SequentialNode : IParserNode
    {
        private readonly IParserNode[] nodes;

        public SequentialNode(params IParserNode[] nodes)
        {
            this.nodes = nodes;
        }

        public int Parse(ParseInput input, int position, IDictionary<string, object> state)
        {
            foreach (var node in nodes)
            {
                int next = node.Parse(input, position, state);
                if (next == ParserResult.NoMatch)
                {
                    if (node is CharNode && !((CharNode)node).StartsAt(input, position) || node is DictionaryNode && ((DictionaryNode)node).Optional)
                        continue;
                    return ParserResult.NoMatch;
                }
                position = next;
            }
            return position;
        }
    }

    /// <summary>The first alternative that reads the input.</summary>
    public class MatchNode : IParserNode
    {
        private readonly IParserNode[] alternatives;

        public MatchNode(params IParserNode[] alternatives)
        {
            this.alternatives = alternatives;
        }

        public int Parse(ParseInput input, int position, IDictionary<string, object> state) => ParseFirst(alternatives, input, position, state);

        internal static int ParseFirst(IParserNode[] alternatives, ParseInput input, int position, IDictionary<string, object> state)
        {
            foreach (var alternative in alternatives)
            {
                var attempt = new Dictionary<string, object>(state);
                int next = alternative.Parse(input, position, attempt);
                if (next != ParserResult.NoMatch)
                {
                    foreach (var entry in attempt)
                        state[entry.Key] = entry.Value;
                    return next;
                }
            }
            return ParserResult.NoMatch;
        }
    }

    /// <summary>Reads the rest of the input from its end, which it then removes from the input.</summary>
    public class ReverseNode : IParserNode
    {
        private readonly IParserNode node;

        public ReverseNode(IParserNode node)
        {
            this.node = node;
        }

        public int Parse(ParseInput input, int position, IDictionary<string, object> state)
        {
            var reversed = new ParseInput(new string(input.Text.Substring(position).Reverse().ToArray()));
            int read = node.Parse(reversed, 0, state);
            if (read == ParserResult.NoMatch)
                return read;
            input.Text = input.Text.Substring(0, input.Text.Length - read);
            return position;
        }
    }

    /// <summary>
    /// Characters (one, or a string): where they are next, sets the state's key to the value and goes on with the
    /// first child that reads the rest.
    /// </summary>
    public class CharNode : IParserNode
    {
        private readonly string text;
        private readonly string key;
        private readonly object value;
        private readonly IParserNode[] children;

        public CharNode(char c, params IParserNode[] children) : this(c.ToString(), null, null, children)
        {
        }

        public CharNode(char c, string key, object value, params IParserNode[] children) : this(c.ToString(), key, value, children)
        {
        }

        public CharNode(string text, string key, object value, params IParserNode[] children)
        {
            this.text = text;
            this.key = key;
            this.value = value;
            this.children = children;
        }

        internal bool StartsAt(ParseInput input, int position) => string.CompareOrdinal(input.Text, position, text, 0, text.Length) == 0 && position + text.Length <= input.Text.Length;

        public int Parse(ParseInput input, int position, IDictionary<string, object> state)
        {
            if (!StartsAt(input, position))
                return ParserResult.NoMatch;
            if (key != null)
                state[key] = value;
            position += text.Length;
            return children.Length == 0 ? position : MatchNode.ParseFirst(children, input, position, state);
        }
    }

    /// <summary>A character that the dictionary holds: sets the state's key to its value, then goes on with a child.</summary>
    public class DictionaryNode : IParserNode
    {
        private readonly Dictionary<char, object> dictionary;
        private readonly string key;
        private readonly bool ignoreCase;
        private readonly IParserNode[] children;

        public DictionaryNode(Dictionary<char, object> dictionary, string key, params IParserNode[] children)
        {
            this.dictionary = dictionary;
            this.key = key;
            this.children = children;
        }

        public DictionaryNode(Dictionary<char, object> dictionary, string key, bool optional, bool ignoreCase = false) : this(dictionary, key)
        {
            Optional = optional;
            this.ignoreCase = ignoreCase;
        }

        /// <summary>A sequence goes on without it where its character is not next.</summary>
        public bool Optional { get; }

        public int Parse(ParseInput input, int position, IDictionary<string, object> state)
        {
            if (position >= input.Text.Length)
                return ParserResult.NoMatch;
            char c = input.Text[position];
            if (!dictionary.TryGetValue(c, out var found) && !(ignoreCase && (dictionary.TryGetValue(char.ToLowerInvariant(c), out found) || dictionary.TryGetValue(char.ToUpperInvariant(c), out found))))
                return ParserResult.NoMatch;
            state[key] = found;
            return children.Length == 0 ? position + 1 : MatchNode.ParseFirst(children, input, position + 1, state);
        }
    }

    /// <summary>Sets the state's key to the value, reading nothing.</summary>
    public class ValueNode : IParserNode
    {
        private readonly string key;
        private readonly object value;

        public ValueNode(string key, object value)
        {
            this.key = key;
            this.value = value;
        }

        public int Parse(ParseInput input, int position, IDictionary<string, object> state)
        {
            state[key] = value;
            return position;
        }
    }

    /// <summary>Reads with the node as long as it reads something; counts the times in the state's key.</summary>
    public class WhileNode : IParserNode
    {
        private readonly string key;
        private readonly IParserNode node;

        public WhileNode(IParserNode node) : this(null, node)
        {
        }

        public WhileNode(string key, IParserNode node)
        {
            this.key = key;
            this.node = node;
        }

        public int Parse(ParseInput input, int position, IDictionary<string, object> state)
        {
            int count = 0;
            for (int next; (next = node.Parse(input, position, state)) > position; position = next)
                count++;
            if (key != null)
                state[key] = count;
            return position;
        }
    }

    /// <summary>A whole number (with its sign) into the state's key.</summary>
    public class IntegerNode : IParserNode
    {
        private readonly string key;

        public IntegerNode(string key)
        {
            this.key = key;
        }

        public int Parse(ParseInput input, int position, IDictionary<string, object> state)
        {
            int end = position < input.Text.Length && input.Text[position] == '-' ? position + 1 : position;
            while (end < input.Text.Length && char.IsDigit(input.Text[end]))
                end++;
            if (!int.TryParse(input.Text.Substring(position, end - position), out int number))
                return ParserResult.NoMatch;
            state[key] = number;
            return end;
        }
    }

    /// <summary>Builds text in the state's key: starts it with a string, or appends a number of the input's characters.</summary>
    public class StringBuilderNode : IParserNode
    {
        private readonly string key;
        private readonly string start;
        private readonly int count;

        public StringBuilderNode(string key, string start)
        {
            this.key = key;
            this.start = start;
        }

        public StringBuilderNode(string key, int count)
        {
            this.key = key;
            this.count = count;
        }

        public int Parse(ParseInput input, int position, IDictionary<string, object> state)
        {
            if (start != null)
            {
                state[key] = new StringBuilder(start);
                return position;
            }
            if (position + count > input.Text.Length)
                return ParserResult.NoMatch;
            ((StringBuilder)state[key]).Append(input.Text, position, count);
            return position + count;
        }
    }

    /// <summary>The end of the input.</summary>
    public class Leaf : IParserNode
    {
        public int Parse(ParseInput input, int position, IDictionary<string, object> state) =>
            position == input.Text.Length ? position : ParserResult.NoMatch;
    }
}
