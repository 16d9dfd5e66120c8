/*
 * Serializable view of a workflow state, or of a transition into one, built from an API state, a
 * JSON transition record or an API client transition.
 */
using CyviRel.Web.Service.Structs.MFilesAPIJSON;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CyviRel.Web.Service.Structs
{
	[Serializable]
	public class WorkflowState
	{
		public string Name;
		public int ID;
		[DefaultValue(false)]
		public bool Selectable;
		public int? FromState;
		public int? Transition;
		/// <summary>
		/// A plain state leaves FromState and Transition null.
		/// </summary>
		public WorkflowState(CyviRelAPI.State state)
		{
			Name = state.Name;
			ID = state.ID;
			Selectable = state.Selectable;
		}
		/// <summary>
		/// For a transition, ID is the target state and Transition is the transition's own ID.
		/// </summary>
		public WorkflowState(CMFStateTransitionBasic data)
		{
			Name = data.name;
			ID = data.toState;
			FromState = data.fromState;
			Selectable=data.selectable;
			Transition = data.id;
		}
		public WorkflowState(CyviRelAPI.StateTransitionForClient stateTransition)
		{
            Name = stateTransition.Name;
			ID = stateTransition.ToState;
			FromState = stateTransition.FromState;
			Selectable= stateTransition.Selectable;
			Transition = stateTransition.ID;
		}

		/// <summary>
		/// Keeps the input order, unlike Workflow.ParseCollection, which sorts.
		/// </summary>
		public static WorkflowState[] ParseCollection(CyviRelAPI.States states)
		{
            var result = new List<WorkflowState>();
			foreach (CyviRelAPI.State state in states)
				result.Add(new WorkflowState(state));
			return result.ToArray();
		}

        public static WorkflowState[] ParseCollection(CyviRel.Web.Service.Structs.MFilesAPIJSON.CMFStateTransitionBasic[] states)
        {
            // A null array gives an empty array, never null.
            if (states == null)
				return new WorkflowState[0];
			return states.Select(state => new WorkflowState(state)).ToArray();
        }
    }
}
