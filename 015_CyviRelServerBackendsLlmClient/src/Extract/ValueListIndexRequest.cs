using System.Collections.Generic;

namespace CyviRel.ServerBackends.Llm.Client.Extract
{
    /// <summary>
    /// A batch of value-list items of an index operation, or (OperationComplete) the operation's end.
    /// </summary>
    public class ValueListIndexRequest
    {
        public string OperationId { get; set; }
        public bool OperationComplete { get; set; }
        public List<ValueListItem> ValueListItems { get; set; }

        public class ValueListItem
        {
            public int ValueListId { get; set; }
            public int ValueListItemId { get; set; }
            public string Name { get; set; }
        }
    }

    /// <summary>
    /// The service's answer to a value-list index call.
    /// </summary>
    public class ValueListIndexOperation
    {
        public string OperationId { get; set; }
    }
}
