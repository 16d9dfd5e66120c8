/// <summary>
/// Pairs a property definition id with a value-list item id to form a comparable, sortable key,
/// read from a stream as two 32-bit integers.
/// </summary>
internal class CM_ACLComponentKey : System.IComparable
{
        /// <summary>
        /// Markers the parameterless constructor leaves in place: -2 for a property that is not yet
        /// set and int.MinValue for no item.
        /// </summary>
        public static readonly int M_ACLCOMPONENT_PROPERTYDEF_UNINITIALIZED = -2;
        public static readonly int M_ACLCOMPONENT_VALUELISTITEM_NULL_INDICATOR = int.MinValue;

        
        public CM_ACLComponentKey(int lPropertyDefID, int lItemID)
        {
            m_lPropertyDefID = lPropertyDefID;
            m_lItemID = lItemID;
        }

        
        protected int m_lPropertyDefID = M_ACLCOMPONENT_PROPERTYDEF_UNINITIALIZED;
        protected int m_lItemID = M_ACLCOMPONENT_VALUELISTITEM_NULL_INDICATOR;

        public CM_ACLComponentKey()
        {
        }

        /// <summary>
        /// Equal when the runtime types match and both ids match; null gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object px)
        {
            if ((px != null) && ((object)this.GetType() == (object)px.GetType()))
            {
                int equal;
                CM_ACLComponentKey other = px as CM_ACLComponentKey;
                if ((m_lPropertyDefID == other.m_lPropertyDefID) && (m_lItemID == other.m_lItemID))
                {
                    equal = 1;
                }
                else
                {
                    equal = 0;
                }
                return (byte)equal != 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Orders by property id first and item id second, so the int.MinValue no-item marker sorts
        /// first within a property. A null or differently typed argument throws ArgumentException.
        /// </summary>
        public virtual int CompareTo(object pobj)
        {
            if ((pobj != null) && ((object)this.GetType() == (object)pobj.GetType()))
            {
                int result;
                CM_ACLComponentKey other = pobj as CM_ACLComponentKey;
                int itemID;
                int propertyDefID = m_lPropertyDefID;
                result = propertyDefID.CompareTo(other.m_lPropertyDefID);
                if (result == 0)
                {
                    itemID = m_lItemID;
                    result = itemID.CompareTo(other.m_lItemID);
                }
                return result;
            }
            else
            {
                throw new System.ArgumentException("Object is not an ACL component key");
            }
        }

        /// <summary>
        /// Two 4-byte ids, the same size for every struct version.
        /// </summary>
        public uint GetSize()
        {
            return 8;
        }

        /// <summary>
        /// Reads the property id and then the item id, whatever the version.
        /// </summary>
        public void SetFromBytes(System.IO.BinaryReader reader, uint ulStructVersion)
        {
            this.m_lPropertyDefID = reader.ReadInt32();
            this.m_lItemID = reader.ReadInt32();
        }
}
