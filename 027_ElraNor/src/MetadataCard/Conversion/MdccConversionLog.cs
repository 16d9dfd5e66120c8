/*
 * Collects conversion messages, each tagged with the dotted scope path that was current when it
 * was added. EnterScope and ExitScope push and pop names on a stack and must be balanced, and
 * ExitScope throws on an empty stack. AddEntry builds the path through GetScope and caches it
 * until the next push or pop. Dump renders the entries at or above a chosen level.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ElraNor.MetadataCard.Conversion
{
    public class MdccConversionLog
    {
        public class Entry
        {
            public EntryType Type { get; }

            public string Context { get; }

            public string Message { get; }

            public Entry(EntryType type, string context, string msg)
            {
                Type = type;
                Context = context;
                Message = msg;
            }
        }

        public enum EntryType
        {
            Undefined = 0,
            Debug = 1,
            Info = 2,
            Warn = 3,
            Error = 4
        }

        private List<Entry> entries;
        public IReadOnlyList<Entry> Entries => entries.AsReadOnly();

        private List<string> scopeStack;
        /// <summary>
        /// Cached path used by AddEntry; null means it must be rebuilt from the stack.
        /// </summary>
        private string scope;

        public MdccConversionLog(string scope = null)
        {
            entries =new List<Entry>();
            scopeStack = new List<string>();
            // A null or empty initial scope leaves the stack empty.
            if (!String.IsNullOrEmpty(scope))
            {
                scopeStack.Add(scope);
            }
        }

        public void EnterScope(string name)
        {
            // Whitespace-only names are rejected too, not just null.
            if (String.IsNullOrWhiteSpace(name))
                throw new ArgumentNullException(nameof(name));

            scopeStack.Add(name);
            scope = null;
        }

        /// <summary>
        /// Exits the current scope.
        /// </summary>
        public void ExitScope()
        {
            if (scopeStack.Count == 0)
                throw new InvalidOperationException("No scope to exit.");

            scopeStack.RemoveAt(scopeStack.Count - 1);
            scope = null;
        }

        /// <summary>
        /// Gets the current scope. Will remove all "." immediately before an opening bracket "[" .
        /// </summary>
        public string GetScope()
        {
            if (scopeStack.Count == 0)
                return "";
            // For example, the stack Card, [2], Name joins to Card.[2].Name and then becomes
            // Card[2].Name.
            return String.Join(".", scopeStack).Replace(".[", "[");
        }

        public void AddEntry(EntryType type, string message)
        {
            if (scope == null)
                scope = GetScope();
            entries.Add(new Entry(type, scope, message));
        }

        public string Dump(EntryType minLevel = EntryType.Info)
        {
            var sb = new StringBuilder();
            foreach (var entry in this.entries)
            {
                // Compares the numeric enum values, so the default Info skips Debug and Undefined
                // entries.
                if (entry.Type < minLevel)
                    continue;

                sb.AppendLine($"{entry.Type}\t {entry.Context}\t {entry.Message}");
            }
            return sb.ToString();
        }
    }
}
