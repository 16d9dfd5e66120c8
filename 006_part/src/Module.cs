/*
 * Answers access questions from serialized access lists passed in as SQL types. HasObjectAccess
 * parses the lists into CM_ACL objects and checks a byte mask of desired rights against a
 * comma-separated id list. CheckFlatReadAccess reads a flat binary layout and checks only read
 * access, walking each list alongside a binary id array. In both paths, a secondary list is
 * consulted only after the primary one grants access, and a match on the checked-out id relaxes
 * the check.
 */
using System;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;

#pragma warning disable 1591

internal class Module
{
    /// <summary>
    /// A null primary list grants access outright. When a secondary list is present, it is checked
    /// for the same rights, unless the primary list turns it off through IgnoresSecondaryACL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasObjectAccess(SqlBytes sqlbytesACL, SqlBytes sqlbytesACLSecondary, ref SqlString sqlszUserAndGroups, SqlInt32 sqli32CheckedOutTo, byte objaccessDesired)
    {
        long offset = 0L;
        bool hasAccess;
        if (!sqlbytesACL.IsNull)
        {
            byte secondaryDesired;
            int[] userAndGroups;
            CM_ACL cmacl;
            bool hasSecondaryACL = !sqlbytesACLSecondary.IsNull;
            userAndGroups = ParseUserAndGroups(sqlszUserAndGroups.ToString());
            if (hasSecondaryACL)
            {
                secondaryDesired = objaccessDesired;
            }
            else
            {
                secondaryDesired = 0;
            }
            // When the first parsed id is the one the object is checked out to, read, edit and
            // change security are dropped from the primary check, and read from the secondary
            // check. Example: desired 9 (read and delete) drops to 8 on both. Reading Value on a
            // null SqlInt32 throws SqlNullValueException, so this argument must not be null.
            if ((sqli32CheckedOutTo.Value != 0) && ((userAndGroups.Length > 0) && (userAndGroups[0] == sqli32CheckedOutTo.Value)))
            {
                uint num1;
                uint num4 = CM_ACEData.OBJECTACCESS_CHANGE_SECURITY;
                num1 = CM_ACEData.OBJECTACCESS_EDIT | num4;
                objaccessDesired = (byte) (~(CM_ACEData.OBJECTACCESS_READ | num1) & objaccessDesired);
                if (hasSecondaryACL)
                {
                    secondaryDesired = (byte) (~((uint)(CM_ACEData.OBJECTACCESS_READ)) & secondaryDesired);
                }
            }
            // Nothing is left to check, so neither list is parsed.
            if ((objaccessDesired == 0) && (secondaryDesired == 0))
            {
                hasAccess = true;
            }
            else
            {
                cmacl = new CM_ACL();
                cmacl.SetFromBytes(sqlbytesACL.Value, 0L, ref offset);
                if (objaccessDesired != 0)
                {
                    hasAccess = cmacl.CheckObjectAccess(userAndGroups, objaccessDesired);
                }
                else
                {
                    hasAccess = true;
                }
                // The secondary list can only narrow a grant from the primary list, never widen a
                // refusal.
                if (hasAccess && hasSecondaryACL && ((secondaryDesired != 0) && !cmacl.IgnoresSecondaryACL()))
                {
                    CM_ACL cmacl2 = new CM_ACL();
                    cmacl2.SetFromBytes(sqlbytesACLSecondary.Value, 0L, ref offset);
                    hasAccess = cmacl2.CheckObjectAccess(userAndGroups, secondaryDesired);
                }
            }
        }
        else
        {
            hasAccess = true;
        }
        return hasAccess;
    }

    /// <summary>
    /// Unlike HasObjectAccess, a null primary list denies access here. The checked-out id is
    /// compared with the last four bytes of the id buffer, and a match grants read without reading
    /// either list.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckFlatReadAccess(SqlBytes sqlbytesFlatACL, SqlBytes sqlbytesFlatACLSecondary, SqlBytes sqlbytesUserAndGroups, SqlInt32 sqli32CheckedOutTo)
    {
        bool hasAccess;
        if (!sqlbytesFlatACL.IsNull)
        {
            bool ignoreSecondaryACL;
            bool hasSecondaryACL = !sqlbytesFlatACLSecondary.IsNull;
            if ((sqli32CheckedOutTo.Value != 0) && (BitConverter.ToInt32(sqlbytesUserAndGroups.Buffer, ((int) sqlbytesUserAndGroups.Length) - 4) == sqli32CheckedOutTo.Value))
            {
                hasAccess = true;
            }
            else
            {
                ignoreSecondaryACL = false;
                hasAccess = CheckFlatACLReadAccess(sqlbytesFlatACL, sqlbytesUserAndGroups, ref ignoreSecondaryACL);
                // ignoreSecondaryACL comes back from the primary read and tells the caller to skip the
                // secondary list.
                if (hasAccess && (hasSecondaryACL && !ignoreSecondaryACL))
                {
                    hasAccess = CheckFlatACLReadAccess(sqlbytesFlatACLSecondary, sqlbytesUserAndGroups, ref ignoreSecondaryACL);
                }
            }
        }
        else
        {
            hasAccess = false;
        }
        return hasAccess;
    }

