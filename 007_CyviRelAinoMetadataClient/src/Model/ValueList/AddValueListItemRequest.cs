/*
 * Holds the three requests of a value-list operation. The start request has no fields of its own.
 * The index and end requests carry the OperationId that the start response returns, and the index
 * request adds the items to send.
 */
using CyviRel.ServerBackends.Common.Model;
using System;
using System.Collections.Generic;

namespace CyviRel.AinoMetadataClient.Model.ValueList
{
    public class EndValueListOperationRequest : BaseRequest
    {
        public Guid OperationId { get; set; }
    }

    public class StartValueListOperationRequest : BaseRequest
    {

    }

    public class ValueListIndexRequest : BaseRequest
    {
        public Guid OperationId { get; set; }
        public IEnumerable<ValueListItem> ValueListItems { get; set; }
    }
}
