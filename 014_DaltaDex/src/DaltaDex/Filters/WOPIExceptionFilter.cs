/*
 * Converts exceptions thrown by WOPI actions into plain-text responses. The exception's simple
 * type name selects 401 or 404; other exceptions become 401 when their message contains known link
 * or lock failure texts, and 500 otherwise. The chosen text is written to the error log, while the
 * response body is fixed.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using System.Net;

namespace DaltaDex.Filters
{
    public class WOPIExceptionFilter : ExceptionFilterAttribute
    {
        private static readonly ILogger log = Logging.CreateLogger(nameof(WOPIExceptionFilter));

        public override void OnException(ExceptionContext actionExecutedContext)
        {
            HttpStatusCode statusCode;
            String response = string.Empty;
            var exType = actionExecutedContext.Exception.GetType();
            var exMessage = actionExecutedContext.Exception.Message;
            var name = exType.Name;
            // Matching uses Type.Name only, so any exception class with one of these names is
            // mapped whatever its namespace, and subclasses with other names fall through to
            // default.
            switch (name)
            {
                case "UnauthorizedAccessException":
                    response = "Invalid access token";
                    statusCode = HttpStatusCode.Unauthorized;
                    break;
                case "FileNotFoundException":
                    response = "Resource not found/user unauthorized";
                    statusCode = HttpStatusCode.NotFound;
                    break;
                default:
                    bool isLinkInvalidExceptionMapped = isLinkInvalidOrExpiredException(actionExecutedContext.Exception);
                    if (isLinkInvalidExceptionMapped)
                    {
                        response = "Invalid access token";
                        statusCode = HttpStatusCode.Unauthorized;
                    }
                    else
                    {
                        // An empty message is logged as "Internal Server Error".
                        response = exMessage.Length > 0 ? exMessage : "Internal Server Error";
                        statusCode = HttpStatusCode.InternalServerError;
                    }

                    break;
            }

            log.LogError(actionExecutedContext.Exception, response);
            // The body is always the same text; the computed response string serves only as the
            // log message.
            actionExecutedContext.Result = new ContentResult { Content = "Internal Server Error", ContentType = "text/plain", StatusCode = (int)statusCode };
            base.OnException(actionExecutedContext);
        }

        private bool isLinkInvalidOrExpiredException(Exception ex)
        {
            // Lower-cases the message and checks for three substrings, so matching ignores case;
            // any one match maps the exception to 401.
            return ex.Message.ToLower().Contains("the link is either expired or invalid")
                || ex.Message.ToLower().Contains("foreign key constraint \"fk_wopilock_sharedlink\"")
                || ex.Message.ToLower().Contains("failed to execute the sql statement.");
        }

    }
}
