/*
 * Identifies a remote vault by GUID and name. Equality and hashing use only the GUID, so instances
 * that differ only by name compare equal and hash alike.
 */
using System;

namespace CyviRel.GroundLink
{
   /// <summary>
   /// Information about remote vault.
   /// </summary>
   public class RemoteVaultInfo : IEquatable<RemoteVaultInfo>
   {
      /// <summary>
      /// GUID of remote vault.
      /// </summary>
      public Guid Guid { get; set; }

      /// <summary>
      /// Name of the remote vault.
      /// </summary>
      public string Name { get; set; }
      
      public RemoteVaultInfo()
      {
      }

      public RemoteVaultInfo(Guid guid, string name)
      {
         Guid = guid;
         Name = name;
      }

      public bool Equals(RemoteVaultInfo other)
      {
         // A null argument yields false rather than throwing.
         if (other == null)
            return false;

         return Guid == other.Guid;
      }

      public override bool Equals(object obj)
      {
         return Equals(obj as RemoteVaultInfo);
      }

      public override int GetHashCode()
      {
         return Guid.GetHashCode();
      }

      public override string ToString()
      {
         // The "B" format writes the GUID in braces with hyphens.
         return String.Format(
            "Remote Vault: {0} {1}",
            Name, Guid.ToString("B"));
      }
   }

}
