/// <summary>
/// Identifies whom an access entry applies to. It holds a signed user or group id, where a negative
/// value marks a group and int.MinValue means no concrete id. It also holds an optional list of
/// pseudo-user elements and a resolution mode that is nonzero for pseudo-user entries. Keys are
/// read from a binary stream whose layout grows at struct version 12, and GetSize reports the
/// length of that layout. Equals and CompareTo look at the id, the mode and the element list, so
/// keys can be matched and sorted.
/// </summary>
internal class CM_ACEKey : System.IComparable
{
    /// <summary>
    /// Resolution modes: 0 none, 1 property, 2 state changer. Only NONE marks an entry that is not
    /// a pseudo-user entry.
    /// </summary>
    public static readonly byte M_ACL_PSEUDOUSER_RESOLUTION_MODE_NONE;
    public static readonly byte M_ACL_PSEUDOUSER_RESOLUTION_MODE_PROPERTY;
    public static readonly byte M_ACL_PSEUDOUSER_RESOLUTION_MODE_STATE_CHANGER;
        /// <summary>
        /// Null when no elements were given or read; Equals and CompareTo treat null differently
        /// from an empty array.
        /// </summary>
        private CPseudoUserElement[] m_parrPseudoUserElements;

        /// <summary>
        /// Pseudo-user keys have no concrete id, so the id is set to the int.MinValue marker.
        /// </summary>
        public CM_ACEKey(CPseudoUserElement[] parrPseudoUserElements, byte maprm)
        {
            m_parrPseudoUserElements = parrPseudoUserElements;
            m_lUserOrGroup = int.MinValue;
            m_maprm = maprm;
        }

        /// <summary>
        /// A plain user or group key, with mode NONE and no element list.
        /// </summary>
        public CM_ACEKey(int lUserOrGroup)
        {
            m_lUserOrGroup = lUserOrGroup;
            m_maprm = M_ACL_PSEUDOUSER_RESOLUTION_MODE_NONE;
        }

        private int m_lUserOrGroup = int.MinValue;
        private byte m_maprm = M_ACL_PSEUDOUSER_RESOLUTION_MODE_NONE;

        public CM_ACEKey()
        {
        }

        /// <summary>
        /// Fewest bytes a key takes: 4 for the id before version 12, plus a count byte and a mode
        /// byte from then on.
        /// </summary>
        public static uint GetMinSize(uint ulStructVersion)
        {
            return (uint)((ulStructVersion >= 12) ? 6 : 4);
        }

        /// <summary>
        /// Exact serialized length: 4 before version 12, otherwise 6 plus 5 bytes per element, so
        /// two elements give 16. A null list counts as no elements.
        /// </summary>
        public uint GetSize(uint ulStructVersion)
        {
            if (ulStructVersion < 12)
            {
                return 4;
            }
            CPseudoUserElement[] elements = this.m_parrPseudoUserElements;
            int elementCount;
            if (elements == null)
            {
                elementCount = 0;
            }
            else
            {
                elementCount = elements.Length;
            }
            return (uint)(6 + (uint)elementCount * CPseudoUserElement.GetSize());
        }

        /// <summary>
        /// Reads the id, then, from version 12, a count byte, that many 5-byte elements (type byte,
        /// then id) and finally a mode byte. A zero count allocates no array, so the field keeps
        /// its earlier value, which is null on a new key. Because the count is a byte, at most 255
        /// elements can be read.
        /// </summary>
        public void SetFromBytes(System.IO.BinaryReader reader, uint ulStructVersion)
        {
            this.m_lUserOrGroup = reader.ReadInt32();
            if (ulStructVersion >= 12)
            {
                byte index;
                byte elementCount = reader.ReadByte();
                if (elementCount != 0)
                {
                    this.m_parrPseudoUserElements = new CPseudoUserElement[elementCount];
                    index = 0;
                    if (0 < elementCount)
                    {
                        do
                        {
                            byte elementType;
                            int elementId;
                            elementType = reader.ReadByte();
                            elementId = reader.ReadInt32();
                            this.m_parrPseudoUserElements[index] = new CPseudoUserElement(elementType, elementId);
                            index++;
                        }
                        while (index < elementCount);
                    }
                }
                this.m_maprm = reader.ReadByte();
            }
        }

        public int GetID()
        {
            return this.m_lUserOrGroup;
        }

        /// <summary>
        /// Equal when the runtime type, id, mode and element list all match. Lists match when both
        /// are null, or when both are non-null with the same length and pairwise equal elements; a
        /// null list never equals an empty one.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object px)
        {
            int index;
            CPseudoUserElement[] elements, otherElements;
            CM_ACEKey other;
            bool equal = false;
            if ((px != null) && ((object)this.GetType() == (object)px.GetType()))
            {
                other = px as CM_ACEKey;
                elements = m_parrPseudoUserElements;
                bool elementsEqual = true;
                if ((elements != null) || (other.m_parrPseudoUserElements != null))
                {
                    otherElements = other.m_parrPseudoUserElements;
                    if ((elements == null) || (otherElements == null) || (elements.Length != otherElements.Length))
                    {
                        elementsEqual = false;
                    }
                    else
                    {
                        for (index = 0; index < elements.Length; index++)
                        {
                            if (!elements[index].Equals(otherElements[index]))
                            {
                                elementsEqual = false;
                                break;
                            }
                        }
                    }
                }
                if (elementsEqual && (m_lUserOrGroup == other.m_lUserOrGroup) && (m_maprm == other.m_maprm))
                {
                    equal = true;
                }
            }
            return equal;
        }

