namespace CyviRel.Extensibility.Authentication
{
	/// <summary>An authentication by username and password, given by the user on the connection's dashboard.</summary>
	[System.Serializable]
	public class BasicAuthenticationInfo : AuthenticationInfo
	{
		public BasicAuthenticationInfo(string name)
		{
			Name = name;
		}
	}
}
