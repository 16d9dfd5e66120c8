/*
 * Builds one gRPC channel to a vault server and exposes a vault-extension-methods client bound to
 * it. The constructor sets up retries, picks TLS or plaintext credentials from the URI scheme,
 * then creates the channel, a call invoker from it, and the client on that invoker.
 */
using Grpc.Core;
using Grpc.Net.Client.Configuration;
using System;
using System.Net.Http;
using Grpc.Net.Client;
using CyviRel;

namespace PriteMex.BL.Common
{
    public class MFGrpcClient
    {
        public IRPCVaultExtensionMethods.IRPCVaultExtensionMethodsClient VaultExtensionMethodsClient { get; }
        private GrpcChannel GrpcChannel { get; }
        private CallInvoker CallInvoker { get; }

        public MFGrpcClient(Uri uri, string rootCertificates = "")
        {
            // Configure retry policy
            var retryPolicy = new MethodConfig
            {
                // Configure policy per method or for all methods with an empty Service and Method
                Names = { MethodName.Default },
                RetryPolicy = new RetryPolicy
                {
                    MaxAttempts = 10,
                    InitialBackoff = TimeSpan.FromSeconds(1),
                    MaxBackoff = TimeSpan.FromSeconds(10),
                    BackoffMultiplier = 1.5,
                    RetryableStatusCodes = { StatusCode.Unavailable }
                }
            };

            
            var grpcChannelOptions = new GrpcChannelOptions()
            {
                HttpHandler = new HttpClientHandler(),
                ServiceConfig = new ServiceConfig()
            };

            // The default method name applies this policy to every call: up to 10 attempts
            // including the first, only on Unavailable, with backoff limits of 1s, 1.5s, 2.25s,
            // 3.375s and so on, capped at 10s.
            grpcChannelOptions.ServiceConfig.MethodConfigs.Add(retryPolicy);

            // Any scheme other than http, such as https, gets TLS, and an empty rootCertificates
            // string uses default SslCredentials.
            if (uri.Scheme != "http")
            {
                // Secured connection with the server
                grpcChannelOptions.Credentials = (String.IsNullOrEmpty(rootCertificates)
                ? new SslCredentials()
                : new SslCredentials(rootCertificates));
            }
            else
            {
                // Insecure connection with the server
                AppContext.SetSwitch("System.Net.Http.SocketsHttpHandler.Http2UnencryptedSupport", true);
                // The unencrypted HTTP/2 switch set just above is process-wide, so it also affects
                // other HttpClient users.
                grpcChannelOptions.Credentials = ChannelCredentials.Insecure;
            }

            GrpcChannel = GrpcChannel.ForAddress(
                uri,
                grpcChannelOptions);

            CallInvoker = GrpcChannel
                .CreateCallInvoker();

            VaultExtensionMethodsClient = new IRPCVaultExtensionMethods.IRPCVaultExtensionMethodsClient(
                CallInvoker);
        }
    }
}
