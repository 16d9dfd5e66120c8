using System.Web;

namespace PRIVITOR.HttpHandlers
{
    /// <summary>
    /// Delegate containing just the information necessary to construct object and read parameters for it.
    /// </summary>
    public interface IHandlerDelegate
    {
        /// <summary>
        /// Gets object for current thread.
        /// </summary>
        /// <param name="context">The HTTP context.</param>
        /// <returns>The object instance.</returns>
        object GetObject(HttpContext context);

        /// <summary>
        /// The method to be used with this delegate.
        /// </summary>
        RestMethodInfo Method { get; }
    }
}
