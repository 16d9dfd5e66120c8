/*
 * Builds user-facing summary text for the end of the evaluation and discovery phases from counters
 * in an instance model's state. Each builder copies the total, managed and unmanaged counts under
 * the model's LockObject. It then chooses singular or plural wording from the total. When the
 * model has no configuration, an empty string is returned and no counters are read.
 */
using CyviRel.BatchProcessor.Components.Interfaces;

namespace CyviRel.AinoMetadataBulk.Helpers
{
	/// <summary>
	/// Helper class to create different predefined messages based on the current status.
	/// </summary>
	public static class MessageHelper
	{
		/// <summary>
		/// Evaluation completed message.
		/// </summary>
		/// <param name="instanceModel">Instance model.</param>
		public static string BuildEvaluationCompletedMessage(IInstanceModel instanceModel)
		{
			if (instanceModel.ConfigCanBeNull == null)
			{
				return "";
			}

			long count = 0;
			long managedCount = 0;
			long unmanagedCount = 0;

			// The three counters are read inside one lock so they are taken together rather than
			// at separate moments.
			lock (instanceModel.LockObject)
			{
				count = instanceModel.State.EvaluationState.Count;
				managedCount = instanceModel.State.EvaluationState.ManagedCount;
				unmanagedCount = instanceModel.State.EvaluationState.UnmanagedCount;
			}

			string message = $"Content evaluation completed. In total, " +
				$"{count} " +
				$"({managedCount} - managed," +
				$" {unmanagedCount} - unmanaged) ";

			// Only a total of exactly 1 takes the singular wording; 0 and 5 both take the plural.
			if (count == 1)
			{
				message += " item in the result set matches the filter ";
			}
			else
			{
				message += " items in the result set match the ftiler ";
			}

			return message;
		}

		/// <summary>
		/// Scenario completed message.
		/// </summary>
		/// <param name="instanceModel">Instance model.</param>
		public static string BuildScenarioCompletedMessage(IInstanceModel instanceModel)
		{
			if (instanceModel.ConfigCanBeNull == null)
			{
				return "";
			}

			long count = 0;
			long managedCount = 0;
			long unmanagedCount = 0;

			lock (instanceModel.LockObject)
			{
				count = instanceModel.State.ScenarioState.Count;
				managedCount = instanceModel.State.ScenarioState.ManagedCount;
				unmanagedCount = instanceModel.State.ScenarioState.UnmanagedCount;
			}

			string message = $"Content discovery completed. In total, " +
				$"{count} " +
				$"({managedCount} - managed," +
				$" {unmanagedCount} - unmanaged) ";

			// Same rule as the evaluation message: 1 gives "item", every other count gives
			// "items", followed by the shared closing sentence.
			if (count == 1)
			{
				message += " item ";
			}
			else
			{
				message += " items ";
			}

			message += " in the vault have been processed.";

			return message;
		}
	}
}
