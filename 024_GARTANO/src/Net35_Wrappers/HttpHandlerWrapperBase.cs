/*
 * Wraps a handler or handler factory, named by an assembly-qualified type string, as an
 * IHttpHandler. The type is loaded by reflection once, in the constructor. A plain handler gets
 * each request directly. A factory is asked for a handler on every request, and that handler is
 * released afterwards even if processing throws.
 */
using System.Text.RegularExpressions;
using System.Reflection;
using System.Web;

namespace GARTANO.Net35_Wrappers
{
  public abstract class HttpHandlerWrapperBase : IHttpHandler
  {
    private readonly IHttpHandler wrappedHandler;
    private readonly IHttpHandlerFactory wrappedFactory;

    /// <summary>
    /// Loads and instantiates the wrapped handler; a failure leaves the wrapper without a handler.
    /// </summary>
    /// <param name="handler">Assembly-qualified type name of the wrapped handler</param>
    public HttpHandlerWrapperBase(string handler)
    {
      try
      {
        Regex re = new Regex("^(?<typename>[^,]+),(?<assembly>.*)$", RegexOptions.IgnoreCase);
        Match match = re.Match(handler);

        Assembly assembly = Assembly.Load(match.Groups["assembly"].Value);

        object instance = assembly.CreateInstance(match.Groups["typename"].Value);
        wrappedFactory = instance as IHttpHandlerFactory;
        // A factory leaves the handler field null, so ProcessRequest takes the factory branch. A
        // type implementing neither interface makes the cast throw, which is caught and leaves
        // both fields null.
        wrappedHandler = (wrappedFactory != null) ? null : (IHttpHandler)instance;
      }
      catch
      {
      }
    }

    public bool IsReusable
    {
      // With no direct handler, as for a factory or a failed load, the wrapper reports itself
      // reusable.
      get { return (wrappedHandler == null || wrappedHandler.IsReusable); }
    }

    public void ProcessRequest(HttpContext context)
    {
      // When both fields are null, the request is left untouched.
      if (wrappedHandler != null)
      {
        wrappedHandler.ProcessRequest(context);
      }
      else if (wrappedFactory != null)
      {
        IHttpHandler handler = wrappedFactory.GetHandler(context, context.Request.RequestType, context.Request.RawUrl, context.Request.PhysicalPath);
        try
        {
          handler.ProcessRequest(context);
        }
        finally
        {
          // This sits in finally, so the factory gets its handler back even when ProcessRequest
          // throws.
          wrappedFactory.ReleaseHandler(handler);
        }
      }
    }
  }
}
