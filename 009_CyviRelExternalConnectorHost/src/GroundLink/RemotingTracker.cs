/*
 * Implements the remoting tracking callbacks that the runtime invokes for each registered marshal,
 * unmarshal or disconnect, and each one reads the object's short type name and URI.
 */
using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Services;

namespace CyviRel.ExternalConnectorHost.GroundLink
{
    public class RemotingTracker : ITrackingHandler
    {
        public void DisconnectedObject(object obj)
        {
            var type = obj.GetType().Name;
            // The "as" cast gives null when the object is not a MarshalByRefObject.
            var objectUri = RemotingServices.GetObjectUri(obj as MarshalByRefObject);
        }

        public void MarshaledObject(object obj, ObjRef objRef)
        {
            var type = obj.GetType().Name;

            if (objRef.TypeInfo != null)
            {
                var objType = objRef.TypeInfo.TypeName.Split(',').First();
            }

            var objURI = objRef.URI;
        }

        public void UnmarshaledObject(object obj, ObjRef objRef)
        {
            var type = obj.GetType().Name;

            if (objRef.TypeInfo != null)
            {
                var objType = objRef.TypeInfo.TypeName.Split(',').First();
            }

            var objectUri = objRef.URI;
        }
    }
}
