using Grpc.Core;
using System;
using System.CodeDom.Compiler;
using System.Threading;

namespace CyviRel
{
	public static partial class IRPCObjectOperations
	{
		public partial class IRPCObjectOperationsClient : ClientBase<IRPCObjectOperationsClient>
		{
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<UpdatePropertyResponse> UpdatePropertyAsync(UpdatePropertyRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<UpdatePropertyRequest, UpdatePropertyResponse>(IRPCObjectOperations.__Method_UpdateProperty, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual RemovePropertyResponse RemoveProperty(RemovePropertyRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return RemoveProperty(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual RemovePropertyResponse RemoveProperty(RemovePropertyRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<RemovePropertyRequest, RemovePropertyResponse>(IRPCObjectOperations.__Method_RemoveProperty, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<RemovePropertyResponse> RemovePropertyAsync(RemovePropertyRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return RemovePropertyAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<RemovePropertyResponse> RemovePropertyAsync(RemovePropertyRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<RemovePropertyRequest, RemovePropertyResponse>(IRPCObjectOperations.__Method_RemoveProperty, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual SetObjectLevelPropertyResponse SetObjectLevelProperty(SetObjectLevelPropertyRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return SetObjectLevelProperty(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual SetObjectLevelPropertyResponse SetObjectLevelProperty(SetObjectLevelPropertyRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<SetObjectLevelPropertyRequest, SetObjectLevelPropertyResponse>(IRPCObjectOperations.__Method_SetObjectLevelProperty, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<SetObjectLevelPropertyResponse> SetObjectLevelPropertyAsync(SetObjectLevelPropertyRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return SetObjectLevelPropertyAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<SetObjectLevelPropertyResponse> SetObjectLevelPropertyAsync(SetObjectLevelPropertyRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<SetObjectLevelPropertyRequest, SetObjectLevelPropertyResponse>(IRPCObjectOperations.__Method_SetObjectLevelProperty, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual UpdateObjectModificationInfoResponse UpdateObjectModificationInfo(UpdateObjectModificationInfoRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return UpdateObjectModificationInfo(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual UpdateObjectModificationInfoResponse UpdateObjectModificationInfo(UpdateObjectModificationInfoRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<UpdateObjectModificationInfoRequest, UpdateObjectModificationInfoResponse>(IRPCObjectOperations.__Method_UpdateObjectModificationInfo, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<UpdateObjectModificationInfoResponse> UpdateObjectModificationInfoAsync(UpdateObjectModificationInfoRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return UpdateObjectModificationInfoAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<UpdateObjectModificationInfoResponse> UpdateObjectModificationInfoAsync(UpdateObjectModificationInfoRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<UpdateObjectModificationInfoRequest, UpdateObjectModificationInfoResponse>(IRPCObjectOperations.__Method_UpdateObjectModificationInfo, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual SetFavoritesMultipleResponse SetFavoritesMultiple(SetFavoritesMultipleRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return SetFavoritesMultiple(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual SetFavoritesMultipleResponse SetFavoritesMultiple(SetFavoritesMultipleRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<SetFavoritesMultipleRequest, SetFavoritesMultipleResponse>(IRPCObjectOperations.__Method_SetFavoritesMultiple, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<SetFavoritesMultipleResponse> SetFavoritesMultipleAsync(SetFavoritesMultipleRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return SetFavoritesMultipleAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<SetFavoritesMultipleResponse> SetFavoritesMultipleAsync(SetFavoritesMultipleRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<SetFavoritesMultipleRequest, SetFavoritesMultipleResponse>(IRPCObjectOperations.__Method_SetFavoritesMultiple, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual GetObjectInfoResponse GetObjectInfo(GetObjectInfoRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return GetObjectInfo(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual GetObjectInfoResponse GetObjectInfo(GetObjectInfoRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<GetObjectInfoRequest, GetObjectInfoResponse>(IRPCObjectOperations.__Method_GetObjectInfo, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<GetObjectInfoResponse> GetObjectInfoAsync(GetObjectInfoRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return GetObjectInfoAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<GetObjectInfoResponse> GetObjectInfoAsync(GetObjectInfoRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<GetObjectInfoRequest, GetObjectInfoResponse>(IRPCObjectOperations.__Method_GetObjectInfo, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual CheckAccessResponse CheckAccess(CheckAccessRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return CheckAccess(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual CheckAccessResponse CheckAccess(CheckAccessRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<CheckAccessRequest, CheckAccessResponse>(IRPCObjectOperations.__Method_CheckAccess, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<CheckAccessResponse> CheckAccessAsync(CheckAccessRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return CheckAccessAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<CheckAccessResponse> CheckAccessAsync(CheckAccessRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<CheckAccessRequest, CheckAccessResponse>(IRPCObjectOperations.__Method_CheckAccess, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual GetSecurityResponse GetSecurity(GetSecurityRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return GetSecurity(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual GetSecurityResponse GetSecurity(GetSecurityRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<GetSecurityRequest, GetSecurityResponse>(IRPCObjectOperations.__Method_GetSecurity, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<GetSecurityResponse> GetSecurityAsync(GetSecurityRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return GetSecurityAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<GetSecurityResponse> GetSecurityAsync(GetSecurityRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<GetSecurityRequest, GetSecurityResponse>(IRPCObjectOperations.__Method_GetSecurity, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual GetSecurityOfMultipleObjectsResponse GetSecurityOfMultipleObjects(GetSecurityOfMultipleObjectsRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return GetSecurityOfMultipleObjects(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual GetSecurityOfMultipleObjectsResponse GetSecurityOfMultipleObjects(GetSecurityOfMultipleObjectsRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<GetSecurityOfMultipleObjectsRequest, GetSecurityOfMultipleObjectsResponse>(IRPCObjectOperations.__Method_GetSecurityOfMultipleObjects, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<GetSecurityOfMultipleObjectsResponse> GetSecurityOfMultipleObjectsAsync(GetSecurityOfMultipleObjectsRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return GetSecurityOfMultipleObjectsAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<GetSecurityOfMultipleObjectsResponse> GetSecurityOfMultipleObjectsAsync(GetSecurityOfMultipleObjectsRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<GetSecurityOfMultipleObjectsRequest, GetSecurityOfMultipleObjectsResponse>(IRPCObjectOperations.__Method_GetSecurityOfMultipleObjects, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual ChangeSecurityResponse ChangeSecurity(ChangeSecurityRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return ChangeSecurity(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual ChangeSecurityResponse ChangeSecurity(ChangeSecurityRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<ChangeSecurityRequest, ChangeSecurityResponse>(IRPCObjectOperations.__Method_ChangeSecurity, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<ChangeSecurityResponse> ChangeSecurityAsync(ChangeSecurityRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return ChangeSecurityAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<ChangeSecurityResponse> ChangeSecurityAsync(ChangeSecurityRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<ChangeSecurityRequest, ChangeSecurityResponse>(IRPCObjectOperations.__Method_ChangeSecurity, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AddObjectFileResponse AddObjectFile(AddObjectFileRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return AddObjectFile(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AddObjectFileResponse AddObjectFile(AddObjectFileRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<AddObjectFileRequest, AddObjectFileResponse>(IRPCObjectOperations.__Method_AddObjectFile, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<AddObjectFileResponse> AddObjectFileAsync(AddObjectFileRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return AddObjectFileAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<AddObjectFileResponse> AddObjectFileAsync(AddObjectFileRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<AddObjectFileRequest, AddObjectFileResponse>(IRPCObjectOperations.__Method_AddObjectFile, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual RemoveObjectFileResponse RemoveObjectFile(RemoveObjectFileRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return RemoveObjectFile(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual RemoveObjectFileResponse RemoveObjectFile(RemoveObjectFileRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<RemoveObjectFileRequest, RemoveObjectFileResponse>(IRPCObjectOperations.__Method_RemoveObjectFile, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<RemoveObjectFileResponse> RemoveObjectFileAsync(RemoveObjectFileRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return RemoveObjectFileAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<RemoveObjectFileResponse> RemoveObjectFileAsync(RemoveObjectFileRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<RemoveObjectFileRequest, RemoveObjectFileResponse>(IRPCObjectOperations.__Method_RemoveObjectFile, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual RenameObjectFileResponse RenameObjectFile(RenameObjectFileRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return RenameObjectFile(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual RenameObjectFileResponse RenameObjectFile(RenameObjectFileRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<RenameObjectFileRequest, RenameObjectFileResponse>(IRPCObjectOperations.__Method_RenameObjectFile, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<RenameObjectFileResponse> RenameObjectFileAsync(RenameObjectFileRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return RenameObjectFileAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<RenameObjectFileResponse> RenameObjectFileAsync(RenameObjectFileRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<RenameObjectFileRequest, RenameObjectFileResponse>(IRPCObjectOperations.__Method_RenameObjectFile, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual GetObjectFilesResponse GetObjectFiles(GetObjectFilesRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return GetObjectFiles(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual GetObjectFilesResponse GetObjectFiles(GetObjectFilesRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<GetObjectFilesRequest, GetObjectFilesResponse>(IRPCObjectOperations.__Method_GetObjectFiles, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<GetObjectFilesResponse> GetObjectFilesAsync(GetObjectFilesRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return GetObjectFilesAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<GetObjectFilesResponse> GetObjectFilesAsync(GetObjectFilesRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<GetObjectFilesRequest, GetObjectFilesResponse>(IRPCObjectOperations.__Method_GetObjectFiles, null, options, request);
			}

			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual UploadFileResponse UploadFile(UploadFileRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return UploadFile(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual UploadFileResponse UploadFile(UploadFileRequest request, CallOptions options)
			{
				return CallInvoker.BlockingUnaryCall<UploadFileRequest, UploadFileResponse>(IRPCObjectOperations.__Method_UploadFile, null, options, request);
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<UploadFileResponse> UploadFileAsync(UploadFileRequest request, Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default(CancellationToken))
			{
				return UploadFileAsync(request, new CallOptions(headers: headers, deadline: deadline, cancellationToken: cancellationToken));
			}
			[GeneratedCode("grpc_csharp_plugin", null)]
			public virtual AsyncUnaryCall<UploadFileResponse> UploadFileAsync(UploadFileRequest request, CallOptions options)
			{
				return CallInvoker.AsyncUnaryCall<UploadFileRequest, UploadFileResponse>(IRPCObjectOperations.__Method_UploadFile, null, options, request);
			}
		}
	}
}
