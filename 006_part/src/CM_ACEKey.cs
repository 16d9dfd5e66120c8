/// <summary>
/// Identifies an entry's subject. A negative ID marks a group, and int.MinValue means there is no
/// concrete ID, for example a pseudo-user key.
/// </summary>
internal class CM_ACEKey : System.IComparable
{
    public static readonly byte M_ACL_PSEUDOUSER_RESOLUTION_MODE_NONE;
    public static readonly byte M_ACL_PSEUDOUSER_RESOLUTION_MODE_PROPERTY;
    public static readonly byte M_ACL_PSEUDOUSER_RESOLUTION_MODE_STATE_CHANGER;
        private CPseudoUserElement[] m_parrPseudoUserElements;

        public CM_ACEKey(CPseudoUserElement[] parrPseudoUserElements, byte maprm)
        {
            m_parrPseudoUserElements = parrPseudoUserElements;
            m_lUserOrGroup = int.MinValue;
            m_maprm = maprm;
        }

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
        /// Version 12 and later add a 1-byte element count and a 1-byte mode to the 4-byte ID.
        /// </summary>
        public static uint GetMinSize(uint ulStructVersion)
        {
            return (uint)((ulStructVersion >= 12) ? 6 : 4);
        }

        public uint GetSize(uint ulStructVersion)
        {
            if (ulStructVersion < 12)
            {
                return 4;
            }
            CPseudoUserElement[] num2 = this.m_parrPseudoUserElements;
            int num3;
            if (num2 == null)
            {
                num3 = 0;
            }
            else
            {
                num3 = num2.Length;
            }
            // Each pseudo-user element takes 5 bytes, so a key with two elements is 6 + 2 * 5 = 16
            // bytes.
            return (uint)(6 + (uint)num3 * CPseudoUserElement.GetSize());
        }

        public void SetFromBytes(System.IO.BinaryReader reader, uint ulStructVersion)
        {
            this.m_lUserOrGroup = reader.ReadInt32();
            if (ulStructVersion >= 12)
            {
                byte num3;
                byte num4 = reader.ReadByte();
                // When the count is zero the element array stays as it was, which is null for a
                // new key.
                if (num4 != 0)
                {
                    this.m_parrPseudoUserElements = new CPseudoUserElement[(int)num4];
                    num3 = 0;
                    if (0 < num4)
                    {
                        do
                        {
                            byte num5;
                            int num6;
                            num5 = reader.ReadByte();
                            num6 = reader.ReadInt32();
                            this.m_parrPseudoUserElements[(int)num3] = new CPseudoUserElement(num5, num6);
                            num3++;
                        }
                        while (num3 < num4);
                    }
                }
                // The mode byte comes after the elements.
                this.m_maprm = reader.ReadByte();
            }
        }

