/*
 * Serializable copy of a workflow's ID, name and object class, with a helper that turns an API
 * workflow collection into an array.
 */
using CyviRel.Web.Service.Structs.MFilesAPIJSON;
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Web.Service.Structs
{
    [Serializable]
    public class Workflow
    {
        public int ID;
        public string Name;
        public int ObjectClass;

        public Workflow(CyviRelAPI.Workflow wf)
        {
            ID = wf.ID;
            Name = wf.Name;
            ObjectClass = wf.ObjectClass;
        }
        public Workflow(int id, string name, int objectClass)
        {
            
        }

        public Workflow()
        {
        }

        /// <summary>
        /// Copies each workflow and sorts the copies by Name with the default string comparer;
        /// workflows with equal names keep their input order.
        /// </summary>
        public static Workflow[] ParseCollection(CyviRelAPI.Workflows states)
        {
            var result = new List<Workflow>();
            foreach (CyviRelAPI.Workflow state in states)
                result.Add(new Workflow(state));

        return result.OrderBy(workflow => workflow.Name).ToList().ToArray();

    }
    }
}
