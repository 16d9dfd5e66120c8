using System;
using System.Linq;
using System.Threading.Tasks;
using grpc = global::Grpc.Core;

namespace CyviRel
{
    public static class IRPCBackgroundOperationsAdmin
    {
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
        {
            if (message is global::Google.Protobuf.IBufferMessage)
            {
                context.SetPayloadLength(message.CalculateSize());
                global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
                context.Complete();
                return;
            }
            context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
        }
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
        {
            if (__Helper_MessageCache<T>.IsBufferMessage)
            {
                return parser.ParseFrom(context.PayloadAsReadOnlySequence());
            }
            return parser.ParseFrom(context.PayloadAsNewBuffer());
        }
    
        static readonly string __ServiceName = "CyviRel.IRPCBackgroundOperationsAdmin";
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static class __Helper_MessageCache<T>
        {
            public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
        }
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest> __Marshaller_CyviRel_CheckAndRegisterMultiServerResponsibilityRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse> __Marshaller_CyviRel_CheckAndRegisterMultiServerResponsibilityResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse.Parser));
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.GetAsyncTasksRequest> __Marshaller_CyviRel_GetAsyncTasksRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAsyncTasksRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.GetAsyncTasksResponse> __Marshaller_CyviRel_GetAsyncTasksResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAsyncTasksResponse.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.GetAsyncTaskRequest> __Marshaller_CyviRel_GetAsyncTaskRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAsyncTaskRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.GetAsyncTaskResponse> __Marshaller_CyviRel_GetAsyncTaskResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAsyncTaskResponse.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.QueueAndGetLatestAsyncTaskRequest> __Marshaller_CyviRel_QueueAndGetLatestAsyncTaskRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.QueueAndGetLatestAsyncTaskRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.QueueAndGetLatestAsyncTaskResponse> __Marshaller_CyviRel_QueueAndGetLatestAsyncTaskResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.QueueAndGetLatestAsyncTaskResponse.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.WaitForAsyncTaskCompletionRequest> __Marshaller_CyviRel_WaitForAsyncTaskCompletionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WaitForAsyncTaskCompletionRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.WaitForAsyncTaskCompletionResponse> __Marshaller_CyviRel_WaitForAsyncTaskCompletionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WaitForAsyncTaskCompletionResponse.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.GetAsyncTasksRangeRequest> __Marshaller_CyviRel_GetAsyncTasksRangeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAsyncTasksRangeRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.GetAsyncTasksRangeResponse> __Marshaller_CyviRel_GetAsyncTasksRangeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetAsyncTasksRangeResponse.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.GetBackgroundOperationStatusRequest> __Marshaller_CyviRel_GetBackgroundOperationStatusRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetBackgroundOperationStatusRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.GetBackgroundOperationStatusResponse> __Marshaller_CyviRel_GetBackgroundOperationStatusResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.GetBackgroundOperationStatusResponse.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.StartBackgroundOperationRequest> __Marshaller_CyviRel_StartBackgroundOperationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.StartBackgroundOperationRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.StartBackgroundOperationResponse> __Marshaller_CyviRel_StartBackgroundOperationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.StartBackgroundOperationResponse.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.WaitForBackgroundOperationCompletionRequest> __Marshaller_CyviRel_WaitForBackgroundOperationCompletionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WaitForBackgroundOperationCompletionRequest.Parser));
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::CyviRel.WaitForBackgroundOperationCompletionResponse> __Marshaller_CyviRel_WaitForBackgroundOperationCompletionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::CyviRel.WaitForBackgroundOperationCompletionResponse.Parser));
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest, global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse> __Method_CheckAndRegisterMultiServerResponsibility = new grpc::Method<global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest, global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "CheckAndRegisterMultiServerResponsibility",
            __Marshaller_CyviRel_CheckAndRegisterMultiServerResponsibilityRequest,
            __Marshaller_CyviRel_CheckAndRegisterMultiServerResponsibilityResponse);
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.GetAsyncTasksRequest, global::CyviRel.GetAsyncTasksResponse> __Method_GetAsyncTasks = new grpc::Method<global::CyviRel.GetAsyncTasksRequest, global::CyviRel.GetAsyncTasksResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "GetAsyncTasks",
            __Marshaller_CyviRel_GetAsyncTasksRequest,
            __Marshaller_CyviRel_GetAsyncTasksResponse);
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.GetAsyncTaskRequest, global::CyviRel.GetAsyncTaskResponse> __Method_GetAsyncTask = new grpc::Method<global::CyviRel.GetAsyncTaskRequest, global::CyviRel.GetAsyncTaskResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "GetAsyncTask",
            __Marshaller_CyviRel_GetAsyncTaskRequest,
            __Marshaller_CyviRel_GetAsyncTaskResponse);
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.QueueAndGetLatestAsyncTaskRequest, global::CyviRel.QueueAndGetLatestAsyncTaskResponse> __Method_QueueAndGetLatestAsyncTask = new grpc::Method<global::CyviRel.QueueAndGetLatestAsyncTaskRequest, global::CyviRel.QueueAndGetLatestAsyncTaskResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "QueueAndGetLatestAsyncTask",
            __Marshaller_CyviRel_QueueAndGetLatestAsyncTaskRequest,
            __Marshaller_CyviRel_QueueAndGetLatestAsyncTaskResponse);
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.WaitForAsyncTaskCompletionRequest, global::CyviRel.WaitForAsyncTaskCompletionResponse> __Method_WaitForAsyncTaskCompletion = new grpc::Method<global::CyviRel.WaitForAsyncTaskCompletionRequest, global::CyviRel.WaitForAsyncTaskCompletionResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "WaitForAsyncTaskCompletion",
            __Marshaller_CyviRel_WaitForAsyncTaskCompletionRequest,
            __Marshaller_CyviRel_WaitForAsyncTaskCompletionResponse);
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.GetAsyncTasksRangeRequest, global::CyviRel.GetAsyncTasksRangeResponse> __Method_GetAsyncTasksRange = new grpc::Method<global::CyviRel.GetAsyncTasksRangeRequest, global::CyviRel.GetAsyncTasksRangeResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "GetAsyncTasksRange",
            __Marshaller_CyviRel_GetAsyncTasksRangeRequest,
            __Marshaller_CyviRel_GetAsyncTasksRangeResponse);
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.GetBackgroundOperationStatusRequest, global::CyviRel.GetBackgroundOperationStatusResponse> __Method_GetBackgroundOperationStatus = new grpc::Method<global::CyviRel.GetBackgroundOperationStatusRequest, global::CyviRel.GetBackgroundOperationStatusResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "GetBackgroundOperationStatus",
            __Marshaller_CyviRel_GetBackgroundOperationStatusRequest,
            __Marshaller_CyviRel_GetBackgroundOperationStatusResponse);
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.StartBackgroundOperationRequest, global::CyviRel.StartBackgroundOperationResponse> __Method_StartBackgroundOperation = new grpc::Method<global::CyviRel.StartBackgroundOperationRequest, global::CyviRel.StartBackgroundOperationResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "StartBackgroundOperation",
            __Marshaller_CyviRel_StartBackgroundOperationRequest,
            __Marshaller_CyviRel_StartBackgroundOperationResponse);
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::CyviRel.WaitForBackgroundOperationCompletionRequest, global::CyviRel.WaitForBackgroundOperationCompletionResponse> __Method_WaitForBackgroundOperationCompletion = new grpc::Method<global::CyviRel.WaitForBackgroundOperationCompletionRequest, global::CyviRel.WaitForBackgroundOperationCompletionResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "WaitForBackgroundOperationCompletion",
            __Marshaller_CyviRel_WaitForBackgroundOperationCompletionRequest,
            __Marshaller_CyviRel_WaitForBackgroundOperationCompletionResponse);
    
        /// <summary>Service descriptor</summary>
        public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
        {
            get { return global::CyviRel.CyvirelInterfacesServicesGenerated1Reflection.Descriptor.Services[2]; }
        }
    
    [grpc::BindServiceMethod(typeof(IRPCBackgroundOperationsAdmin), "BindService")]
    public abstract partial class IRPCBackgroundOperationsAdminBase
    {
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse> CheckAndRegisterMultiServerResponsibility(global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetAsyncTasksResponse> GetAsyncTasks(global::CyviRel.GetAsyncTasksRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetAsyncTaskResponse> GetAsyncTask(global::CyviRel.GetAsyncTaskRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.QueueAndGetLatestAsyncTaskResponse> QueueAndGetLatestAsyncTask(global::CyviRel.QueueAndGetLatestAsyncTaskRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.WaitForAsyncTaskCompletionResponse> WaitForAsyncTaskCompletion(global::CyviRel.WaitForAsyncTaskCompletionRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetAsyncTasksRangeResponse> GetAsyncTasksRange(global::CyviRel.GetAsyncTasksRangeRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.GetBackgroundOperationStatusResponse> GetBackgroundOperationStatus(global::CyviRel.GetBackgroundOperationStatusRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.StartBackgroundOperationResponse> StartBackgroundOperation(global::CyviRel.StartBackgroundOperationRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::System.Threading.Tasks.Task<global::CyviRel.WaitForBackgroundOperationCompletionResponse> WaitForBackgroundOperationCompletion(global::CyviRel.WaitForBackgroundOperationCompletionRequest request, grpc::ServerCallContext context)
        {
            throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
        }

    }

    /// <summary>Client for IRPCBackgroundOperationsAdmin</summary>
    public class IRPCBackgroundOperationsAdminClient : grpc::ClientBase<IRPCBackgroundOperationsAdminClient>
    {
        /// <summary>Creates a new client for IRPCBackgroundOperationsAdmin</summary>
        /// <param name="channel">The channel to use to make remote calls.</param>
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public IRPCBackgroundOperationsAdminClient(grpc::ChannelBase channel) : base(channel)
        {
        }
        /// <summary>Creates a new client for IRPCBackgroundOperationsAdmin that uses a custom <c>CallInvoker</c>.</summary>
        /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public IRPCBackgroundOperationsAdminClient(grpc::CallInvoker callInvoker) : base(callInvoker)
        {
        }
        /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        protected IRPCBackgroundOperationsAdminClient() : base()
        {
        }
        /// <summary>Protected constructor to allow creation of configured clients.</summary>
        /// <param name="configuration">The client configuration.</param>
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        protected IRPCBackgroundOperationsAdminClient(ClientBaseConfiguration configuration) : base(configuration)
        {
        }
    
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse CheckAndRegisterMultiServerResponsibility(global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return CheckAndRegisterMultiServerResponsibility(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse CheckAndRegisterMultiServerResponsibility(global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_CheckAndRegisterMultiServerResponsibility, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse> CheckAndRegisterMultiServerResponsibilityAsync(global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return CheckAndRegisterMultiServerResponsibilityAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse> CheckAndRegisterMultiServerResponsibilityAsync(global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_CheckAndRegisterMultiServerResponsibility, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.GetAsyncTasksResponse GetAsyncTasks(global::CyviRel.GetAsyncTasksRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return GetAsyncTasks(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.GetAsyncTasksResponse GetAsyncTasks(global::CyviRel.GetAsyncTasksRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetAsyncTasks, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAsyncTasksResponse> GetAsyncTasksAsync(global::CyviRel.GetAsyncTasksRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return GetAsyncTasksAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAsyncTasksResponse> GetAsyncTasksAsync(global::CyviRel.GetAsyncTasksRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetAsyncTasks, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.GetAsyncTaskResponse GetAsyncTask(global::CyviRel.GetAsyncTaskRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return GetAsyncTask(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.GetAsyncTaskResponse GetAsyncTask(global::CyviRel.GetAsyncTaskRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetAsyncTask, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAsyncTaskResponse> GetAsyncTaskAsync(global::CyviRel.GetAsyncTaskRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return GetAsyncTaskAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAsyncTaskResponse> GetAsyncTaskAsync(global::CyviRel.GetAsyncTaskRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetAsyncTask, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.QueueAndGetLatestAsyncTaskResponse QueueAndGetLatestAsyncTask(global::CyviRel.QueueAndGetLatestAsyncTaskRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return QueueAndGetLatestAsyncTask(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.QueueAndGetLatestAsyncTaskResponse QueueAndGetLatestAsyncTask(global::CyviRel.QueueAndGetLatestAsyncTaskRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_QueueAndGetLatestAsyncTask, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.QueueAndGetLatestAsyncTaskResponse> QueueAndGetLatestAsyncTaskAsync(global::CyviRel.QueueAndGetLatestAsyncTaskRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return QueueAndGetLatestAsyncTaskAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.QueueAndGetLatestAsyncTaskResponse> QueueAndGetLatestAsyncTaskAsync(global::CyviRel.QueueAndGetLatestAsyncTaskRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_QueueAndGetLatestAsyncTask, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.WaitForAsyncTaskCompletionResponse WaitForAsyncTaskCompletion(global::CyviRel.WaitForAsyncTaskCompletionRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return WaitForAsyncTaskCompletion(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.WaitForAsyncTaskCompletionResponse WaitForAsyncTaskCompletion(global::CyviRel.WaitForAsyncTaskCompletionRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_WaitForAsyncTaskCompletion, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.WaitForAsyncTaskCompletionResponse> WaitForAsyncTaskCompletionAsync(global::CyviRel.WaitForAsyncTaskCompletionRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return WaitForAsyncTaskCompletionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.WaitForAsyncTaskCompletionResponse> WaitForAsyncTaskCompletionAsync(global::CyviRel.WaitForAsyncTaskCompletionRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_WaitForAsyncTaskCompletion, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.GetAsyncTasksRangeResponse GetAsyncTasksRange(global::CyviRel.GetAsyncTasksRangeRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return GetAsyncTasksRange(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.GetAsyncTasksRangeResponse GetAsyncTasksRange(global::CyviRel.GetAsyncTasksRangeRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetAsyncTasksRange, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAsyncTasksRangeResponse> GetAsyncTasksRangeAsync(global::CyviRel.GetAsyncTasksRangeRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return GetAsyncTasksRangeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.GetAsyncTasksRangeResponse> GetAsyncTasksRangeAsync(global::CyviRel.GetAsyncTasksRangeRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetAsyncTasksRange, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.GetBackgroundOperationStatusResponse GetBackgroundOperationStatus(global::CyviRel.GetBackgroundOperationStatusRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return GetBackgroundOperationStatus(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.GetBackgroundOperationStatusResponse GetBackgroundOperationStatus(global::CyviRel.GetBackgroundOperationStatusRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetBackgroundOperationStatus, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.GetBackgroundOperationStatusResponse> GetBackgroundOperationStatusAsync(global::CyviRel.GetBackgroundOperationStatusRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return GetBackgroundOperationStatusAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.GetBackgroundOperationStatusResponse> GetBackgroundOperationStatusAsync(global::CyviRel.GetBackgroundOperationStatusRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetBackgroundOperationStatus, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.StartBackgroundOperationResponse StartBackgroundOperation(global::CyviRel.StartBackgroundOperationRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return StartBackgroundOperation(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.StartBackgroundOperationResponse StartBackgroundOperation(global::CyviRel.StartBackgroundOperationRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_StartBackgroundOperation, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.StartBackgroundOperationResponse> StartBackgroundOperationAsync(global::CyviRel.StartBackgroundOperationRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return StartBackgroundOperationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.StartBackgroundOperationResponse> StartBackgroundOperationAsync(global::CyviRel.StartBackgroundOperationRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_StartBackgroundOperation, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.WaitForBackgroundOperationCompletionResponse WaitForBackgroundOperationCompletion(global::CyviRel.WaitForBackgroundOperationCompletionRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return WaitForBackgroundOperationCompletion(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual global::CyviRel.WaitForBackgroundOperationCompletionResponse WaitForBackgroundOperationCompletion(global::CyviRel.WaitForBackgroundOperationCompletionRequest request, grpc::CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_WaitForBackgroundOperationCompletion, null, options, request);
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.WaitForBackgroundOperationCompletionResponse> WaitForBackgroundOperationCompletionAsync(global::CyviRel.WaitForBackgroundOperationCompletionRequest request, grpc::Metadata headers = null, global::System.Nullable<global::System.DateTime> deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
        {
            return WaitForBackgroundOperationCompletionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
        }
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public virtual grpc::AsyncUnaryCall<global::CyviRel.WaitForBackgroundOperationCompletionResponse> WaitForBackgroundOperationCompletionAsync(global::CyviRel.WaitForBackgroundOperationCompletionRequest request, grpc::CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_WaitForBackgroundOperationCompletion, null, options, request);
        }
        /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        protected override IRPCBackgroundOperationsAdminClient NewInstance(ClientBaseConfiguration configuration)
        {
            return new IRPCBackgroundOperationsAdminClient(configuration);
        }
    }

        /// <summary>Creates service definition that can be registered with a server</summary>
        /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public static grpc::ServerServiceDefinition BindService(IRPCBackgroundOperationsAdminBase serviceImpl)
        {
            return grpc::ServerServiceDefinition.CreateBuilder()
                .AddMethod(__Method_CheckAndRegisterMultiServerResponsibility, serviceImpl.CheckAndRegisterMultiServerResponsibility)
                .AddMethod(__Method_GetAsyncTasks, serviceImpl.GetAsyncTasks)
                .AddMethod(__Method_GetAsyncTask, serviceImpl.GetAsyncTask)
                .AddMethod(__Method_QueueAndGetLatestAsyncTask, serviceImpl.QueueAndGetLatestAsyncTask)
                .AddMethod(__Method_WaitForAsyncTaskCompletion, serviceImpl.WaitForAsyncTaskCompletion)
                .AddMethod(__Method_GetAsyncTasksRange, serviceImpl.GetAsyncTasksRange)
                .AddMethod(__Method_GetBackgroundOperationStatus, serviceImpl.GetBackgroundOperationStatus)
                .AddMethod(__Method_StartBackgroundOperation, serviceImpl.StartBackgroundOperation)
                .AddMethod(__Method_WaitForBackgroundOperationCompletion, serviceImpl.WaitForBackgroundOperationCompletion).Build();
        }

        /// <summary>Registers service methods with a service binder, with or without an implementation.</summary>
        /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
        /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
        [System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
        public static void BindService(grpc::ServiceBinderBase serviceBinder, IRPCBackgroundOperationsAdminBase serviceImpl)
        {
            serviceBinder.AddMethod(__Method_CheckAndRegisterMultiServerResponsibility, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.CheckAndRegisterMultiServerResponsibilityRequest, global::CyviRel.CheckAndRegisterMultiServerResponsibilityResponse>(serviceImpl.CheckAndRegisterMultiServerResponsibility));
            serviceBinder.AddMethod(__Method_GetAsyncTasks, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetAsyncTasksRequest, global::CyviRel.GetAsyncTasksResponse>(serviceImpl.GetAsyncTasks));
            serviceBinder.AddMethod(__Method_GetAsyncTask, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetAsyncTaskRequest, global::CyviRel.GetAsyncTaskResponse>(serviceImpl.GetAsyncTask));
            serviceBinder.AddMethod(__Method_QueueAndGetLatestAsyncTask, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.QueueAndGetLatestAsyncTaskRequest, global::CyviRel.QueueAndGetLatestAsyncTaskResponse>(serviceImpl.QueueAndGetLatestAsyncTask));
            serviceBinder.AddMethod(__Method_WaitForAsyncTaskCompletion, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.WaitForAsyncTaskCompletionRequest, global::CyviRel.WaitForAsyncTaskCompletionResponse>(serviceImpl.WaitForAsyncTaskCompletion));
            serviceBinder.AddMethod(__Method_GetAsyncTasksRange, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetAsyncTasksRangeRequest, global::CyviRel.GetAsyncTasksRangeResponse>(serviceImpl.GetAsyncTasksRange));
            serviceBinder.AddMethod(__Method_GetBackgroundOperationStatus, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.GetBackgroundOperationStatusRequest, global::CyviRel.GetBackgroundOperationStatusResponse>(serviceImpl.GetBackgroundOperationStatus));
            serviceBinder.AddMethod(__Method_StartBackgroundOperation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.StartBackgroundOperationRequest, global::CyviRel.StartBackgroundOperationResponse>(serviceImpl.StartBackgroundOperation));
            serviceBinder.AddMethod(__Method_WaitForBackgroundOperationCompletion, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::CyviRel.WaitForBackgroundOperationCompletionRequest, global::CyviRel.WaitForBackgroundOperationCompletionResponse>(serviceImpl.WaitForBackgroundOperationCompletion));
        }
    }
}
