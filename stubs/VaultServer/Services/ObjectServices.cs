// Stand-in for the vault server, which can't be had here (see README): its object type and object services, answered from the in-memory vault.
using System;
using System.Linq;
using System.Threading.Tasks;
using CyviRel;
using Grpc.Core;

namespace VaultServer.Services
{
	/// <summary>IRPCObjectTypes: the object types of the session's vault; documents are the one type whose objects have files.</summary>
	public sealed class ObjectTypesService : IRPCObjectTypes.IRPCObjectTypesBase
	{
		private readonly VaultState state;

		public ObjectTypesService(VaultState state)
		{
			this.state = state;
		}

		public override Task<GetObjectTypeResponse> GetObjectType(GetObjectTypeRequest request, ServerCallContext context)
		{
			ObjectOperationsService.SessionVault(state, context);
			if (request.ObjectType != Vault.DocumentType)
				throw VaultErrors.Create(StatusCode.NotFound, $"The object type {request.ObjectType} does not exist.");
			return Task.FromResult(new GetObjectTypeResponse
			{
				Putf8Szobjtypebasic = new ValueList { Id = Vault.DocumentType, NameSingular = "Document", Options = new OBJTYPEFLAGS { CanHaveFiles = true } }
			});
		}
	}

	/// <summary>IRPCObjectOperations: the latest version of an object of the session's vault.</summary>
	public sealed class ObjectOperationsService : IRPCObjectOperations.IRPCObjectOperationsBase
	{
		private readonly VaultState state;

		public ObjectOperationsService(VaultState state)
		{
			this.state = state;
		}

		public override Task<GetObjectInfoResponse> GetObjectInfo(GetObjectInfoRequest request, ServerCallContext context)
		{
			var vault = SessionVault(state, context);
			var vaultObject = vault.Objects.FirstOrDefault(o => o.Type == request.ObjId?.Type && o.Id == request.ObjId.ItemId?.InternalId)
				?? throw VaultErrors.Create(StatusCode.NotFound, "The object does not exist.");
			return Task.FromResult(new GetObjectInfoResponse
			{
				ObjectInfo = new ObjectVersionEx { VersionInfo = new ObjectVersion { Title = vaultObject.Title, IsSingleFileObject = vaultObject.Files.Count == 1 } }
			});
		}

		public static Vault SessionVault(VaultState state, ServerCallContext context)
		{
			return state.FindVault(SessionCheck.Require(state, context).Vault ?? Guid.Empty)
				?? throw VaultErrors.Create(StatusCode.FailedPrecondition, "The session is not logged in to a vault.");
		}
	}
}