    /// <summary>
    /// Layout: a 32-bit flag (1 means ignore the secondary list), a 32-bit set count, then for each
    /// set a 32-bit entry count followed by entries of a 4-byte id and 4-byte rights. Read is
    /// granted only when every set has a matching entry that allows read and no matching entry in
    /// any set denies it. Zero sets, or a set with no entries, deny. Rights use the CM_ACEData pair
    /// bits.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckFlatACLReadAccess(SqlBytes sqlbytesFlatACL, SqlBytes sqlbytesUserAndGroups, ref bool bIgnoreSecondaryACL)
    {
        int idOffset;
        int offset;
        int granted;
        bool setAllows;
        uint setIndex;
        bool allSetsAllow = false;
        uint entriesLeft;
        long position;
        bool setDenies;
        bool denied = false;
        int entryRights;
        int entryId;
        int entryDenies;
        int userOrGroupId;
        int entryAllows;
        uint setCount, entryCount;
        int ignoreSecondary = ((BitConverter.ToInt32(sqlbytesFlatACL.Buffer, 0) == 1) ? 1 : 0);
        bIgnoreSecondaryACL = ignoreSecondary != 0;
        setCount = BitConverter.ToUInt32(sqlbytesFlatACL.Buffer, 4);
        offset = 8;
        setIndex = 0;
        granted = 0;
        if (0 < setCount)
        {
            do
            {
                setAllows = false;
                setDenies = false;
                entryCount = BitConverter.ToUInt32(sqlbytesFlatACL.Buffer, offset);
                offset += 4;
                // The id cursor restarts for each set and only moves forward across that set's
                // entries. This merge walk matches correctly only when both the entries and the id
                // buffer are in ascending order.
                idOffset = 0;
                if (0 < entryCount)
                {
                    position = 0L;
                    entriesLeft = entryCount;
                    do
                    {
                        entryId = BitConverter.ToInt32(sqlbytesFlatACL.Buffer, offset);
                        offset += 4;
                        entryRights = BitConverter.ToInt32(sqlbytesFlatACL.Buffer, offset);
                        offset += 4;
                        while (position < sqlbytesUserAndGroups.Length)
                        {
                            userOrGroupId = BitConverter.ToInt32(sqlbytesUserAndGroups.Buffer, idOffset);
                            // The walk stops at the first id not below the entry id without
                            // consuming it, so the next entry starts from the same place. Example:
                            // with ids 3 and 7, an entry for 3 with rights 0x03 sets setAllows,
                            // while rights 0x01 would set setDenies.
                            if (userOrGroupId >= entryId)
                            {
                                if (userOrGroupId == entryId)
                                {
                                    if (((CM_ACEData.M_ACE_BIT_READ_DEFINED & entryRights) != 0) && ((CM_ACEData.M_ACE_BIT_READ_ALLOWED & entryRights) != 0))
                                    {
                                        entryAllows = 1;
                                    }
                                    else
                                    {
                                        entryAllows = 0;
                                    }
                                    setAllows |= entryAllows != 0;
                                    if (((CM_ACEData.M_ACE_BIT_READ_DEFINED & entryRights) != 0) && ((CM_ACEData.M_ACE_BIT_READ_ALLOWED & entryRights) == 0))
                                    {
                                        entryDenies = 1;
                                    }
                                    else
                                    {
                                        entryDenies = 0;
                                    }
                                    setDenies |= entryDenies != 0;
                                }
                                break;
                            }
                            idOffset += 4;
                            position = idOffset;
                        }
                        entriesLeft--;
                    }
                    while (entriesLeft > 0);
                }
                // A denial in any set is final, while allowance must hold in every set.
                denied |= setDenies;
                if (setIndex == 0)
                {
                    allSetsAllow = setAllows;
                }
                else
                {
                    allSetsAllow = setAllows & allSetsAllow;
                }
                setIndex++;
            }
            while (setIndex < setCount);
            if (allSetsAllow && !denied)
            {
                granted = 1;
            }
        }
        return (granted != 0);
    }

    /// <summary>
    /// Splits on commas and spaces, dropping empty pieces, and requires a final "$" token; without
    /// it, the result is an empty array. Example: "12, -3, $" gives [12, -3], and "12, -3" gives
    /// []. int.Parse throws FormatException on any other non-numeric piece.
    /// </summary>
    internal static int[] ParseUserAndGroups(string pszUserAndGroups)
    {
        int index;
        string[] parts;
        int[] ids;
        int idCount, partCount;
        string separators = ", ";
        parts = pszUserAndGroups.Split(separators.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        partCount = parts.Length;
        if ((partCount == 0) || (parts[partCount - 1] != "$"))
        {
            return new int[0];
        }
        idCount = parts.Length - 1;
        ids = new int[idCount];
        index = 0;
        if (0 < idCount)
        {
            do
            {
                ids[index] = int.Parse(parts[index]);
                index++;
            }
            while (index < (parts.Length - 1));
        }
        return ids;
    }
}
