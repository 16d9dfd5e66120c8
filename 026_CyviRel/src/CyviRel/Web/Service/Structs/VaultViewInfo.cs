/*
 * Pairs a vault ID with a view ID as public strings.
 */
namespace CyviRel.Web.Service.Structs
{
    public class VaultViewInfo
    {
        public string VaultID;
        public string ViewID;
    }
}
