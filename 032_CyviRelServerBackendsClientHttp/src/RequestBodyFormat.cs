namespace CyviRel.ServerBackends.Client.Http
{
	/// <summary>
	/// The format to use with request bodies.
	/// </summary>
	public enum RequestBodyFormat
	{
		/// <summary>
		/// With None, the client does not send a login request.
		/// </summary>
		None,
		/// <summary>
		/// Json is the default for LoginRequestBodyFormat.
		/// </summary>
		Json,
		FormUrlEncoded
	}
}
