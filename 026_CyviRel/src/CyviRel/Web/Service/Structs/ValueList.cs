/*
 * Pairs a value list's definition with its items as one serializable result; the constructor only
 * stores the two references it is given.
 */
using System;
namespace CyviRel.Web.Service.Structs
{
        [System.SerializableAttribute()]
        public class ValueList
        {
			public ObjType ValueListDefinition;

            public Results<ValueListItem> ValueListItems;

			public ValueList(ObjType valueListDefinition, Results<ValueListItem> valueListItems)
            {
				ValueListDefinition = valueListDefinition;
                ValueListItems = valueListItems;
            }

            public ValueList()
            {
            }
        }
}
