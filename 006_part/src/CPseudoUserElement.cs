/// <summary>
/// One element of a pseudo-user key: a type byte (property definition 0, object type 1, state
/// changer 2) and a 32-bit id, compared by type and then id.
/// </summary>
internal class CPseudoUserElement : System.IComparable
{
        public static readonly byte PSEUDOUSERELEMENTTYPE_PROPERTYDEF = 0;
        public static readonly byte PSEUDOUSERELEMENTTYPE_OBJECTTYPE = 1;
        public static readonly byte PSEUDOUSERELEMENTTYPE_STATECHANGER = 2;
        /// <summary>
        /// Public and mutable; Equals and CompareTo read them directly.
        /// </summary>
        public byte m_pet = PSEUDOUSERELEMENTTYPE_PROPERTYDEF;
        public int m_lID = 0;

        public CPseudoUserElement(byte pet_, int lID_)
        {
            m_pet = pet_;
            m_lID = lID_;
        }

        public CPseudoUserElement()
        {
        }

        /// <summary>
        /// Equal when the runtime type, type byte and id all match; null gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object px)
        {
            if ((px != null) && ((object)this.GetType() == (object)px.GetType()))
            {
                int equal;
                CPseudoUserElement other = px as CPseudoUserElement;
                if ((m_pet == other.m_pet) && (m_lID == other.m_lID))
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
        /// Orders by type byte first and then by id; a null or differently typed argument throws
        /// ArgumentException.
        /// </summary>
        public virtual int CompareTo(object pobj)
        {
            if ((pobj != null) && ((object)this.GetType() == (object)pobj.GetType()))
            {
                int result;
                CPseudoUserElement other = pobj as CPseudoUserElement;
                int id;
                byte elementType = m_pet;
                result = elementType.CompareTo(other.m_pet);
                if (result == 0)
                {
                    id = m_lID;
                    result = id.CompareTo(other.m_lID);
                }
                return result;
            }
            else
            {
                throw new System.ArgumentException("Object is not a pseudo user element");
            }
        }

        /// <summary>
        /// One type byte plus a four-byte id, matching what CM_ACEKey.SetFromBytes reads for each
        /// element.
        /// </summary>
        public static uint GetSize()
        {
            return 5;
        }
}
