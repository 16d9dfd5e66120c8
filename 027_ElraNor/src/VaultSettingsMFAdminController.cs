using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.AdminConfigurations;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.JsonAdaptor;
using ElraNor.MetadataCard;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElraNor
{
    /// <summary>
    /// Custom implementation of <see cref="ExtensionMethodAdminConfigurationManager"/>
    /// for VAF configurations Shell.
    /// </summary>
    public class VaultSettingsMFAdminController
        : ExtensionMethodAdminConfigurationManager
    {
        /// <summary>
        /// Flag for ongoing dispose operation.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// The extension method to call with the <see cref="FileUpload"/>
        /// meta-method.
        /// </summary>
        protected string FileUploadMethod { get; set; } =
            "__FileUpload";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vault">Vault reference.</param>
        /// <param name="extensionMethod">
        /// The extension method receiving the GET/POST calls underlying the
        /// JSON conversions.
        /// </param>
        /// <param name="allowWriteOnRead">Is extension allowed to not fetch all the value form the
        /// JSON Configurations Wizard view.</param>
        public VaultSettingsMFAdminController(
            CyviRelAPI.Vault vault,
            string extensionMethod,
            bool allowWriteOnRead
        )
            : base( vault, null, "M-Files.Internal", extensionMethod )
        {
            // The vault settings node comes first, so it is the first section in RootNodes; the
            // metadata card node follows it.
            this.RootNodes.Add( new VaultSettingsDomainNode(vault, allowWriteOnRead));

            RootNodes.Add(
                new MetadataCardDomainNode( vault )
            );
        }

        /// <summary>
        /// Dispose the object.
        /// </summary>
        /// <param name="disposing">Dispose managed resources?</param>
        protected override void Dispose( bool disposing )
        {
            // The flag lets Dispose run more than once without disposing the root nodes twice or
            // touching a RootNodes that is already null.
            if( !disposed )
            {
                // Managed resources are released only on an explicit Dispose call, not from a
                // finalizer.
                if( disposing )
                {
                    // Dispose of managed resources used by RootNodes.
                    if( this.RootNodes != null )
                    {
                        foreach( var rootNode in this.RootNodes )
                        {
                            // Only the root nodes that implement IDisposable are disposed; the
                            // others are just dropped from the list.
                            if( rootNode is IDisposable it )
                                it.Dispose();
                        }

                        this.RootNodes.Clear();
                    }
                    // Once RootNodes is set to null, any later use of it after disposal fails
                    // instead of working on stale nodes.
                    this.RootNodes = null;
                }

                disposed = true;
            }

            // The base class is always called, even on repeated calls, so it can run its own
            // cleanup.
            base.Dispose( disposing );
        }

        #region Overriding More Features

        /// <summary>
        /// Returns <see cref="SourceDefinition"/> for Client side file upload
        /// calls.
        /// </summary>
        /// <param name="nodeLocation">Node location.</param>
        /// <param name="id">Upload id.</param>
        /// <param name="contentType">Indicates how the content has been encoded
        /// in the source.</param>
        /// <returns>File upload HTTP source request cycle.</returns>
        public virtual SourceDefinition GetFileUploadSource(
            DomainNodeLocation nodeLocation,
            string id,
            FileUpload.ContentType contentType
        )
        {

            // Uploads make sense only for nodes that can take a file. Checking here fails before
            // any client source is built for the wrong node.
            if( !( nodeLocation.Node is IFileUploadCapableNode ) )
            {
                throw new InvalidOperationException(
                    "Node does not implement IFileUploadCapableNode."
                );
            }

            // Only plain text and base64 can be sent. Undefined and any other value are rejected.
            if(
                contentType != FileUpload.ContentType.PlainText &&
                contentType != FileUpload.ContentType.Base64Encoded
            )
            {
                throw new ArgumentException(
                    $"Invalid {nameof(FileUpload.ContentType)}: {contentType} ",
                    nameof(contentType)
                );
            }

            // The write call sends node reference, upload method, upload id and content type as
            // parameters 0 to 3. Map places the client's "name" at index 4 and "content" at index
            // 5, so the server gets six parameters in that order.
            var def = new VaultExtensionMethodSource
            {
                Write = new VaultExtensionMethodCall
                {
                    Method = this.ExtensionMethod,
                    Params = new object[]
                    {
                        this.GetNodeReference( nodeLocation ),
                        this.FileUploadMethod,
                        id,
                        contentType.ToString()
                    },
                    Map = new Dictionary<string, int>
                    {
                        {
                            "name",
                            4
                        },
                        {
                            "content",
                            5
                        }
                    },
                }
            };

            return new SourceDefinition( def );
        }

        /// <summary>
        /// Handles the incoming <see cref="FileUpload"/> call and passes it
        /// further to the <see cref="IFileUploadCapableNode"/> implementing
        /// node.
        /// </summary>
        /// <param name="context">Current request context.</param>
        /// <param name="nodeLocation">Node location.</param>
        /// <param name="inputArgs">Parameter collection in a string array.</param>
        /// <returns>Configuration Command response.</returns>
        protected virtual ConfigurationDomainCommandResponse ProcessFileUploadRequest(
            IConfigurationRequestContext context,
            DomainNodeLocation nodeLocation,
            List<string> inputArgs
        )
        {

            // This is the same node check as GetFileUploadSource, repeated because the request
            // comes straight from the client.
            if( !( nodeLocation.Node is IFileUploadCapableNode node ) )
            {
                throw new InvalidOperationException(
                    "Node does not implement IFileUploadCapableNode."
                );
            }

            // inputArgs no longer holds the domain path and the command, so the six client
            // parameters arrive here as four: upload id, content type, file name and content. The
            // message counts the full six.
            if( inputArgs.Count < 4 )
            {
                throw new InvalidOperationException(
                    "Expected 6 parameters to be passed: " +
                    "\"<domainPath>\", \"<command>\", \"<uploadId>\"," +
                    "\"<contentType>\",\"<fileName>\",\"<fileContent>\", ].");
            }

            FileUpload.ContentType contentType = FileUpload.ContentType.Undefined;
            // An unknown content type string becomes Undefined instead of throwing, so the node
            // decides how to handle it.
            if( !Enum.TryParse( inputArgs[ 1 ], out contentType ) )
            {
                contentType = FileUpload.ContentType.Undefined;
            }

            // The arguments are passed in the order upload id, file name, content, then content
            // type. Index 1, the content type, is parsed separately above.
            var file = new FileUpload(
                inputArgs[ 0 ],
                inputArgs[ 2 ],
                inputArgs[ 3 ],
                contentType
            );

            // ClientOperations collects whatever the node asks the client to do, and it is
            // returned as the command response.
            var clientOps = new ClientOperations(
                this,
                context,
                nodeLocation
            );

            node.HandleFileUpload( context, clientOps, file );

            return clientOps.GetResponse();
        }

        /// <summary>
        /// Override custom command execution for handling the additional
        /// file upload command.
        /// </summary>
        /// <param name="context">Current request context.</param>
        /// <param name="nodeLocation">Current node location.</param>
        /// <param name="commandId">Command Id, which may be empty.</param>
        /// <param name="args">Optional array of arguments.</param>
        /// <returns>Configuration Command Response.</returns>
        public override ConfigurationDomainCommandResponse ExecuteCustomCommand(
            IConfigurationRequestContext context,
            DomainNodeLocation nodeLocation,
            string commandId,
            params string[] args
        )
        {
            // The upload meta-method is caught before the base class, which would not recognise it
            // as a command.
            if( commandId == this.FileUploadMethod )
            {
                return this.ProcessFileUploadRequest(
                    context,
                    nodeLocation,
                    args.ToList()
                );
            }

            return base.ExecuteCustomCommand( context, nodeLocation, commandId, args );
        }
        #endregion
    }
}
