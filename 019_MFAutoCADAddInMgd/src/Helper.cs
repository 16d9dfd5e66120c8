using System;
using CyviRel.Common;

namespace MFAutoCADAddInMgd
{
	/// <summary>
	/// Reports the errors the add-in catches in the host's callbacks, where no caller is left to take them.
	/// </summary>
	public static class Helper
	{
		/// <summary>Writes the error to the event log.</summary>
		public static void Error(Exception e)
		{
			EventLogHelper.CreateEventLogErrorEntry(e);
		}
	}
}
