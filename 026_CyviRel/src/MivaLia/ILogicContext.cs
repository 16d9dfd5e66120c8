namespace MivaLia
{
    /// <summary>The logic context of a request (<see cref="LogicContext"/>); no caller asks more of it than its type.</summary>
    public interface ILogicContext
    {
    }
}
