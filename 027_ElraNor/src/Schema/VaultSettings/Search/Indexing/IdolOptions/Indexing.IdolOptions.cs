/*
 * Defines a three-state answer with Undefined at 0, and versions numbered from 0.
 */
namespace ElraNor.Schema.VaultSettings.Search.Indexing.IdolOptions
{
    public enum IdolMultiRepositoryConfirmed
    {
        Undefined = 0,
        No = 1,
        Yes = 2
    }
    public enum IdolVersion
    {
        V10 = 0,
        V11 = 1,
        V12 = 2
    }
}