        /// <summary>
        /// Orders by id, then mode, then element list. A null list sorts before any array, shorter
        /// arrays before longer ones, and equal-length arrays by their first differing element.
        /// Groups are negative and pseudo-user keys hold int.MinValue, so both sort ahead of users;
        /// for example, group 5 (-5) sorts before user 3. A null or differently typed argument
        /// throws ArgumentException.
        /// </summary>
        public virtual int CompareTo(object pobj)
        {
            if ((pobj != null) && ((object)this.GetType() == (object)pobj.GetType()))
            {
                int result;
                CM_ACEKey other = pobj as CM_ACEKey;
                int index;
                CPseudoUserElement[] loopElements, elements, otherElements;
                CPseudoUserElement otherElement;
                int elementCount;
                byte mode;
                int userOrGroup = m_lUserOrGroup;
                result = userOrGroup.CompareTo(other.m_lUserOrGroup);
                if (result == 0)
                {
                    mode = m_maprm;
                    result = mode.CompareTo(other.m_maprm);
                    if (result == 0)
                    {
                        elements = m_parrPseudoUserElements;
                        if (((elements == null) && (other.m_parrPseudoUserElements == null)))
                        {
                            result = 0;
                        }
                        else if (((elements == null) && (other.m_parrPseudoUserElements != null)))
                        {
                            result = -1;
                        }
                        else if (((elements != null) && (other.m_parrPseudoUserElements == null)))
                        {
                            result = 1;
                        }
                        else
                        {
                            elementCount = elements.Length;
                            result = elementCount.CompareTo(other.m_parrPseudoUserElements.Length);
                            if (result == 0)
                            {
                                index = 0;
                                loopElements = m_parrPseudoUserElements;
                                if (0 < loopElements.Length)
                                {
                                    do
                                    {
                                        otherElements = other.m_parrPseudoUserElements;
                                        if (index >= otherElements.Length)
                                        {
                                            break;
                                        }
                                        CPseudoUserElement element = loopElements[index];
                                        otherElement = otherElements[index];
                                        result = element.CompareTo(otherElement);
                                        if (result != 0)
                                        {
                                            break;
                                        }
                                        index++;
                                        loopElements = m_parrPseudoUserElements;
                                    }
                                    while (index < loopElements.Length);
                                }
                            }
                        }
                    }
                }
                return result;
            }
            else
            {
                throw new System.ArgumentException("Object is not an ACE key");
            }
        }

        /// <summary>
        /// Strips the group sign, so group 5 and user 5 both return 5. Math.Abs throws
        /// OverflowException on int.MinValue, so check HasConcreteUserOrGroupID first on keys that
        /// may lack a concrete id.
        /// </summary>
        public int GetUserOrGroupID()
        {
            return System.Math.Abs(this.m_lUserOrGroup);
        }

        /// <summary>
        /// Groups are stored negated, which IsGroupACE and GetUserOrGroupID rely on; an id of 0
        /// stays 0 and reads back as a user.
        /// </summary>
        public void SetUserOrGroupID(int lUserOrGroupID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsGroup)
        {
            if (bIsGroup)
            {
                this.m_lUserOrGroup = -lUserOrGroupID;
            }
            else
            {
                this.m_lUserOrGroup = lUserOrGroupID;
            }
        }

        /// <summary>
        /// True for any negative id, which includes the int.MinValue marker on pseudo-user keys.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsGroupACE()
        {
            return this.m_lUserOrGroup < 0;
        }

        /// <summary>
        /// True for any mode other than NONE.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsPseudoUserACE()
        {
            int isPseudoUser;
            if (this.m_maprm == M_ACL_PSEUDOUSER_RESOLUTION_MODE_NONE)
            {
                isPseudoUser = 0;
            }
            else
            {
                isPseudoUser = 1;
            }
            return (byte)isPseudoUser != 0;
        }

        /// <summary>
        /// False only for the int.MinValue marker, which the pseudo-user constructor and the
        /// parameterless constructor leave in place.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool HasConcreteUserOrGroupID()
        {
            int hasConcreteID;
            if (this.m_lUserOrGroup == int.MinValue)
            {
                hasConcreteID = 0;
            }
            else
            {
                hasConcreteID = 1;
            }
            return (byte)hasConcreteID != 0;
        }


        /// <summary>
        /// Sets the three resolution modes; the instance field initializer reads NONE from here.
        /// </summary>
        static CM_ACEKey()
        {
            CM_ACEKey.M_ACL_PSEUDOUSER_RESOLUTION_MODE_NONE = 0;
            CM_ACEKey.M_ACL_PSEUDOUSER_RESOLUTION_MODE_PROPERTY = 1;
            CM_ACEKey.M_ACL_PSEUDOUSER_RESOLUTION_MODE_STATE_CHANGER = 2;
        }
    }
