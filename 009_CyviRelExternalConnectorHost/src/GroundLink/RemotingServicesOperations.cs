using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using CyviRel.GroundLink;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    /// <summary>
    /// Wrapper for static remoting services class
    /// </summary>
    public class RemotingServicesOperations
    {
        public virtual TObj CreateRemoteObject<TObj>(string url)
        {
            return (TObj)RemotingServices.Connect(typeof(TObj), url);
        }

        public virtual void MarshalObject(MarshalByRefObject obj, string uri)
        {
            // Marshaling is skipped when unit tests are running. .NET publishes a name under the process's identity
            // ("/<identity>/<name>"), where GroundLink's other side asks for it; Mono publishes it as given, so there
            // the identity is put in front of the name.
            if (UnitTestStatus.NotTesting)
                RemotingServices.Marshal(obj, IsMono ? this.GetServerIdentity() + "/" + uri : uri);
        }

        public virtual void RegisterChannel(IChannel channel, bool ensureSecurity)
        {
            ChannelServices.RegisterChannel(channel, ensureSecurity);
        }

        public virtual void UnregisterChannel(IChannel channel)
        {
            ChannelServices.UnregisterChannel(channel);
        }

        public virtual string GetServerIdentity()
        {
            // The identity is computed once and cached in a static field shared by all instances.
            if (serverIdentity == null)
            {
                if (UnitTestStatus.Testing)
                {
                    serverIdentity = Guid.NewGuid().ToString("B").Replace("-", "_").ToLower();
                }
                else
                {
                    var dummy = new DummyMarshalByRef();
                    // Mono keeps a given name as it is: there the identity is the folder of a name it generates
                    // ("<identity>/<n>.rem").
                    if (IsMono)
                        RemotingServices.Marshal(dummy);
                    else
                        this.MarshalObject(dummy, "dummy.rem");

                    // The identity is the second segment of the URI that remoting assigns to the
                    // marshaled object.
                    var urlParts = ("/" + RemotingServices.GetObjectUri(dummy).TrimStart('/')).Split('/');

                    // Without enough segments the identity stays null, and the lookup is tried
                    // again on the next call.
                    if (urlParts.Length > 2)
                    {
                        serverIdentity = urlParts[1];
                    }
                }
            }
            return serverIdentity;
        }

        public virtual ICloudAgentV1 CreateCloudAgentProxy(string channelUri, string remotingId)
        {
            if (string.IsNullOrEmpty(channelUri))
                throw new ArgumentNullException(nameof(channelUri));

            // With no remoting ID the object is looked up directly under the channel URI.
            var remoteUrl = string.IsNullOrEmpty(remotingId) ? $"{channelUri}/CloudAgent.rem" : $"{channelUri}/{remotingId}/CloudAgent.rem";
            return this.CreateRemoteObject<ICloudAgentV1>(remoteUrl);
        }

        #region private

        class DummyMarshalByRef : MarshalByRefObject
        {
        }

        private static string serverIdentity = null;

        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        #endregion
    }
}
