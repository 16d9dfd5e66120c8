/*
 * Serializable carrier for downloaded bytes; null or zero-length content counts as empty.
 */
using System;

namespace CyviRel.GroundLink
{
   [Serializable]
   public class BinaryResponse
   {
      public byte[] Content { get; set; }

      public bool IsEmpty => Content == null || Content.Length == 0;

      public string Created { get; set; } = System.DateTime.Now.ToFileTimeUtc().ToString();
   }
}
