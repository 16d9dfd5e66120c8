namespace ElraNor.Resources
{
	internal partial class TextResources
	{
		internal static string WorkflowDeleted__Label
		{
			get { return ResourceManager.GetString("WorkflowDeleted__Label", resourceCulture); }
		}

		internal static string WorkflowStateChanged__HelpText
		{
			get { return ResourceManager.GetString("WorkflowStateChanged__HelpText", resourceCulture); }
		}

		internal static string WorkflowStateChanged__Label
		{
			get { return ResourceManager.GetString("WorkflowStateChanged__Label", resourceCulture); }
		}

		internal static string WorkflowStateCreated__HelpText
		{
			get { return ResourceManager.GetString("WorkflowStateCreated__HelpText", resourceCulture); }
		}

		internal static string WorkflowStateCreated__Label
		{
			get { return ResourceManager.GetString("WorkflowStateCreated__Label", resourceCulture); }
		}

		internal static string WorkflowStateDeleted__HelpText
		{
			get { return ResourceManager.GetString("WorkflowStateDeleted__HelpText", resourceCulture); }
		}

		internal static string WorkflowStateDeleted__Label
		{
			get { return ResourceManager.GetString("WorkflowStateDeleted__Label", resourceCulture); }
		}

		internal static string WorkflowStateTransitionChanged__HelpText
		{
			get { return ResourceManager.GetString("WorkflowStateTransitionChanged__HelpText", resourceCulture); }
		}

		internal static string WorkflowStateTransitionChanged__Label
		{
			get { return ResourceManager.GetString("WorkflowStateTransitionChanged__Label", resourceCulture); }
		}

		internal static string WorkflowStateTransitionCreated__HelpText
		{
			get { return ResourceManager.GetString("WorkflowStateTransitionCreated__HelpText", resourceCulture); }
		}

		internal static string WorkflowStateTransitionCreated__Label
		{
			get { return ResourceManager.GetString("WorkflowStateTransitionCreated__Label", resourceCulture); }
		}

		internal static string WorkflowStateTransitionDeleted__HelpText
		{
			get { return ResourceManager.GetString("WorkflowStateTransitionDeleted__HelpText", resourceCulture); }
		}

		internal static string WorkflowStateTransitionDeleted__Label
		{
			get { return ResourceManager.GetString("WorkflowStateTransitionDeleted__Label", resourceCulture); }
		}
	}
}
