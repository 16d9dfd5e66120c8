using System;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Details about remote application.
   /// </summary>
   [Serializable]
   public class RemoteApplicationInfo : IEquatable<RemoteApplicationInfo>
   {
      /// <summary>
      /// GUID of Remote vault.
      /// </summary>
      public Guid VaultGuid { get; set; }

      /// <summary>
      /// Name of Remote vault.
      /// </summary>
      public string VaultName { get; set; }

      /// <summary>
      /// GUID of Remote service.
      /// </summary>
      public Guid ApplicationGuid { get; set; }
      
      /// <summary>
      /// Name of Remote service.
      /// </summary>
      public string ApplicationName { get; set; }

      /// <summary>
      /// Get connection settings of the remote M-Files server.
      /// </summary>
      public CyviRelConnectionSettings ConnectionSettings { get; set; }

      /// <summary>
      /// RemoteApplication ID, will be automatically assigned by Cloud Agent.
      /// </summary>
      public string RemotingId { get; set; }

      /// <summary>
      /// Helper to access <see cref="VaultName"/> and <see cref="VaultGuid"/> properties
      /// as <see cref="RemoteVaultInfo"/>.
      /// </summary>
      public RemoteVaultInfo RemoteVaultInfo
      {
         // Builds a new instance on every read, so changing the returned object does not change
         // this info; assign it back to apply.
         get => new RemoteVaultInfo(VaultGuid, VaultName);
         set
         {
            // Assigning null resets VaultGuid to the empty GUID and VaultName to null.
            VaultGuid = value?.Guid ?? new Guid();
            VaultName = value?.Name;
         }
      }

      /// <summary>
      /// ConnectionSettings is cloned, so the copy can be changed without touching the original
      /// settings.
      /// </summary>
      public RemoteApplicationInfo Clone()
      {
         return new RemoteApplicationInfo
         {
            VaultGuid = this.VaultGuid,
            VaultName = this.VaultName,
            ApplicationGuid = this.ApplicationGuid,
            ApplicationName = this.ApplicationName,
            RemotingId = this.RemotingId,
            ConnectionSettings = this.ConnectionSettings == null ? null : this.ConnectionSettings.Clone()
         };
      }

      /// <summary>
      /// Identity is the vault GUID plus the application GUID only; names, settings and RemotingId
      /// do not affect equality.
      /// </summary>
      public bool Equals(RemoteApplicationInfo other)
      {
         if (other == null)
            return false;

         return VaultGuid == other.VaultGuid && ApplicationGuid == other.ApplicationGuid;
      }

      public override bool Equals(object obj)
      {
         return Equals(obj as RemoteApplicationInfo); 
      }

      /// <summary>
      /// Hash is built from the same two GUIDs used by Equals, keeping dictionary and set lookups
      /// consistent.
      /// </summary>
      public override int GetHashCode()
      {
         return String.Format("{0}{1}", VaultGuid, ApplicationGuid).GetHashCode();
      }

      public override string ToString()
      {
         return String.Format(
            "Remote Vault: {0} {1}\n" +
            "Remote Application: {2} {3}\n" +
            "Remoting ID: {4}", 
            VaultName, VaultGuid.ToString("B"),
            ApplicationName, ApplicationGuid.ToString("B"),
            RemotingId);
      }
   }
}
