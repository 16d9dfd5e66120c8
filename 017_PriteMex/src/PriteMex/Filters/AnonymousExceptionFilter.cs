using System;
using System.Net;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Logging;

namespace PriteMex.Filters
{

    /// <summary>
    /// This class helps in capturing all the unhandled exception / unknown
    /// exception at a central place.
    /// </summary>
    public class AnonymousExceptionFilter : ExceptionFilterAttribute
    {
        private static readonly Lazy<ILogger> log = PriteMex.Logging
            .CreateLogger("AnonymouExceptionFilter");
        /// <summary>
        /// Method catches the unhandled exception , which is not deal in controller
        /// and opens error in readable format
        /// </summary>
        /// <param name="actionExecutedContext"> Context of the action which raise the exception </param>
        public override void OnException(ExceptionContext actionExecutedContext)
        {
            HttpStatusCode httpStatus;
            String errorMessage;
            // Getting type of Exception
            var exceptionType = actionExecutedContext.Exception.GetType();
            // Getting message of the Exception
            var exceptionMessage = actionExecutedContext.Exception.Message;
            // Types are matched by simple name, so a class with either name from any namespace
            // maps the same way, and subclasses do not match.
            if (exceptionType.Name == "UnauthorizedAccessException")
            {
                httpStatus = HttpStatusCode.Unauthorized;
                errorMessage = "Invalid access";
            }
            else if (exceptionType.Name == "FileNotFoundException")
            {
                httpStatus = HttpStatusCode.NotFound;
                errorMessage = "Resource not found";
            }
            else
            {
                httpStatus = HttpStatusCode.InternalServerError;
                // The exception message goes only to the log entry.
                errorMessage = !string.IsNullOrEmpty(exceptionMessage) ? exceptionMessage : "Internal Server Error";
            }

            // The full exception is logged before the result is replaced.
            log.Value.LogError(actionExecutedContext.Exception, errorMessage);

            // The client always gets the same text body. Only the status code varies: 401, 404 or
            // 500.
            actionExecutedContext.Result = new ContentResult
            {
                Content = "Internal Server Error",
                ContentType = "text/plain",
                StatusCode = (int)httpStatus
            };
            base.OnException(actionExecutedContext);
        }
    }
}
