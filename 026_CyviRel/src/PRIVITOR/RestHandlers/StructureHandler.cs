using System.Linq;
using CyviRel.Web.Service.Structs;

namespace PRIVITOR.RestHandlers
{
    /// <summary>The vault's structure as the WOPI host reads it: object types and their classes.</summary>
    public class StructureHandler : RestHandler
    {
        /// <summary>The object type (its ID as text).</summary>
        public ObjType GetSingleObjtype(string typeID)
        {
            var vault = LogicContext.Vault;
            return new ObjType(vault.ObjectTypeOperations.GetObjectType(Parser.ParseInteger(typeID, "type")), vault.SessionInfo);
        }

        /// <summary>The classes of the object type (its ID as text); the one of the lowest ID is the type's default class.</summary>
        public ObjectClass[] GetObjtypeClasses(string typeID)
        {
            int type = Parser.ParseInteger(typeID, "type");
            var vault = LogicContext.Vault;
            var classes = vault.ClassOperations.GetObjectClassesOfType(type).OrderBy(c => c.ID).ToList();
            return classes.Select((c, i) => new ObjectClass(vault.ClassOperations.GetObjectClass(c.ID), i == 0)).ToArray();
        }
    }
}
