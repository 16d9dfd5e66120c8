// Stand-in for the vault server, which can't be had here (see README): its WOPI services: sessions, locks, downloads, uploads, containers.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CyviRel;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace VaultServer.Services
{
	/// <summary>
	/// IRPCWOPIOperationsPublic: what a WOPI host asks with a WOPI key: the user session behind an access token,
	/// the file's lock, its content in blocks, an upload in blocks and its commit, the check-in, and the
	/// containers that a container access token reaches.
	/// </summary>
	public sealed class WOPIOperationsPublicService : IRPCWOPIOperationsPublic.IRPCWOPIOperationsPublicBase
	{
		private readonly VaultState state;

		public WOPIOperationsPublicService(VaultState state)
		{
			this.state = state;
		}

		public override Task<GetWOPIUserSessionResponse> GetWOPIUserSession(GetWOPIUserSessionRequest request, ServerCallContext context)
		{
			WopiSession session;
			if (request.Type == WOPITokenType.WopicontainerToken)
			{
				// A file reached through a container: a session of the token's account on that file.
				var token = WopiKeys.Container(state, request.Pwszkey);
				var vaultObject = WopiKeys.ObjectsIn(token).FirstOrDefault(o => o.Type == request.Objid?.Type && o.Id == request.Objid.ItemId?.InternalId);
				var file = vaultObject?.Files.FirstOrDefault(f => f.Id == request.FileId)
					?? throw VaultErrors.Create(StatusCode.NotFound, "The file is not in the container.");
				session = state.WopiSessions.Values.FirstOrDefault(s => s.File == file && s.AccountName == token.AccountName && s.Action == WOPIActionType.Edit)
					?? state.OpenWopiSession(token.Vault, vaultObject, file, token.AccountName, WOPIActionType.Edit);
			}
			else
				session = WopiKeys.Session(state, request.Pwszkey);
			return Task.FromResult(new GetWOPIUserSessionResponse
			{
				WopiUserSession = new WOPIUserSession
				{
					WopiUserSessionKey = session.Key, WopiAccesskey = session.AccessKey, UserAccountName = session.AccountName,
					ActionType = session.Action, IsEditAllowed = session.EditAllowed, AdditionalData = new WOPIClientAdditionalData()
				}
			});
		}

		public override Task<GetLockForWOPIResponse> GetLockForWOPI(GetLockForWOPIRequest request, ServerCallContext context)
		{
			var held = WopiKeys.Session(state, request.WopiUserSessionKey).File.Lock;
			return Task.FromResult(new GetLockForWOPIResponse { Info = held == null ? null : new WOPILock { Lock = held } });
		}

		public override Task<SetLockForWOPIResponse> SetLockForWOPI(SetLockForWOPIRequest request, ServerCallContext context)
		{
			var file = WopiKeys.Editable(state, request.WopiUserSessionKey).File;
			lock (file)
			{
				if (file.Lock != null && file.Lock != request.Lock)
					throw VaultErrors.Create(StatusCode.FailedPrecondition, "The file is locked by another WOPI lock.");
				file.Lock = request.Lock;
			}
			return Task.FromResult(new SetLockForWOPIResponse());
		}

		public override Task<RemoveLockForWOPIResponse> RemoveLockForWOPI(RemoveLockForWOPIRequest request, ServerCallContext context)
		{
			WopiKeys.Session(state, request.WopiUserSessionKey).File.Lock = null;
			return Task.FromResult(new RemoveLockForWOPIResponse());
		}

		public override Task<WOPIDownloadFile_BeginResponse> WOPIDownloadFile_Begin(WOPIDownloadFile_BeginRequest request, ServerCallContext context)
		{
			var content = WopiKeys.Session(state, request.WopiUserSessionKey).File.Content;
			var id = state.NextTransferId();
			state.Downloads[id] = content;
			return Task.FromResult(new WOPIDownloadFile_BeginResponse { DownloadId = id, FileSize = content.Length });
		}

		/// <summary>A block of an open download; a read at or past its end completes the download.</summary>
		public override Task<WOPIDownloadFile_ReadBlockResponse> WOPIDownloadFile_ReadBlock(WOPIDownloadFile_ReadBlockRequest request, ServerCallContext context)
		{
			WopiKeys.Session(state, request.WopiUserSessionKey);
			if (!state.Downloads.TryGetValue(request.DownloadId, out var content))
				throw VaultErrors.Create(StatusCode.NotFound, $"No download {request.DownloadId} is open.");
			if (request.Offset >= content.Length)
			{
				state.Downloads.TryRemove(request.DownloadId, out _);
				return Task.FromResult(new WOPIDownloadFile_ReadBlockResponse());
			}
			var length = (int)Math.Min(request.BlockSize, content.Length - request.Offset);
			return Task.FromResult(new WOPIDownloadFile_ReadBlockResponse { Data = ByteString.CopyFrom(content, (int)request.Offset, length) });
		}

		/// <summary>Upload id 0 opens an upload; later calls write their block at its offset.</summary>
		public override Task<WOPIUploadFileResponse> WOPIUploadFile(WOPIUploadFileRequest request, ServerCallContext context)
		{
			WopiKeys.Editable(state, request.WopiUserSessionKey);
			var id = request.UploadId;
			if (id == 0)
				state.Uploads[id = state.NextTransferId()] = new MemoryStream();
			else if (!state.Uploads.TryGetValue(id, out var upload))
				throw VaultErrors.Create(StatusCode.NotFound, $"No upload {id} is open.");
			else
				lock (upload)
				{
					upload.Position = request.Offset;
					request.Data.WriteTo(upload);
				}
			return Task.FromResult(new WOPIUploadFileResponse { UploadId = id });
		}

		public override Task<WOPIUploadFileCommitResponse> WOPIUploadFileCommit(WOPIUploadFileCommitRequest request, ServerCallContext context)
		{
			var file = WopiKeys.Editable(state, request.WopiUserSessionKey).File;
			if (!state.Uploads.TryRemove(request.UploadId, out var upload))
				throw VaultErrors.Create(StatusCode.NotFound, $"No upload {request.UploadId} is open.");
			file.Content = upload.ToArray();
			file.ChangedUtc = DateTime.UtcNow;
			return Task.FromResult(new WOPIUploadFileCommitResponse());
		}

		/// <summary>The stand-in keeps no check-outs: a file written through WOPI is in at once, so this only checks the key.</summary>
		public override Task<WOPIFileCheckInResponse> WOPIFileCheckIn(WOPIFileCheckInRequest request, ServerCallContext context)
		{
			WopiKeys.Session(state, request.Key);
			return Task.FromResult(new WOPIFileCheckInResponse());
		}

		public override Task<GetContainerInfoResponse> GetContainerInfo(GetContainerInfoRequest request, ServerCallContext context)
		{
			var token = WopiKeys.Container(state, request.ContainerAccessToken);
			var vaultObject = WopiKeys.ContainerObject(token);
			return Task.FromResult(new GetContainerInfoResponse
			{
				WopiContainerInfo = new WOPIContainerInfo
				{
					ContainerName = vaultObject?.Title ?? token.Vault.DnsNames.FirstOrDefault() ?? token.Vault.Guid.ToString(),
					ContainerPath = token.Path, ContainerAccessToken = request.ContainerAccessToken
				}
			});
		}

		/// <summary>
		/// A view's container holds its objects: those with one file show that file, the others are containers of
		/// their own; an object's container holds its files.
		/// </summary>
		public override Task<GetContainerContentResponse> GetContainerContent(GetContainerContentRequest request, ServerCallContext context)
		{
			var token = WopiKeys.Container(state, request.ContainerAccessToken);
			var content = new WOPIContainerContent();
			var inObject = WopiKeys.ContainerObject(token) != null;
			foreach (var vaultObject in WopiKeys.ObjectsIn(token))
			{
				var id = new ObjID { Type = vaultObject.Type, ItemId = new ItemID { InternalId = vaultObject.Id } };
				if (!inObject && vaultObject.Files.Count != 1)
				{
					content.Containers.Add(new WOPIContainer
					{
						ObjId = id, ContainerName = vaultObject.Title,
						ContainerAccessToken = WopiKeys.NewContainer(state, token.Vault, $"{token.Path}/{vaultObject.Type};{vaultObject.Id}", token.AccountName)
					});
					continue;
				}
				foreach (var file in vaultObject.Files)
					content.ContainerFiles.Add(new WOPIContainerFile
					{
						ObjId = id, ContainerAccessToken = request.ContainerAccessToken,
						File = new CyviRel.File
						{
							Title = file.Title, Extension = file.Extension, Size = file.Content.Length,
							FileVer = new FileVer { FileId = new FileID { InternalId = file.Id } },
							WrittenAtUtc = Timestamp.FromDateTime(file.ChangedUtc), ChangedAtUtc = Timestamp.FromDateTime(file.ChangedUtc)
						}
					});
			}
			return Task.FromResult(new GetContainerContentResponse { WopiContainerContent = content });
		}
	}

	/// <summary>IRPCWOPIOperations: container access tokens, made for the vault that the call's session is in.</summary>
	public sealed class WOPIOperationsService : IRPCWOPIOperations.IRPCWOPIOperationsBase
	{
		private readonly VaultState state;

		public WOPIOperationsService(VaultState state)
		{
			this.state = state;
		}

		public override Task<CreateContainerAccessTokenResponse> CreateContainerAccessToken(CreateContainerAccessTokenRequest request, ServerCallContext context)
		{
			var session = SessionCheck.Require(state, context);
			var vault = ObjectOperationsService.SessionVault(state, context);
			var key = WopiKeys.NewContainer(state, vault, request.ContainerPath, session.AccountName);
			return Task.FromResult(new CreateContainerAccessTokenResponse
			{
				WopiContainerTokenInfo = new WOPIContainerTokenInfo
				{
					ContainerAccessToken = key, UserId = session.AccountName, UserName = session.AccountName,
					ExpirationTime = Timestamp.FromDateTime(state.ContainerTokens[key].ExpiresUtc)
				}
			});
		}
	}

	/// <summary>IRPCSharedLinksPublic: the file that a WOPI access key of a vault opens.</summary>
	public sealed class SharedLinksPublicService : IRPCSharedLinksPublic.IRPCSharedLinksPublicBase
	{
		private readonly VaultState state;

		public SharedLinksPublicService(VaultState state)
		{
			this.state = state;
		}

		public override Task<GetWOPIFileInfoResponse> GetWOPIFileInfo(GetWOPIFileInfoRequest request, ServerCallContext context)
		{
			var session = state.WopiSessions.Values.FirstOrDefault(s => s.AccessKey == request.AccessKey
				&& Guid.TryParse(request.Vault, out var vault) && vault == s.Vault.Guid)
				?? throw VaultErrors.Create(StatusCode.Unauthenticated, WopiKeys.InvalidLink);
			var file = session.File;
			return Task.FromResult(new GetWOPIFileInfoResponse
			{
				Result = new WOPIFileInfo { Title = file.Title, Extension = file.Extension, ChangeTime = Timestamp.FromDateTime(file.ChangedUtc), LogicalSize = file.Content.Length }
			});
		}
	}

	/// <summary>Finds what WOPI keys and container access tokens stand for; a key that stands for nothing fails as an invalid link.</summary>
	public static class WopiKeys
	{
		public const string InvalidLink = "The link is either expired or invalid.";
		private static readonly TimeSpan ContainerTokenLifetime = TimeSpan.FromHours(10);

		public static WopiSession Session(VaultState state, string key)
		{
			return state.WopiSessions.TryGetValue(key ?? "", out var session) ? session : throw VaultErrors.Create(StatusCode.Unauthenticated, InvalidLink);
		}

		/// <summary>A session that may change its file.</summary>
		public static WopiSession Editable(VaultState state, string key)
		{
			var session = Session(state, key);
			return session.EditAllowed ? session : throw VaultErrors.Create(StatusCode.PermissionDenied, "The file is open for viewing only.");
		}

		public static ContainerToken Container(VaultState state, string key)
		{
			if (state.ContainerTokens.TryGetValue(key ?? "", out var token) && token.ExpiresUtc > DateTime.UtcNow)
				return token;
			throw VaultErrors.Create(StatusCode.Unauthenticated, InvalidLink);
		}

		public static string NewContainer(VaultState state, Vault vault, string path, string accountName)
		{
			var token = new ContainerToken { Vault = vault, Path = path, AccountName = accountName, ExpiresUtc = DateTime.UtcNow + ContainerTokenLifetime };
			ContainerObject(token);
			var key = VaultState.NewKey(vault);
			state.ContainerTokens[key] = token;
			return key;
		}

		/// <summary>The object whose container a path below a view names ("/V14/0;5"), or null for the view itself ("/V14").</summary>
		public static VaultObject ContainerObject(ContainerToken token)
		{
			var segments = token.Path.Split('/', StringSplitOptions.RemoveEmptyEntries);
			if (segments.Length == 1)
				return null;
			var id = segments.Length == 2 ? segments[1].Split(';') : null;
			return token.Vault.Objects.FirstOrDefault(o => id?.Length == 2 && $"{o.Type}" == id[0] && $"{o.Id}" == id[1])
				?? throw VaultErrors.Create(StatusCode.NotFound, $"No container has the path {token.Path}.");
		}

		public static VaultObject[] ObjectsIn(ContainerToken token)
		{
			var vaultObject = ContainerObject(token);
			lock (token.Vault.Objects)
				return vaultObject != null ? new[] { vaultObject } : token.Vault.Objects.ToArray();
		}
	}
}
