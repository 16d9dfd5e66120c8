/*
 * Turns the raw strings of a route's captures and query into numbers and vault identities; only
 * GetObjVer reaches the vault, through the handler's logic context, to resolve "latest", while the
 * other methods build values or search the file list they are given.
 */
using System;
using System.Linq;
using CyviRelAPI;

namespace PRIVITOR
{
    /// <summary>
    /// Reads a REST call's path and query values: numbers, flags and the identities of objects, versions and files
    /// ("latest" as a version is the object's latest version). A value that can't be read fails the call with 400.
    /// </summary>
    public class RestParser
    {
        private readonly RestHandler handler;

        public RestParser(RestHandler handler)
        {
            this.handler = handler;
        }

        /// <summary>
        /// int.TryParse takes surrounding whitespace and a leading sign; text beyond the int range
        /// fails like any other unreadable text.
        /// </summary>
        public int ParseInteger(string value, string name) =>
            int.TryParse(value, out int number) ? number : throw new ArgumentException($"The value '{value}' of '{name}' is not a whole number.");

        public long ParseLong(string value, string name) =>
            long.TryParse(value, out long number) ? number : throw new ArgumentException($"The value '{value}' of '{name}' is not a whole number.");

        public bool ParseBoolean(string value, string name)
        {
            // Accepts "true" or "false" in any case, then any integer, where only 0 is false: "2"
            // gives true.
            if (bool.TryParse(value, out bool flag))
                return flag;
            if (int.TryParse(value, out int number))
                return number != 0;
            throw new ArgumentException($"The value '{value}' of '{name}' is not true or false.");
        }

        public ObjID GetObjID(string type, string id)
        {
            var objID = new ObjIDClass();
            objID.SetIDs(ParseInteger(type, "type"), ParseInteger(id, "id"));
            return objID;
        }

        public ObjVer GetObjVer(string type, string id, string version, bool allowCheckedOut = false)
        {
            var objID = GetObjID(type, id);
            // An empty or "latest" version asks the vault for the current version, a checked-out
            // one included where allowCheckedOut is set; a number is taken as given, with no check
            // that the version exists.
            if (string.IsNullOrEmpty(version) || version.Equals("latest", StringComparison.OrdinalIgnoreCase))
                return handler.LogicContext.Vault.ObjectOperations.GetLatestObjVer(objID, allowCheckedOut);
            var objVer = new ObjVerClass();
            // Type "0", id "12" and version "3" give ObjVer 0/12/3.
            objVer.SetIDs(objID.Type, objID.ID, ParseInteger(version, "version"));
            return objVer;
        }

        /// <summary>The file version; "latest" (or none) is -1, the latest.</summary>
        public FileVer GetFileVer(string file, string version)
        {
            var fileVer = new FileVerClass();
            fileVer.ID = ParseInteger(file, "file");
            fileVer.Version = string.IsNullOrEmpty(version) || version.Equals("latest", StringComparison.OrdinalIgnoreCase) ? -1 : ParseInteger(version, "version");
            return fileVer;
        }

        /// <summary>The file of the object version with the ID or GUID.</summary>
        public ObjectFile GetFileByIDOrGUID(ObjectFiles files, string file, ObjectVersion objectVersion) =>
            files.Cast<ObjectFile>().FirstOrDefault(f => int.TryParse(file, out int id) ? f.ID == id : Guid.TryParse(file, out var guid) && Guid.TryParse(f.FileGUID, out var g) && g == guid)
            ?? throw new NotFoundException($"The file '{file}' is not a file of the object.");

        /// <summary>
        /// Matches on the file ID alone, so the version in fileVer is not compared; a file absent
        /// from the list fails with NotFoundException.
        /// </summary>
        public ObjectFile GetFileFromFiles(ObjectFiles files, FileVer fileVer, ObjectVersion objectVersion) =>
            files.Cast<ObjectFile>().FirstOrDefault(f => f.ID == fileVer.ID)
            ?? throw new NotFoundException($"The file {fileVer.ID} is not a file of the object.");
    }
}
