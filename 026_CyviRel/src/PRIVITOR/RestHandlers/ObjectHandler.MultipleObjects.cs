/*
 * REST endpoints for batches of objects: each takes a list of object IDs or versions from the
 * request, copies it into the vault API's collection type, runs one batch vault operation, and
 * wraps each returned version in the service's ObjectVersion or ExtendedObjectVersion. Signed
 * check-in and demotion run on a cloned vault with a ServerDataPushSink attached, so that
 * electronic-signature data prepared beforehand is handed to the sink and a signature failure can
 * be rethrown as an ESignException. Helpers at the end write a thumbnail or a blank PNG to the
 * HTTP response, and load a version with its properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Web;
using System.Drawing.Imaging;
using System.IO;

using CyviRelAPI;

using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service.Utils;
using CyviRel.Web.Service.Structs.Input;
using CyviRel.Web.Service.Structs.MFilesAPIJSON;
using FileVer = CyviRelAPI.FileVer;
using ObjectVersion = CyviRel.Web.Service.Structs.ObjectVersion;
using ObjectVersionAndProperties = CyviRelAPI.ObjectVersionAndProperties;
using ObjID = CyviRel.Web.Service.Structs.ObjID;
using ObjVer = CyviRel.Web.Service.Structs.ObjVer;
using PropertyValue = CyviRel.Web.Service.Structs.PropertyValue;
using Vault = CyviRelAPI.Vault;
using PropertyValueSuggestion = CyviRel.Web.Service.Structs.PropertyValueSuggestion;

namespace PRIVITOR.RestHandlers
{
  public partial class ObjectHandler : RestHandler
  {

    /// <summary>
    /// Signed check-in. The e-sign responses are added to the sink before CheckInMultipleObjects
    /// runs, and the sink is attached to the clone before either step, so the check-in sees every
    /// queued response.
    /// </summary>
    [RestMethod("/objects/signedcheckin", Method = "POST")]
    public ObjectVersion[] PerformSignedCheckInMultipleObjects(ObjectsCheckInInfo objectsCheckInInfo)
    {
      ObjVers objVers = new ObjVersClass();
      foreach (ObjVer objVer in objectsCheckInInfo.ObjVers)
      {
        objVers.Add(-1, objVer.toMFType());
      }

      // Using a clone keeps the push sink on this one operation. The sink is cleared again on both
      // the failure path and the success path.
      Vault parallelVault = LogicContext.Vault.CloneForParallelActivity();
      var serverDataPushSink = new ServerDataPushSink();
      parallelVault.ServerDataPushOperations.SetServerDataPushSink(serverDataPushSink);

      Vault signVault = null;
      // Responses are queued only when both Authentication and ESignResponses are present.
      // Otherwise signVault stays null and the check-in runs with an empty sink.
      if (objectsCheckInInfo.Authentication != null && objectsCheckInInfo.ESignResponses != null)
      {
        for (int i = 0; i < objectsCheckInInfo.ESignResponses.Count; i++)
         {
          if (objectsCheckInInfo.ESignResponses[i] != null)
          {
            // A fresh clone is made for each non-null response and added to VaultClones right
            // after its response is added to Responses. The two lists therefore pair up by
            // position. Null entries add to neither list.
            Vault signParallelVault = LogicContext.Vault.CloneForParallelActivity();
           // The same authentication is used for every response. Each pass replaces signVault, and
           // its detached session id is written into that response before it is serialized.
           // Example: two non-null responses give two sessions, two JSON strings and two clones.
           signVault = getSignedVault(objectsCheckInInfo.Authentication, objectsCheckInInfo.Authentication.AuthenticationData);
            objectsCheckInInfo.ESignResponses[i].signatureProofSessionId = signVault.DetachSession();
            string responseInfo = objectsCheckInInfo.ESignResponses[i].ToJSONString();
            serverDataPushSink.Responses.Add(responseInfo);
           serverDataPushSink.VaultClones.Add(signParallelVault);
          }
        }
      }
      
      ObjectVersions objectVersions = null;
      try {
        objectVersions = parallelVault.ObjectOperations.CheckInMultipleObjects(objVers);
      }
      catch (System.Runtime.InteropServices.COMException exception)
      {
        Exception ex = exception;
        // A COM error whose message contains ESignException.ErrorMessage is turned into an
        // ESignException. That exception carries the sink's Request and the caller's responses.
        // Any other COM error is rethrown as it is.
        if (exception.Message.Contains(ESignException.ErrorMessage))
        {
          ex = new ESignException(serverDataPushSink.Request, LogicContext, objectsCheckInInfo.ESignResponses);
        }
        parallelVault.ServerDataPushOperations.SetServerDataPushSink(null);
        throw ex;
      }

      parallelVault.ServerDataPushOperations.SetServerDataPushSink(null);
      
      // signVault is non-null only if at least one response was queued.
      if (signVault != null)
      {
        if (System.Runtime.InteropServices.Marshal.IsComObject(signVault)) System.Runtime.InteropServices.Marshal.ReleaseComObject(signVault);
      }
      var resultList = new List<ObjectVersion>();

      foreach (CyviRelAPI.ObjectVersion objectVersion in objectVersions)
      {
        resultList.Add(new ObjectVersion(objectVersion));
      }
      return resultList.ToArray();
    }
    

    /// <summary>
    /// Plain check-in. It runs directly on the session vault, with no clone and no push sink.
    /// </summary>
    [RestMethod("/objects/checkedin", Method = "POST")]
    public ObjectVersion[] CheckInMultipleObjects(List<ObjVer> objVers)
    {
      
      ObjVers ObjectVersions = new ObjVersClass();

      List<ObjectVersion> versionList = new List<ObjectVersion>();

      foreach (ObjVer objVer in objVers)
      {
        ObjectVersions.Add(-1, objVer.toMFType());
      }
 
      foreach (CyviRelAPI.ObjectVersion objectVersion in LogicContext.Vault.ObjectOperations.CheckInMultipleObjects(ObjectVersions))
      {
        versionList.Add(new ObjectVersion(objectVersion));
      }

      return versionList.ToArray();
    }

    /// <summary>
    /// Takes object IDs rather than versions and returns one wrapped version for each item the
    /// vault reports.
    /// </summary>
    [RestMethod("/objects/checkedout", Method = "POST")]
    public ObjectVersion[] CheckOutMultipleObjects(List<ObjID> objIDs)
    {
      ObjIDs ObjectVersions = new ObjIDsClass();

      List<ObjectVersion> versionList = new List<ObjectVersion>();

      foreach (ObjID ObjID in objIDs)
      {
        ObjectVersions.Add(-1, ObjID.toMFType());
      }

      foreach (CyviRelAPI.ObjectVersion objectVersion in LogicContext.Vault.ObjectOperations.CheckOutMultipleObjects(ObjectVersions))
      {
        versionList.Add(new ObjectVersion(objectVersion));
      }

      return versionList.ToArray();
    }

    /// <summary>
    /// Undoes checkout for the given versions, using the same convert, call and wrap steps as
    /// check-in.
    /// </summary>
    [RestMethod("/objects/undocheckedout", Method = "POST")]
    public ObjectVersion[] UndoCheckoutMultipleObjects(List<ObjVer> objVers)
    {
      ObjVers ObjectVersions = new ObjVersClass();

      List<ObjectVersion> versionList = new List<ObjectVersion>();

      foreach (ObjVer objVer in objVers)
      {
        ObjectVersions.Add(-1, objVer.toMFType());
      }

      foreach (CyviRelAPI.ObjectVersion objectVersion in LogicContext.Vault.ObjectOperations.UndoCheckoutMultipleObjects(ObjectVersions))
      {
        versionList.Add(new ObjectVersion(objectVersion));
      }

      return versionList.ToArray();
    }
    

    /// <summary>
    /// Asks the metadata providers for property suggestions. Every input field is optional, and a
    /// missing one becomes an empty collection or an empty string.
    /// </summary>
    [RestMethod("/objects/automaticmetadata", Method = "POST")]
    public PropertyValueSuggestion[] GetAutomaticMetadata(AutomaticMetadataRequestInfo requestInfo)
    {
      CyviRelAPI.ObjVer objVer = requestInfo.ObjVer == null ? new ObjVerClass() : requestInfo.ObjVer.toMFType();
      // When a nonzero version is given and that version is checked out while an earlier version
      // is checked in, the request is redirected to the object's latest ObjVer. Example: version 5
      // is checked out and LatestCheckedInVersion is 4, so objVer is replaced by GetLatestObjVer's
      // result.
      if( requestInfo.ObjVer != null && objVer.Version != 0)
      {
        CyviRelAPI.ObjectVersion objectVersion = LogicContext.Vault.ObjectOperations.GetObjectInfo(objVer, true, false);
        if (objectVersion != null && objectVersion.ThisVersionCheckedOut && objectVersion.LatestCheckedInVersion != 0)
        {
          objVer = LogicContext.Vault.ObjectOperations.GetLatestObjVer(objVer.ObjID, false, false);
        }
      }

      IDs uploadIds = new IDsClass();
      if( requestInfo.UploadIds != null)
      {
        foreach (int id in requestInfo.UploadIds)
        {
          uploadIds.Add(0, id);
        }
      }

      PropertyValues properties = requestInfo.PropertyValues == null ? new PropertyValuesClass() : PropertyValue.ParseProperties(requestInfo.PropertyValues);
      Strings MetadataProviders = new StringsClass();
      if( requestInfo.MetadataProviderIds != null)
      {
        for (int i = 0; i < requestInfo.MetadataProviderIds.Count; i++)
        {
          // Empty provider ids are skipped, but i still advances. So for ["a","","b"], "a" is
          // passed with index 0 and "b" with index 2.
          if (requestInfo.MetadataProviderIds[i] != "")
          {
            MetadataProviders.Add(i, requestInfo.MetadataProviderIds[i]);
          }
        }
      }
      var customData = requestInfo.CustomData != null ? requestInfo.CustomData : "";

      AutomaticMetadataResult result = null;
      // Any exception from the provider call gives an empty suggestion array instead of an error
      // response.
      try
      {
        result = LogicContext.Vault.AutomaticMetadataOperations.GetAutomaticMetadata(uploadIds, requestInfo.ObjectType, objVer, properties, MetadataProviders, customData);
      } catch
      {
        return new PropertyValueSuggestion[0];
      }
      
      return PropertyValueSuggestion.ParseSuggestions(result.PropertyValueSuggestions).ToArray();
    }

    /// <summary>
    /// Demotes the given objects. Each result is filled with the extensions named in the "include"
    /// query parameter, which defaults to empty.
    /// </summary>
    [RestMethod("/objects/demotemultiobjects", Method = "PUT")]
    public ExtendedObjectVersion[] DestroyMetadatofMultipleObjects(List<ObjID> objIDs)
    {
      ObjIDs ObjectVersion = new ObjIDsClass();
      foreach (ObjID objID in objIDs)
      {
        ObjectVersion.Add(-1, objID.toMFType());
      }

      var parallelVault = LogicContext.Vault.CloneForParallelActivity();
      var resultList = new List<ExtendedObjectVersion>();
      var serverDataPushSink = new ServerDataPushSink();
      parallelVault.ServerDataPushOperations.SetServerDataPushSink(serverDataPushSink);

      try
      {
        // The enumeration sits inside the try, so COM errors raised while DemoteObjects runs reach
        // the e-sign handling below.
        foreach (ObjectVersionAndProperties objectVersionAndProperties in parallelVault.ExternalObjectOperations.DemoteObjects(ObjectVersion))
        {
          resultList.Add(ExtendedObjectVersion.CreateAndFillMissingExtensionsFromServer(objectVersionAndProperties, GetParameter("include", ""), LogicContext));
        }
      }
      catch (System.Runtime.InteropServices.COMException exception)
      {
        Exception ex = exception;
        if (exception.Message.Contains(ESignException.ErrorMessage))
        {
          // Unlike signed check-in, this ESignException is built without any prepared responses.
          ex = new ESignException(serverDataPushSink.Request, LogicContext);
        }
        parallelVault.ServerDataPushOperations.SetServerDataPushSink(null);
        throw ex;
      }

      return resultList.ToArray();
    }


    /// <summary>
    /// Writes thumbnail bytes as PNG. Width and height each fall back to "size", which defaults to
    /// 32. Example: size=64&amp;height=16 gives a 64×16 request.
    /// </summary>
    protected void GetObjectFilePreview(CyviRelAPI.ObjVer objVer, FileVer fileVer)
    {

      var widthParam = GetParameter("width", "");
      var heightParam = GetParameter("height", "");
      var containerSize = GetParameter("size", "32");

      int width = Parser.ParseInteger(widthParam != "" ? widthParam : containerSize, "width");
      int height = Parser.ParseInteger(heightParam != "" ? heightParam : containerSize, "height");
      // Any value other than "true", compared without regard to case, leaves icons disallowed.
      bool allowIcon = GetParameter("allowIcon", "false").ToLower() == "true";

      byte[] data = (byte[])(LogicContext.Vault.ObjectOperations.GetThumbnailAsBytes(objVer, fileVer, width, height, allowIcon));

      HttpContext.Response.BinaryWrite(data);
      HttpContext.Response.ContentType = "image/png";
    }
    

    /// <summary>
    /// Writes a transparent PNG. It is 1×1 unless force=size, and then the same width, height and
    /// size fallback as the thumbnail applies.
    /// </summary>
    protected void GetEmptyPreview()
    {
      int width = 1;
      int height = 1;
      if (GetParameter("force", "false").ToLower() == "size")
      {
        var widthParam = GetParameter("width", "");
        var heightParam = GetParameter("height", "");
        var containerSize = GetParameter("size", "32");

        width = Parser.ParseInteger(widthParam != "" ? widthParam : containerSize, "width");
        height = Parser.ParseInteger(heightParam != "" ? heightParam : containerSize, "height");
      }
      // Empty preview is returned because object does not have a preview
      var bitmap = new Bitmap(width, height);
      using (var graph = Graphics.FromImage(bitmap))
      {
        graph.Clear(Color.Transparent);
      }

      var memoryStream = new MemoryStream();
      bitmap.Save(memoryStream, ImageFormat.Png);

      HttpContext.Response.BinaryWrite(memoryStream.GetBuffer());
      HttpContext.Response.ContentType = "image/png";
    }

    /// <summary>
    /// Parses the route parameters into an ObjVer. A latest-version request is looked up by ObjID
    /// through GetLatestObjectVersionAndProperties; any other request fetches that exact version.
    /// </summary>
    protected ObjectVersionAndProperties GetObjectVersionAndProperties(string typeIDParam, string objectIDParam, string versionParam)
    {
      CyviRelAPI.ObjVer objVer = Parser.GetObjVer(typeIDParam, objectIDParam, versionParam, true);
      ObjectVersionAndProperties objectVersionAndProperties = null;
      if (objVer.IsLatest())
      {
        CyviRelAPI.ObjID objID = objVer.ObjID;
        objectVersionAndProperties =
          LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objID, true, false);
      }
      else
      {
        objectVersionAndProperties = LogicContext.Vault.ObjectOperations.GetObjectVersionAndProperties(objVer, false);
      }
      return objectVersionAndProperties;
    }
  }
}
