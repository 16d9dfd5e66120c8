using System;
using System.Collections.Generic;

namespace CyviRel.ReplicationTransport
{
	/// <summary>
	/// Carries the paths of the package files found corrupted or missing.
	/// </summary>
	public class CorruptionDetectedEventArgs : EventArgs
	{
		public IReadOnlyList<string> CorruptedFiles { get; }

		public CorruptionDetectedEventArgs(IReadOnlyList<string> corruptedFiles)
		{
			this.CorruptedFiles = corruptedFiles;
		}
	}
}
