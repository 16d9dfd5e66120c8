/*
 * Pairs a transition ID with a version comment string.
 */
namespace CyviRel.Web.Service.Structs
{
    public class WorkflowStateTransition
    {
        public int Transition { get; set; }
        public string VersionComment { get; set; }

    }
}
