using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Web;
using CyviRel.Web.Service.Structs.MFilesAPIJSON;
using MivaLia;

namespace PRIVITOR
{
    /// <summary>The error a REST call answers with: the call, its status and the exception.</summary>
    public class RESTError
    {
        public RESTError()
        {
        }

        public RESTError(string url, string method, Exception ex)
        {
            URL = url;
            Method = method;
            Status = RestHandlerFactory.StatusOf(ex);
            Message = ex.Message;
            Stack = ex.StackTrace;
            Exception = new RESTException { Name = ex.GetType().Name, Message = ex.Message };
            if (ex is ESignException esign)
                ESignRequest = esign.Request;
        }

        public string URL;
        public string Method;
        public int Status;
        public string Message;
        public string Stack;
        public RESTException Exception;
        /// <summary>The signature request of a call that needs an electronic signature.</summary>
        public string ESignRequest;

        [Newtonsoft.Json.JsonIgnore]
        public string ExceptionName => Exception?.Name;
    }

    public class RESTException
    {
        public string Name;
        public string Message;
    }

    /// <summary>An error with the HTTP status the call answers with.</summary>
    public class WebAccessException : Exception
    {
        public WebAccessException(int statusCode, string message, Exception inner = null) : base(message, inner)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }

        /// <summary>Throws the vault's error as the call's error: 403 where access was denied, else 500.</summary>
        public static void ThrowFromCOMException(COMException ex)
        {
            int status = ex.Message.IndexOf("access denied", StringComparison.OrdinalIgnoreCase) >= 0 ? 403 : 500;
            throw new WebAccessException(status, Utils.ErrorHelper.GetShortMessage(ex.Message), ex);
        }
    }

    public class NotFoundException : Exception
    {
        public NotFoundException() : base("Not found.")
        {
        }

        public NotFoundException(string message) : base(message)
        {
        }
    }

    public class ForbiddenException : Exception
    {
        public ForbiddenException(string message = "Forbidden.", Exception inner = null) : base(message, inner)
        {
        }
    }

    public class AuthenticationFailedException : Exception
    {
        public AuthenticationFailedException() : base("Authentication failed.")
        {
        }
    }

    /// <summary>
    /// An operation that needs an electronic signature: carries the server's signature request, for the client to
    /// sign and repeat the call with the responses.
    /// </summary>
    public class ESignException : Exception
    {
        /// <summary>The message with which the push sink stops the server's operation.</summary>
        public const string ErrorMessage = "Electronic signature required.";

        public ESignException(string request, LogicContext logicContext, List<CMFElectronicSignatureResponse> responses = null) : base(ErrorMessage)
        {
            Request = request;
            Responses = responses;
        }

        public string Request { get; }
        public List<CMFElectronicSignatureResponse> Responses { get; }
    }
}
