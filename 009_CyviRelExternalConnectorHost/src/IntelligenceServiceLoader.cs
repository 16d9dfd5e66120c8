/*
 * Declares a public class that has no members, state or behaviour.
 */
namespace CyviRel.ExternalConnectorHost
{
    public class IntelligenceServiceLoader
    {
    }
}
