// Stand-in for the AI vault-app framework's log level (see README): the members its callers use only.
namespace CyviRel.AIVaultAppFramework.Models
{
	/// <summary>
	/// A severity; Ordinal is the value of its member of Levels.
	/// </summary>
	public class LogLevel
	{
		public enum Levels
		{
			Notification,
			Success,
			Warning,
			Error,
			Critical
		}

		public LogLevel(Levels level)
		{
			this.level = level;
		}

		private readonly Levels level;

		public int Ordinal => (int)this.level;

		public override string ToString() => this.level.ToString();
	}
}
