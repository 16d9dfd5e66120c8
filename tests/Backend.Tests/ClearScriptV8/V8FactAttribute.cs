using System;
using System.Runtime.InteropServices;
using Microsoft.ClearScript.V8;
using Xunit;

namespace Backend.Tests.ClearScriptV8
{
	/// <summary>
	/// A test that runs JavaScript in V8. ClearScript's V8 native library is served for linux-x64 only: where it does
	/// not load (this arm64 machine), the test is skipped with the reason.
	/// </summary>
	public sealed class V8FactAttribute : FactAttribute
	{
		private static readonly Lazy<string> missing = new Lazy<string>(() =>
		{
			try
			{
				new V8ScriptEngine().Dispose();
				return null;
			}
			catch (Exception ex)
			{
				return $"ClearScript's V8 native library is served for linux-x64 only and does not load on {RuntimeInformation.RuntimeIdentifier}: {ex.GetBaseException().Message.Split('\n')[0]}";
			}
		});

		public V8FactAttribute()
		{
			if (missing.Value != null)
				Skip = missing.Value;
		}
	}
}
