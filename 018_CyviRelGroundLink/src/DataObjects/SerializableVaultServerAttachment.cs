using CyviRelAPI;
using System;

namespace CyviRel.GroundLink.DataObjects
{
   /// <summary>
   /// Serializable "server attachment" object.
   /// </summary>
   [Serializable]
   public class SerializableVaultServerAttachment
   {
      /// <summary>
      /// Server ID.
      /// </summary>
      public string ServerId { get; set; }

      /// <summary>
      /// Host name.
      /// </summary>
      public string HostName { get; set; }

      /// <summary>
      /// True, if this server is the current master server for the vault.
      /// </summary>
      public bool IsCurrent { get; set; }

      /// <summary>
      /// Latest timestamp on the server.
      /// </summary>
      public DateTime LatestTimestamp { get; set; }

      public SerializableVaultServerAttachment()
      {
      }

      public SerializableVaultServerAttachment(VaultServerAttachment attachment)
      {
         // A null attachment is rejected here, so SetServerAttachments fails on a null item.
         if (attachment == null)
            throw new ArgumentNullException(nameof(attachment));

         this.ServerId = attachment.ServerID;
         this.HostName = attachment.HostName;
         this.IsCurrent = attachment.IsCurrent;
         SetLatestTimestamp(attachment.LatestTimestamp);
      }

      /// <summary>
      /// Set <see cref="LatestTimestamp"/> based on an M-Files timestamp, interpreted as UTC.
      /// </summary>
      /// <param name="timestamp">Timestamp.</param>
      public void SetLatestTimestamp(Timestamp timestamp)
      {
         // Fields are taken as UTC without conversion. Fraction is divided by one million to get
         // milliseconds, so it is treated as nanoseconds; e.g. 500000000 adds 500 ms. Out-of-range
         // parts make the DateTime constructor throw.
         LatestTimestamp = new DateTime(
            (int)timestamp.Year,
            (int)timestamp.Month,
            (int)timestamp.Day,
            (int)timestamp.Hour,
            (int)timestamp.Minute,
            (int)timestamp.Second,
            DateTimeKind.Utc).AddMilliseconds(timestamp.Fraction / 1000000.0);
      }

      /// <summary>
      /// All members are strings, bools or DateTime, so a member-wise copy is fully independent.
      /// </summary>
      public SerializableVaultServerAttachment Clone()
      {
         return new SerializableVaultServerAttachment
         {
            ServerId = this.ServerId,
            HostName = this.HostName,
            IsCurrent = this.IsCurrent,
            LatestTimestamp = this.LatestTimestamp
         };
      }
   }
}
