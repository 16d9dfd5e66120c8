/*
 * Pairs a view ID with its view name as public strings.
 */
namespace CyviRel.Web.Service.Structs
{
    public class ViewPathInfo
    {
        public string ViewID;
        public string ViewName;
    }
}
