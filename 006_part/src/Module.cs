using System;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;

#pragma warning disable 1591

internal class Module
{
    /// <summary>
    /// Returns true when no primary list is stored, and when the checked-out owner asks only for
    /// read, edit or change-permissions rights.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasObjectAccess(SqlBytes sqlbytesACL, SqlBytes sqlbytesACLSecondary, ref SqlString sqlszUserAndGroups, SqlInt32 sqli32CheckedOutTo, byte objaccessDesired)
    {
        // Byte offset filled in by SetFromBytes; each list is read from offset 0, so the value is
        // not carried between the two reads.
        long num = 0L;
        bool flag;
        if (!sqlbytesACL.IsNull)
        {
            byte num2;
            int[] numArray;
            CM_ACL cmacl;
            // Rights are checked against the secondary list only when one is stored.
            bool flag2 = !sqlbytesACLSecondary.IsNull;
            // The first parsed ID is taken to be the user; any IDs after it are groups.
            numArray = ParseUserAndGroups(sqlszUserAndGroups.ToString());
            if (flag2)
            {
                num2 = objaccessDesired;
            }
            else
            {
                num2 = 0;
            }
            // The checked-out owner is always granted read, edit and change permissions. With a
            // desired value of 31, for example, only delete and attach (8 | 16 = 24) are left to
            // check against the primary list.
            if ((sqli32CheckedOutTo.Value != 0) && ((numArray.Length > 0) && (numArray[0] == sqli32CheckedOutTo.Value)))
            {
                uint num1;
                uint num4 = CM_ACEData.OBJECTACCESS_CHANGE_SECURITY;
                num1 = CM_ACEData.OBJECTACCESS_EDIT | num4;
                objaccessDesired = (byte) (~(CM_ACEData.OBJECTACCESS_READ | num1) & objaccessDesired);
                if (flag2)
                {
                    // Against the secondary list the owner is spared only read. The edit and
                    // change-permissions bits stay requested there.
                    num2 = (byte) (~((uint)(CM_ACEData.OBJECTACCESS_READ)) & num2);
                }
            }
            // Nothing is left to check, so the lists are not parsed at all.
            if ((objaccessDesired == 0) && (num2 == 0))
            {
                flag = true;
            }
            else
            {
                cmacl = new CM_ACL();
                cmacl.SetFromBytes(sqlbytesACL.Value, 0L, ref num);
                if (objaccessDesired != 0)
                {
                    flag = cmacl.CheckObjectAccess(numArray, objaccessDesired);
                }
                else
                {
                    flag = true;
                }
                // The secondary list can only narrow a grant from the primary list, and the
                // primary list can turn it off entirely.
                if (flag && flag2 && ((num2 != 0) && !cmacl.IgnoresSecondaryACL()))
                {
                    CM_ACL cmacl2 = new CM_ACL();
                    cmacl2.SetFromBytes(sqlbytesACLSecondary.Value, 0L, ref num);
                    flag = cmacl2.CheckObjectAccess(numArray, num2);
                }
            }
        }
        else
        {
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Reads the flat binary form of the lists. A null primary list denies access here, while
    /// HasObjectAccess grants it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckFlatReadAccess(SqlBytes sqlbytesFlatACL, SqlBytes sqlbytesFlatACLSecondary, SqlBytes sqlbytesUserAndGroups, SqlInt32 sqli32CheckedOutTo)
    {
        bool flag;
        if (!sqlbytesFlatACL.IsNull)
        {
            bool flag3;
            bool flag2 = !sqlbytesFlatACLSecondary.IsNull;
            // The last 4 bytes of the user-and-groups buffer are compared with the checked-out
            // owner. A buffer shorter than 4 bytes makes BitConverter throw.
            if ((sqli32CheckedOutTo.Value != 0) && (BitConverter.ToInt32(sqlbytesUserAndGroups.Buffer, ((int) sqlbytesUserAndGroups.Length) - 4) == sqli32CheckedOutTo.Value))
            {
                flag = true;
            }
            else
            {
                flag3 = false;
                flag = CheckFlatACLReadAccess(sqlbytesFlatACL, sqlbytesUserAndGroups, ref flag3);
                // flag3 comes back from the primary read and tells the caller to skip the
                // secondary list.
                if (flag && (flag2 && !flag3))
                {
                    flag = CheckFlatACLReadAccess(sqlbytesFlatACLSecondary, sqlbytesUserAndGroups, ref flag3);
                }
            }
        }
        else
        {
            flag = false;
        }
        return flag;
    }

    /// <summary>
    /// Flat layout: an int32 flag (1 means ignore the secondary list), an int32 set count, then for
    /// each set an int32 entry count and that many (int32 ID, int32 rights) pairs. Read is granted
    /// only if every set allows it for a matching ID and no matching entry denies it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckFlatACLReadAccess(SqlBytes sqlbytesFlatACL, SqlBytes sqlbytesUserAndGroups, ref bool bIgnoreSecondaryACL)
    {
        int num6;
        int num2;
        int num8;
        bool flag;
        uint num11;
        bool flag2 = false;
        uint num15;
        long num5;
        bool flag4;
        bool flag3 = false;
        int num4;
        int num7;
        int num10;
        int num12;
        int num13;
        uint num1, num14;
        int num3 = ((BitConverter.ToInt32(sqlbytesFlatACL.Buffer, 0) == 1) ? 1 : 0);
        bIgnoreSecondaryACL = num3 != 0;
        num1 = BitConverter.ToUInt32(sqlbytesFlatACL.Buffer, 4);
        num2 = 8;
        num11 = 0;
        num8 = 0;
        // With zero sets the result is false.
        if (0 < num1)
        {
            do
            {
                flag = false;
                flag4 = false;
                num14 = BitConverter.ToUInt32(sqlbytesFlatACL.Buffer, num2);
                num2 += 4;
                // Each set starts over from the first ID in the user-and-groups buffer.
                num6 = 0;
                if (0 < num14)
                {
                    num5 = 0L;
                    num15 = num14;
                    do
                    {
                        num7 = BitConverter.ToInt32(sqlbytesFlatACL.Buffer, num2);
                        num2 += 4;
                        num4 = BitConverter.ToInt32(sqlbytesFlatACL.Buffer, num2);
                        num2 += 4;
                        // This merge walk assumes both the user-and-groups IDs and the entry IDs
                        // in a set are sorted ascending. The position is kept across entries, so
                        // an unsorted list misses matches.
                        while (num5 < sqlbytesUserAndGroups.Length)
                        {
                            num12 = BitConverter.ToInt32(sqlbytesUserAndGroups.Buffer, num6);
                            if (num12 >= num7)
                            {
                                if (num12 == num7)
                                {
                                    if (((CM_ACEData.M_ACE_BIT_READ_DEFINED & num4) != 0) && ((CM_ACEData.M_ACE_BIT_READ_ALLOWED & num4) != 0))
                                    {
                                        num13 = 1;
                                    }
                                    else
                                    {
                                        num13 = 0;
                                    }
                                    flag |= num13 != 0;
                                    if (((CM_ACEData.M_ACE_BIT_READ_DEFINED & num4) != 0) && ((CM_ACEData.M_ACE_BIT_READ_ALLOWED & num4) == 0))
                                    {
                                        num10 = 1;
                                    }
                                    else
                                    {
                                        num10 = 0;
                                    }
                                    flag4 |= num10 != 0;
                                }
                                break;
                            }
                            num6 += 4;
                            num5 = num6;
                        }
                        num15--;
                    }
                    while (num15 > 0);
                }
                // A deny in any set blocks read, even where another entry allows it.
                flag3 |= flag4;
                if (num11 == 0)
                {
                    flag2 = flag;
                }
                else
                {
                    flag2 = flag & flag2;
                }
                num11++;
            }
            while (num11 < num1);
            if (flag2 && !flag3)
            {
                num8 = 1;
            }
        }
        return (num8 != 0);
    }

    /// <summary>
    /// Parses a comma- or space-separated list that must end with "$". Without that marker, or when
    /// the list is empty, it returns no IDs. For example, "5, -3, $" gives [5, -3]. A non-numeric
    /// entry makes int.Parse throw.
    /// </summary>
    internal static int[] ParseUserAndGroups(string pszUserAndGroups)
    {
        int num2;
        string[] strArray;
        int[] numArray;
        int num1, num3;
        string text1 = ", ";
        strArray = pszUserAndGroups.Split(text1.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        num3 = strArray.Length;
        if ((num3 == 0) || (strArray[num3 - 1] != "$"))
        {
            return new int[0];
        }
        num1 = strArray.Length - 1;
        numArray = new int[num1];
        num2 = 0;
        if (0 < num1)
        {
            do
            {
                numArray[num2] = int.Parse(strArray[num2]);
                num2++;
            }
            while (num2 < (strArray.Length - 1));
        }
        return numArray;
    }
}
