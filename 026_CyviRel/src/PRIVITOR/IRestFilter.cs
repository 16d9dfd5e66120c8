using System.IO;
using System.Web;
using MivaLia;

namespace PRIVITOR
{
    /// <summary>
    /// Encapsulation of a rest filter.
    /// </summary>
    public interface IRestFilter
    {
        /// <summary>
        /// Does filtering operations on a method or its parameters.
        /// </summary>
        /// <param name="methodInfo">The method info.</param>
        /// <param name="httpContext">The HTTP context.</param>
        /// <param name="logicContext">The logic context.</param>
        /// <param name="inputStream">The input stream.</param>
        void Filter(RestMethodInfo methodInfo, HttpContext httpContext, LogicContext logicContext, ref Stream inputStream);
    }
}
