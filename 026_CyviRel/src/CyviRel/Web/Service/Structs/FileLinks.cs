namespace CyviRel.Web.Service.Structs
{
    /// <summary>A shared link to a file, as the link-shortening route takes and answers it.</summary>
    public class SkyDriveLink
    {
        public string link;
    }

    /// <summary>Which file of which object version to copy to which object, under what name and in what format.</summary>
    public class CopyFileInfo
    {
        public ObjVer CopyFromObjVer;

        public ObjVer CopyToObjVer;

        /// <summary>The file's ID or GUID in the source version.</summary>
        public string fileParam;

        /// <summary>The copy's title; empty keeps the source file's.</summary>
        public string fileName;

        /// <summary>The copy's extension; empty keeps the source file's, "pdf" converts it.</summary>
        public string format;
    }
}
