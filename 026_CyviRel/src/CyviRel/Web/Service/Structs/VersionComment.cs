/*
 * Wraps one version comment from the API as three property values, for who last modified it, the
 * status change and the comment text, plus the object version they belong to. parseCollection
 * converts a whole collection in enumeration order into an array, using the same constructor for
 * each entry.
 */
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
    [System.SerializableAttribute()]
    public class VersionComment
    {
        public PropertyValue LastModifiedBy;

        public PropertyValue StatusChanged;

        public PropertyValue Comment;

        public ObjVer ObjVer;

        public VersionComment(CyviRelAPI.VersionComment comment)
        {
            LastModifiedBy = new PropertyValue(comment.LastModifiedBy);

            StatusChanged = new PropertyValue(comment.StatusChanged);

            Comment = new PropertyValue(comment.VersionComment);
			this.ObjVer = new ObjVer(comment.ObjVer);
        }

        public VersionComment()
        {
        }

        public static VersionComment[] parseCollection(CyviRelAPI.VersionComments mfComments)
        {
            System.Collections.Generic.List<VersionComment> comments = new System.Collections.Generic.List<VersionComment>();

            foreach (CyviRelAPI.VersionComment mfcomment in mfComments)
            {
                comments.Add(new VersionComment(mfcomment));
            }

            return comments.ToArray();
        }
    }
}