        public int GetID()
        {
            return this.m_lUserOrGroup;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object px)
        {
            int num2;
            CPseudoUserElement[] numS3, numS4;
            CM_ACEKey cmacekeyS2;
            bool flag = false;
            if ((px != null) && ((object)((object)this.GetType()) == (object)((object)px.GetType())))
            {
                cmacekeyS2 = px as CM_ACEKey;
                numS3 = m_parrPseudoUserElements;
                bool elementsEqual = true;
                if ((numS3 != null) || (cmacekeyS2.m_parrPseudoUserElements != null))
                {
                    numS4 = cmacekeyS2.m_parrPseudoUserElements;
                    if ((numS3 == null) || (numS4 == null) || (numS3.Length != numS4.Length))
                    {
                        elementsEqual = false;
                    }
                    else
                    {
                        for (num2 = 0; num2 < numS3.Length; num2++)
                        {
                            if (!numS3[num2].Equals((object)numS4[num2]))
                            {
                                elementsEqual = false;
                                break;
                            }
                        }
                    }
                }
                if (elementsEqual && (m_lUserOrGroup == cmacekeyS2.m_lUserOrGroup) && (m_maprm == cmacekeyS2.m_maprm))
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Keys are ordered by signed ID, so groups sort before users. Ties are broken by mode,
        /// then by the element array: a null array comes first, then the shorter array, then the
        /// first differing element.
        /// </summary>
        public virtual int CompareTo(object pobj)
        {
            if ((pobj != null) && ((object)((object)this.GetType()) == (object)((object)pobj.GetType())))
            {
                int num2;
                CM_ACEKey cmacekeyS2 = pobj as CM_ACEKey;
                int num3;
                CPseudoUserElement[] numS5, numS6, numS7;
                CPseudoUserElement cpseudouserelementS8;
                int num4;
                byte byVal10s;
                int num6 = m_lUserOrGroup;
                num2 = num6.CompareTo(cmacekeyS2.m_lUserOrGroup);
                if (num2 == 0)
                {
                    byVal10s = m_maprm;
                    num2 = byVal10s.CompareTo(cmacekeyS2.m_maprm);
                    if (num2 == 0)
                    {
                        numS6 = m_parrPseudoUserElements;
                        if ((((object)numS6 == null) && (cmacekeyS2.m_parrPseudoUserElements == null)))
                        {
                            num2 = 0;
                        }
                        else if (((numS6 == null) && (cmacekeyS2.m_parrPseudoUserElements != null)))
                        {
                            num2 = -1;
                        }
                        else if (((numS6 != null) && ((object)cmacekeyS2.m_parrPseudoUserElements == null)))
                        {
                            num2 = 1;
                        }
                        else
                        {
                            num4 = numS6.Length;
                            num2 = num4.CompareTo(cmacekeyS2.m_parrPseudoUserElements.Length);
                            if (num2 == 0)
                            {
                                num3 = 0;
                                numS5 = m_parrPseudoUserElements;
                                if (0 < numS5.Length)
                                {
                                    do
                                    {
                                        numS7 = cmacekeyS2.m_parrPseudoUserElements;
                                        if (num3 >= numS7.Length)
                                        {
                                            break;
                                        }
                                        CPseudoUserElement cpseudouserelementS9 = numS5[num3];
                                        cpseudouserelementS8 = numS7[num3];
                                        num2 = cpseudouserelementS9.CompareTo(cpseudouserelementS8);
                                        if (num2 != 0)
                                        {
                                            break;
                                        }
                                        num3++;
                                        numS5 = m_parrPseudoUserElements;
                                    }
                                    while (num3 < numS5.Length);
                                }
                            }
                        }
                    }
                }
                return num2;
            }
            else
            {
                throw new System.ArgumentException("Object is not an ACE key");
            }
        }

        /// <summary>
        /// Returns the ID with its group sign removed. Math.Abs throws for int.MinValue, the ID of
        /// a key with no concrete ID.
        /// </summary>
        public int GetUserOrGroupID()
        {
            return System.Math.Abs(this.m_lUserOrGroup);
        }

        /// <summary>
        /// Groups are stored as negated IDs, so lUserOrGroupID is expected to be positive.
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

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsGroupACE()
        {
            return this.m_lUserOrGroup < 0;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsPseudoUserACE()
        {
            int num1;
            if (this.m_maprm == M_ACL_PSEUDOUSER_RESOLUTION_MODE_NONE)
            {
                num1 = 0;
            }
            else
            {
                num1 = 1;
            }
            return (byte)num1 != 0;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool HasConcreteUserOrGroupID()
        {
            int num1;
            if (this.m_lUserOrGroup == int.MinValue)
            {
                num1 = 0;
            }
            else
            {
                num1 = 1;
            }
            return (byte)num1 != 0;
        }


        static CM_ACEKey()
        {
            CM_ACEKey.M_ACL_PSEUDOUSER_RESOLUTION_MODE_NONE = 0;
            CM_ACEKey.M_ACL_PSEUDOUSER_RESOLUTION_MODE_PROPERTY = 1;
            CM_ACEKey.M_ACL_PSEUDOUSER_RESOLUTION_MODE_STATE_CHANGER = 2;
        }
    }
