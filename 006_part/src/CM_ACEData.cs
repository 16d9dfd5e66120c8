/// <summary>
/// Wraps a 16-bit access word that stores five rights as bit pairs. For right i, bit 2i marks the
/// right as defined and bit 2i+1 says whether it is allowed, so a defined, allowed pair grants the
/// right, a defined, clear pair denies it, and an undefined pair says nothing. The word is read
/// from a stream in one or two bytes depending on struct version. It can be validated, copied from
/// one right onto others, and split into allowed and denied byte masks through a five-entry map.
/// MergeRights combines two words so that a denial in either one wins over an allowance in the
/// other.
/// </summary>
internal class CM_ACEData
    {
        /// <summary>
        /// Number of right pairs every loop walks. The static constructor sets it to 5, so loops
        /// cover bits 0 through 9, and any map passed to GetAllowedRights or GetDeniedRights needs
        /// at least five entries.
        /// </summary>
        public static readonly ushort M_MAX_RIGHTS_COUNT;
        /// <summary>
        /// Single-bit flags for the rights in a byte mask, set in the static constructor: read 1,
        /// edit 2, change security 4, delete 8, attach objects 16.
        /// </summary>
        public static readonly byte OBJECTACCESS_NONE;
        public static readonly byte OBJECTACCESS_READ;
        public static readonly byte OBJECTACCESS_EDIT;
        public static readonly byte OBJECTACCESS_CHANGE_SECURITY;
        public static readonly byte OBJECTACCESS_DELETE;
        public static readonly byte OBJECTACCESS_ATTACH_OBJECTS;
        /// <summary>
        /// Read, edit, change security and delete together, which is 15; attach objects is left
        /// out.
        /// </summary>
        public static readonly byte OBJECTACCESS_FULL_CONTROL;
        /// <summary>
        /// Maps right index i to its object-access flag and holds the same five values as
        /// sm_ataALL.
        /// </summary>
        public static readonly byte[] sm_ataOBJECTACCESS;
        /// <summary>
        /// Map that MergeRights uses to turn right index i into bit i of a byte mask: 1, 2, 4, 8,
        /// 16.
        /// </summary>
        public static readonly byte[] sm_ataALL;
        /// <summary>
        /// Defined and allowed bit of each right in the access word, in pair order read, edit,
        /// change security, delete, attach objects, with values running from 1 up to 512.
        /// </summary>
        public static readonly ushort M_ACE_BIT_READ_DEFINED;
        public static readonly ushort M_ACE_BIT_READ_ALLOWED;
        public static readonly ushort M_ACE_BIT_EDIT_DEFINED;
        public static readonly ushort M_ACE_BIT_EDIT_ALLOWED;
        public static readonly ushort M_ACE_BIT_CHANGE_SECURITY_DEFINED;
        public static readonly ushort M_ACE_BIT_CHANGE_SECURITY_ALLOWED;
        public static readonly ushort M_ACE_BIT_DELETE_DEFINED;
        public static readonly ushort M_ACE_BIT_DELETE_ALLOWED;
        public static readonly ushort M_ACE_BIT_ATTACH_OBJECTS_DEFINED;
        public static readonly ushort M_ACE_BIT_ATTACH_OBJECTS_ALLOWED;
        /// <summary>
        /// Every pair bit set, 0x3FF; IsValid rejects any word with bits outside it.
        /// </summary>
        public static readonly ushort M_ACE_RIGHTS_ALL;
        /// <summary>
        /// Every pair except attach objects, defined and allowed, which is 0xFF.
        /// </summary>
        public static readonly ushort M_ACE_RIGHTS_FULL_CONTROL;

        public CM_ACEData(ushort acerights)
        {
            m_acerights = acerights;
        }

        /// <summary>
        /// The packed access word; 0 means no right is defined.
        /// </summary>
        private ushort m_acerights = 0;

        public CM_ACEData()
        {
        }

        /// <summary>
        /// Returns the OR of ataMap[i] for each right i whose pair is both defined and allowed.
        /// Example: word 0x07 with sm_ataALL has read defined and allowed (bits 0 and 1) but edit
        /// only defined (bit 2), so the result is 1.
        /// </summary>
        public byte GetAllowedRights(byte[] ataMap)
        {
            int bit, index;
            byte rights = 0;
            index = 0;
            if (0 < CM_ACEData.M_MAX_RIGHTS_COUNT)
            {
                bit = 0;
                do
                {
                    ushort aceRights = this.m_acerights;
                    if ((((1 << (bit & 0x1f)) & aceRights) != 0) && ((((1 << ((bit + 1) & 0x1f)) & aceRights) != 0) ? 1 : 0) != 0)
                    {
                        rights = (byte)(ataMap[index] | rights);
                    }
                    index++;
                    bit += 2;
                }
                while (index < CM_ACEData.M_MAX_RIGHTS_COUNT);
            }
            return rights;
        }

        /// <summary>
        /// Returns the OR of ataMap[i] for each right i whose defined bit is set and allowed bit is
        /// clear; undefined rights add nothing. With word 0x07 and sm_ataALL, only the edit pair is
        /// defined but not allowed, so the result is 2.
        /// </summary>
        public byte GetDeniedRights(byte[] ataMap)
        {
            int bit, index;
            byte rights = 0;
            index = 0;
            if (0 < CM_ACEData.M_MAX_RIGHTS_COUNT)
            {
                bit = 0;
                do
                {
                    ushort aceRights = this.m_acerights;
                    if ((((1 << (bit & 0x1f)) & aceRights) != 0) && (((1 << ((bit + 1) & 0x1f)) & aceRights) == 0))
                    {
                        rights = (byte)(ataMap[index] | rights);
                    }
                    index++;
                    bit += 2;
                }
                while (index < CM_ACEData.M_MAX_RIGHTS_COUNT);
            }
            return rights;
        }

        public ushort GetRights()
        {
            return this.m_acerights;
        }

        /// <summary>
        /// Serialized length of the access word: two bytes from struct version 14 on and one byte
        /// before, matching what SetFromBytes reads.
        /// </summary>
        public static uint GetSize(uint ulStructVersion)
        {
            return (uint)((ulStructVersion >= 14) ? 2 : 1);
        }

        /// <summary>
        /// Reads the access word in the layout GetSize describes. For streams older than version
        /// 12, it also carries edit rights over to delete.
        /// </summary>
        public void SetFromBytes(System.IO.BinaryReader reader, uint ulStructVersion)
        {
            if (ulStructVersion >= 14)
            {
                this.m_acerights = reader.ReadUInt16();
            }
            else
            {
                // A single byte fills only bits 0 to 7, so words read below version 14 never carry
                // the attach-objects pair.
                this.m_acerights = reader.ReadByte();
            }
            // Below version 12, each edit bit that is set turns on the matching delete bit, so
            // 0x0C becomes 0xCC. Delete bits that are already set stay set.
            if (ulStructVersion < 12)
            {
                ushort num2;
                uint num3;
                ushort num4;
                uint num5 = this.m_acerights;
                if ((ushort)(CM_ACEData.M_ACE_BIT_EDIT_DEFINED & num5) != 0)
                {
                    num4 = this.m_acerights;
                    this.m_acerights = (ushort)(CM_ACEData.M_ACE_BIT_DELETE_DEFINED | num4);
                }
                num3 = this.m_acerights;
                if ((ushort)(CM_ACEData.M_ACE_BIT_EDIT_ALLOWED & num3) != 0)
                {
                    num2 = this.m_acerights;
                    this.m_acerights = (ushort)(CM_ACEData.M_ACE_BIT_DELETE_ALLOWED | num2);
                }
            }
        }

        /// <summary>
        /// Copies the state of one source right onto every other right whose defined bit appears in
        /// rightsDefinedBitsToUpdate. That state is defined and allowed, defined and denied, or
        /// undefined. The source pair itself is skipped even if it is listed. Example: word 0x03,
        /// with source bits 1 and 2 and update mask 0x40, gains 0x40 and 0x80 and becomes 0xC3.
        /// </summary>
        public void UpgradeAccessRights(ushort rightsDefinedBitSrc, ushort rightsAllowedBitSrc, ushort rightsDefinedBitsToUpdate)
        {
            ushort definedBit;
            int bit;
            ushort allowedBit, withDefined;
            int index;
            ushort aceRights = this.m_acerights;
            // Source state is captured once before the loop, so rights changed inside the loop
            // cannot feed back into later ones.
            bool sourceDefined = (ushort)(aceRights & rightsDefinedBitSrc) != 0;
            bool sourceAllowed = (ushort)(aceRights & rightsAllowedBitSrc) != 0;
            index = 0;
            if (0 < CM_ACEData.M_MAX_RIGHTS_COUNT)
            {
                bit = 0;
                do
                {
                    definedBit = (ushort)(1 << (bit & 0x1f));
                    allowedBit = (ushort)(1 << ((bit + 1) & 0x1f));
                    if ((definedBit != rightsDefinedBitSrc) && (ushort)(definedBit & rightsDefinedBitsToUpdate) != 0)
                    {
                        if (sourceDefined)
                        {
                            withDefined = (ushort)(this.m_acerights | definedBit);
                            this.m_acerights = withDefined;
                            if (sourceAllowed)
                            {
                                this.m_acerights = (ushort)(withDefined | allowedBit);
                            }
                            else
                            {
                                this.m_acerights = (ushort)(~((uint)(allowedBit)) & withDefined);
                            }
                        }
                        else
                        {
                            // An undefined source makes the target undefined too, clearing both of
                            // its bits.
                            this.m_acerights = (ushort)(((this.m_acerights & ~((uint)(allowedBit))) & ~((uint)(definedBit))));
                        }
                    }
                    index++;
                    bit += 2;
                }
                while (index < CM_ACEData.M_MAX_RIGHTS_COUNT);
            }
        }

        /// <summary>
        /// Returns false when the word has bits outside M_ACE_RIGHTS_ALL or any right has its
        /// allowed bit set without its defined bit. Words 0x02 and 0x400 both fail, while 0x01 and
        /// 0x03 pass. All checks run even after one fails.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsValid()
        {
            bool valid = true;
            ushort num2 = this.m_acerights;
            if ((~(uint)CM_ACEData.M_ACE_RIGHTS_ALL & num2) != 0)
            {
                valid = false;
            }
            uint num3, num4, num5, num6, num7, num8, num9, num10;
            if (((ushort)(CM_ACEData.M_ACE_BIT_READ_DEFINED & num2)) == 0)
            {
                uint num11 = this.m_acerights;
                if ((ushort)(CM_ACEData.M_ACE_BIT_READ_ALLOWED & num11) != 0)
                {
                    valid = false;
                }
            }
            num10 = this.m_acerights;
            if ((ushort)(CM_ACEData.M_ACE_BIT_EDIT_DEFINED & num10) == 0)
            {
                num9 = this.m_acerights;
                if ((ushort)(CM_ACEData.M_ACE_BIT_EDIT_ALLOWED & num9) != 0)
                {
                    valid = false;
                }
            }
            num8 = this.m_acerights;
            if ((ushort)(CM_ACEData.M_ACE_BIT_CHANGE_SECURITY_DEFINED & num8) == 0)
            {
                num7 = this.m_acerights;
                if ((ushort)(CM_ACEData.M_ACE_BIT_CHANGE_SECURITY_ALLOWED & num7) != 0)
                {
                    valid = false;
                }
            }
            num6 = this.m_acerights;
            if ((ushort)(CM_ACEData.M_ACE_BIT_DELETE_DEFINED & num6) == 0)
            {
                num5 = this.m_acerights;
                if ((ushort)(CM_ACEData.M_ACE_BIT_DELETE_ALLOWED & num5) != 0)
                {
                    valid = false;
                }
            }
            num4 = this.m_acerights;
            if ((ushort)(CM_ACEData.M_ACE_BIT_ATTACH_OBJECTS_DEFINED & num4) == 0)
            {
                num3 = this.m_acerights;
                if ((ushort)(CM_ACEData.M_ACE_BIT_ATTACH_OBJECTS_ALLOWED & num3) != 0)
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// Equal only to an object of the exact same runtime type holding the same access word;
        /// null gives false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object px)
        {
            return (px != null) && ((object)this.GetType() == (object)px.GetType()) && (this.m_acerights == (px as CM_ACEData).m_acerights);
        }

        /// <summary>
        /// Builds a new word right by right. A right denied in either entry is written as defined
        /// and denied; otherwise a right allowed in either is written as defined and allowed; a
        /// right defined in neither stays 0. Example: first 0x0F (read and edit allowed) and second
        /// 0x01 (read denied) give a denied mask of 1 and an allowed mask of 2, so the result is
        /// 0x0D.
        /// </summary>
        public static ushort MergeRights(CM_ACEData paceFirst, CM_ACEData paceSecond)
        {
            int bit;
            ushort rights;
            int index, rightMask;
            byte denied, allowed, secondDenied, secondAllowed, firstDenied;
            byte firstAllowed = paceFirst.GetAllowedRights(CM_ACEData.sm_ataALL);
            firstDenied = paceFirst.GetDeniedRights(CM_ACEData.sm_ataALL);
            secondAllowed = paceSecond.GetAllowedRights(CM_ACEData.sm_ataALL);
            secondDenied = paceSecond.GetDeniedRights(CM_ACEData.sm_ataALL);
            denied = (byte)(secondDenied | firstDenied);
            // Removing denied rights from the allowed mask is what lets a denial override an
            // allowance.
            allowed = (byte)((secondAllowed | firstAllowed) & ~((uint)(denied)));
            rights = 0;
            index = 0;
            if (0 < CM_ACEData.M_MAX_RIGHTS_COUNT)
            {
                bit = 0;
                do
                {
                    // rightMask selects the right's bit in the byte masks, while bit addresses its
                    // pair in the word.
                    rightMask = (1 << (index & 0x1f));
                    if ((allowed & rightMask) != 0)
                    {
                        rights = (ushort)(((1 << ((bit + 1) & 0x1f)) | (1 << (bit & 0x1f)) | rights));
                    }
                    if ((denied & rightMask) != 0)
                    {
                        // Sets the defined bit and clears the allowed bit of the pair.
                        rights = (ushort)(~(1u << ((bit + 1) & 0x1f)) & ((1u << (bit & 0x1f)) | rights));
                    }
                    index++;
                    bit += 2;
                }
                while (index < CM_ACEData.M_MAX_RIGHTS_COUNT);
            }
            return rights;
        }

        /// <summary>
        /// Replaces this entry's word with the merge of itself and pace; pace is not changed.
        /// </summary>
        public void MergeRights(CM_ACEData pace)
        {
            this.m_acerights = CM_ACEData.MergeRights(this, pace);
        }

        public void SetRights(ushort rights)
        {
            this.m_acerights = rights;
        }


        /// <summary>
        /// Fills the constants once per type; the instance methods depend on them, since
        /// M_MAX_RIGHTS_COUNT bounds every loop.
        /// </summary>
        static CM_ACEData()
        {
            CM_ACEData.M_MAX_RIGHTS_COUNT = 5;
            CM_ACEData.OBJECTACCESS_NONE = 0;
            CM_ACEData.OBJECTACCESS_READ = 1;
            CM_ACEData.OBJECTACCESS_EDIT = 2;
            CM_ACEData.OBJECTACCESS_CHANGE_SECURITY = 4;
            CM_ACEData.OBJECTACCESS_DELETE = 8;
            CM_ACEData.OBJECTACCESS_ATTACH_OBJECTS = 16;
            uint num3, num4, num5, num6, num7, num8, num9, num10, num11, num12, num13, num14, num15, num16, num17, num18, num19, num20, num21;
            num18 = CM_ACEData.OBJECTACCESS_DELETE;
            num19 = CM_ACEData.OBJECTACCESS_CHANGE_SECURITY | num18;
            num20 = CM_ACEData.OBJECTACCESS_EDIT | num19;
            CM_ACEData.OBJECTACCESS_FULL_CONTROL = (byte)(CM_ACEData.OBJECTACCESS_READ | num20);
            CM_ACEData.sm_ataOBJECTACCESS = new byte[] { CM_ACEData.OBJECTACCESS_READ, CM_ACEData.OBJECTACCESS_EDIT, CM_ACEData.OBJECTACCESS_CHANGE_SECURITY, CM_ACEData.OBJECTACCESS_DELETE, CM_ACEData.OBJECTACCESS_ATTACH_OBJECTS };
            CM_ACEData.sm_ataALL = new byte[] { 1, 2, 4, 8, 16 };
            CM_ACEData.M_ACE_BIT_READ_DEFINED = 1;
            CM_ACEData.M_ACE_BIT_READ_ALLOWED = 2;
            CM_ACEData.M_ACE_BIT_EDIT_DEFINED = 4;
            CM_ACEData.M_ACE_BIT_EDIT_ALLOWED = 8;
            CM_ACEData.M_ACE_BIT_CHANGE_SECURITY_DEFINED = 16;
            CM_ACEData.M_ACE_BIT_CHANGE_SECURITY_ALLOWED = 32;
            CM_ACEData.M_ACE_BIT_DELETE_DEFINED = 64;
            CM_ACEData.M_ACE_BIT_DELETE_ALLOWED = 128;
            CM_ACEData.M_ACE_BIT_ATTACH_OBJECTS_DEFINED = 256;
            CM_ACEData.M_ACE_BIT_ATTACH_OBJECTS_ALLOWED = 512;
            num17 = CM_ACEData.M_ACE_BIT_ATTACH_OBJECTS_ALLOWED;
            num16 = CM_ACEData.M_ACE_BIT_ATTACH_OBJECTS_DEFINED | num17;
            num15 = CM_ACEData.M_ACE_BIT_DELETE_ALLOWED | num16;
            num14 = CM_ACEData.M_ACE_BIT_DELETE_DEFINED | num15;
            num13 = CM_ACEData.M_ACE_BIT_CHANGE_SECURITY_ALLOWED | num14;
            num12 = CM_ACEData.M_ACE_BIT_CHANGE_SECURITY_DEFINED | num13;
            num11 = CM_ACEData.M_ACE_BIT_EDIT_ALLOWED | num12;
            num10 = CM_ACEData.M_ACE_BIT_EDIT_DEFINED | num11;
            num9 = CM_ACEData.M_ACE_BIT_READ_ALLOWED | num10;
            CM_ACEData.M_ACE_RIGHTS_ALL = (ushort)(CM_ACEData.M_ACE_BIT_READ_DEFINED | num9);
            num21 = CM_ACEData.M_ACE_BIT_DELETE_ALLOWED;
            num8 = CM_ACEData.M_ACE_BIT_DELETE_DEFINED | num21;
            num7 = CM_ACEData.M_ACE_BIT_CHANGE_SECURITY_ALLOWED | num8;
            num6 = CM_ACEData.M_ACE_BIT_CHANGE_SECURITY_DEFINED | num7;
            num5 = CM_ACEData.M_ACE_BIT_EDIT_ALLOWED | num6;
            num4 = CM_ACEData.M_ACE_BIT_EDIT_DEFINED | num5;
            num3 = CM_ACEData.M_ACE_BIT_READ_ALLOWED | num4;
            CM_ACEData.M_ACE_RIGHTS_FULL_CONTROL = (ushort)(CM_ACEData.M_ACE_BIT_READ_DEFINED | num3);
        }
    }
