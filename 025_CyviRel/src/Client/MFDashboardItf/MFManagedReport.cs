/*
 * Defines the COM contract for an embedded report view: a caller drives the view through
 * IMFManagedReport and hands it an IMFSSRSDataSource in Initialize, through which the view can
 * fetch parameter values, login details, display settings and localized text and report readiness,
 * errors and refresh state. Both interfaces derive from IUnknown only, so each method's position
 * fixes its vtable slot and must match the native declaration. The enums and structs cross that
 * boundary by value, so their member order and numbers are part of the contract too.
 */
namespace CyviRel.Client.MFDashboardItf
{
	//unmanaged IMFManagedReport interface
	//-------------------------------------
	[System.Runtime.InteropServices.Guid(Common.Definitions.ComGuids.UUID_STRING_IMFManagedReport)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMFManagedReport
	{
		void Initialize(
			System.IntPtr parentWindowHwnd,
			int posX,
			int posY,
			int width,
			int height,
			IMFSSRSDataSource paramDataSource,
			ReportLayoutHint layoutHint,
			int networkTimeoutMs,
			int renderingTimeoutMs,
			int timeoutRetryCount
		);
		void Uninitialize();
		void NotifyResize(int posX, int posY, int width, int height);
		/// <summary>
		/// The URL travels as a BSTR, which the calling side allocates and owns.
		/// </summary>
		void SetSSRSContent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string url);
		void NotifyContextChange();
	}

	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.Guid(Common.Definitions.ComGuids.UUID_STRING_IMFSSRSParamDataSource)]
	public interface IMFSSRSDataSource
	{
		/// <summary>
		/// SizeParamIndex ties each array to a count argument: parameterInfos takes its length from
		/// parameterInfoCount (index 0), and the returned parameterValues from parameterValueCount
		/// (index 2), so a count of 3 marshals exactly three SSRSParameterInfo entries.
		/// </summary>
		void GetParameterValues(int parameterInfoCount, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] SSRSParameterInfo[] parameterInfos, out int parameterValueCount, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] out SSRSParameterValue[] parameterValues);
		/// <summary>
		/// Returns the values inside SSRSParameterValueFixedArray, with a fixed 64-slot layout,
		/// instead of a counted out array.
		/// </summary>
		void GetParameterValues35(int parameterInfoCount, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] SSRSParameterInfo[] parameterInfos, out int parameterValueCount, out SSRSParameterValueFixedArray parameterValues);
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetLocalizedString(int resID);
		/// <summary>
		/// Each string comes back as a BSTR; the out bool uses default interop marshalling, a
		/// 4-byte Win32 BOOL.
		/// </summary>
		void GetReportAccessAccountDetails(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string username,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string domain,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string password,
			out bool useFormsAuthentication
		);
		void GetDisplayProperties(
			out bool defaults,
			out SSRSZoomMode zoomMode,
			out int zoomPercent,
			out bool paramsVisible
		);
		void SetDisplayProperties(
			SSRSZoomMode zoomMode,
			int zoomPercent,
			bool paramsVisible
		);
		void NotifyReportReady();
		void NotifyError(
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string error
		);
		void NotifyErrorHR(int error);
		/// <summary>
		/// url has no MarshalAs, so COM interop marshals it as a BSTR by default.
		/// </summary>
		void TriggerDatasetRefreshBasedOnURL(string url, out bool refreshStartedOrOngoing);
		void QueryRefreshState(
			string url,
			out bool isFinished
		);
		}

	//managed interface types
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum ReportLayoutHint
	{
		/// <summary>
		/// Values cross the interface as integers, so existing numbers must not be renumbered.
		/// </summary>
		Portrait = 0,
		Landcsape = 1,
		Floating = 2
		}
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum SSRSParamType
	{
		Boolean = 0,
		DateTime = 1,
		Float = 2,
		Integer = 3,
		String = 4
	}

	[System.Runtime.InteropServices.ComVisible(true)]
	public enum SSRSZoomMode
	{
		FullPage = 0,
		PageWidth = 1,
		Percent = 2
	}

	/// <summary>
	/// Sequential layout keeps the declared field order, and CharSet.Unicode marshals parameterName
	/// as a wide-character string.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	public struct SSRSParameterInfo
	{
		public string parameterName;

		public SSRSParamType parametertype;

		public bool canReceiveMultipleValues;
	}

	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	public struct SSRSParameterValue
	{
		/// <summary>
		/// A bool field marshals by default as a 4-byte BOOL, and valueStrings travels as a
		/// SAFEARRAY of BSTRs.
		/// </summary>
		public bool valueSet;

		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_BSTR)]
		public string[] valueStrings;
	}

	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	public struct SSRSParameterValueFixedArray
	{
		/// <summary>
		/// The 64 entries sit inline in the struct rather than behind a pointer, so SizeConst fixes
		/// the struct's native size.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 64)]
		public SSRSParameterValue[] values;
	}
}
