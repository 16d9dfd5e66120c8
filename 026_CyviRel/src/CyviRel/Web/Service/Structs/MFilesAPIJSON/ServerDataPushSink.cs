/*
 * Receives server data pushes. When responses are queued, it answers the push with the oldest
 * queued response, sent through its matching vault clone. When the queue is empty and the push is
 * an electronic signature request, it keeps the request JSON and throws.
 */
using CyviRel.Web.Service.Structs.Input;
using System;
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs.MFilesAPIJSON
{
    public class ServerDataPushSink : CyviRelAPI.IServerDataPushSink
    {
        /// <summary>
        /// Parallel queues: entry 0 of Responses pairs with entry 0 of VaultClones, so both must be
        /// added in the same order.
        /// </summary>
        public List<string> Responses = new List<string>();
        public List<CyviRelAPI.Vault> VaultClones = new List<CyviRelAPI.Vault>();

        public string Response;
        public string Request;
        public CyviRelAPI.Vault VaultClone;

        public void OnServerDataPush(int requestID, string jsonDataContent)
        {
            // Deserialized on every push, even when a queued response is sent instead.
            CMFTypeInfoWrapper dataContent = CMFTypeInfoWrapper.Deserialize(jsonDataContent);
           
            if (Responses.Count > 0)
            {
                VaultClone = VaultClones[0];
                VaultClone.ServerDataPushOperations.SendResponse(requestID, Responses[0]);
                Responses.RemoveAt(0);
                VaultClones.RemoveAt(0);
            }
            else if (dataContent.__type.name == CMFElectronicSignatureRequest.ClassName)
            {
                // Stored before the throw so the caller can read the request after catching the
                // exception.
                Request = jsonDataContent;
                throw new Exception(PRIVITOR.ESignException.ErrorMessage);
            }
        }
    }
}
