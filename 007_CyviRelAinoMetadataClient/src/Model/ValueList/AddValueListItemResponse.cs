/*
 * Holds the three value-list responses. Only the start response supplies the OperationId, and the
 * index response adds an IndexTime value.
 */
using System;

namespace CyviRel.AinoMetadataClient.Model.ValueList
{
    public class EndValueListOperationResponse : BaseResponse
    {
    }

    public class StartValueListOperationResponse : BaseResponse
    {
        public Guid OperationId { get; set; }
    }

    public class ValueListIndexResponse : BaseResponse
    {
        public long IndexTime { get; set; }
    }

}
