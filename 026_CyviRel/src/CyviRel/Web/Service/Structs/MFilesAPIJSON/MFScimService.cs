/*
 * Data shapes for JSON exchanged around electronic signatures and workflow state transitions. The
 * static Deserialize methods each build a default Newtonsoft JsonSerializer, so members are
 * matched by name and anything absent keeps its constructor default. A signature request nests
 * settings, prompt infos and an object version, and a response can carry the request back.
 * CMFElectronicSignatureResponse is the only type written out, and it uses the serializer supplied
 * by PRIVITOR.RestHandlerFactory instead of a default one.
 */
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyviRel.Web.Service.Structs.MFilesAPIJSON
{
	/// <summary>
	/// One transition element; Transitions.Deserialize fills an array of these from the
	/// "transitions" JSON member.
	/// </summary>
	public class CMFStateTransitionBasic
	{
		public int fromState { get; set; }
		public int id { get; set; }
		public string name { get; set; }
		public bool selectable { get; set; }
		public bool selectableFlagAffectedByPseudoUsers { get; set; }
		public int toState { get; set; }
	}

	[Serializable]
	public class CMFTypeInfo
	{
		public string name;
		public int version;

		public CMFTypeInfo()
		{
			name = null;
			version = 0;
		}
		public CMFTypeInfo(string typeName, int version)
		{
			this.name = typeName;
			this.version = version;
		}
		/// <summary>
		/// The serializer calls the parameterless constructor and then sets the members found in
		/// the JSON, so a missing "name" stays null and a missing "version" stays 0.
		/// </summary>
		public static CMFTypeInfo Deserialize(string json)
		{
			JsonSerializer serializer = new JsonSerializer();
			var reader = new JsonTextReader(new StringReader(json));
			return serializer.Deserialize<CMFTypeInfo>(reader);
		}
	}
	[Serializable]
	public class CMFTypeInfoWrapper
	{
		/// <summary>
		/// Only this tag is read; the default serializer ignores every other property in the JSON,
		/// so this type can deserialize any tagged object.
		/// </summary>
		public CMFTypeInfo __type;

		public CMFTypeInfoWrapper()
		{
			__type = null;
		}

		public static CMFTypeInfoWrapper Deserialize(string json)
		{
			JsonSerializer serializer = new JsonSerializer();
			var reader = new JsonTextReader(new StringReader(json));
			return serializer.Deserialize<CMFTypeInfoWrapper>(reader);
		}
	}

	[Serializable]
	public class CMFElectronicSignatureRequest
	{
		public CMFTypeInfo __type;
		public int context;
		/// <summary>
		/// Json.NET skips static members by default, so this name is neither read from nor written
		/// to JSON.
		/// </summary>
		public static string ClassName = @"class CMF_ElectronicSignatureRequest";
		public CMFElectronicSignatureSettings electronicSignatureSettings;

		public int userId;
		public int stateTransitionId;
		public CMFObjVer targetObjVer;
		public string targetObjectTitle;

		public CMFElectronicSignatureRequest()
		{
			context = 0;
			electronicSignatureSettings = null;
			userId = 0;
			stateTransitionId = 0;
			targetObjVer = null;
			targetObjectTitle = null;
			__type = null;
		}

		public static CMFElectronicSignatureRequest Deserialize(string json)
		{
			JsonSerializer serializer = new JsonSerializer();
			var reader = new JsonTextReader(new StringReader(json));
			return serializer.Deserialize<CMFElectronicSignatureRequest>(reader);
		}
	}

	[Serializable]
	public class CMFObjVer
	{
		public CMFObjID objId;
		public int version;
		public CMFObjVer()
		{
			objId = null;
			version = 0;
		}


	}
	[Serializable]
	public class CMFObjID
	{
		public int id;
		public int objType;

		/// <summary>
		/// Copies ID and Type from the API object; a null argument throws NullReferenceException.
		/// </summary>
		public CMFObjID(CyviRelAPI.ObjID objId)
		{
			this.id = objId.ID;
			this.objType = objId.Type;
		}

		public CMFObjID()
		{
		}
	}
	[Serializable]
	public class CMFElectronicSignatureSettings
	{
		public int required;
		public int promptMode;
		public CMFPromptInfo fixedPromptInfo;
		public System.Collections.Generic.List<CMFPromptInfo> selectablePromptInfos;
		public bool promptFreeFormText;
		public int freeFormTextPropertyToPrompt;

		public CMFElectronicSignatureSettings()
		{
			required = 0;
			promptMode = 0;
			fixedPromptInfo = null;
			selectablePromptInfos = null;
			promptFreeFormText = false;
			freeFormTextPropertyToPrompt = 0;
		}
	}
	[Serializable]
	public class CMFPromptInfo
	{
		public string meaning;
		public string reason;

		public CMFPromptInfo()
		{
			meaning = null;
			reason = null;
		}
	}

	[Serializable]
	public class CMFElectronicSignatureResponse
	{
		public CMFTypeInfo __type;

		public int reasonMeaningItem;
		/// <summary>
		/// These start as empty strings, so a response serialized without setting them carries ""
		/// rather than null.
		/// </summary>
		public string freeFormText = "";
		public string signatureMeaning = "";
		public string signatureReason = "";
		public string signatureProofSessionId;
		public CMFElectronicSignatureRequest Request;

		public CMFElectronicSignatureResponse()
		{
			// Every response is stamped with this type name and version 1 on construction, so the
			// tag is present in the serialized output.
			__type = new CMFTypeInfo(@"class CMF_ElectronicSignatureResponse", 1);
		}

		public string ToJSONString()
		{
			StringWriter s = new StringWriter();
			Newtonsoft.Json.JsonWriter w = new Newtonsoft.Json.JsonTextWriter(s);
			w.Formatting = Newtonsoft.Json.Formatting.Indented;
			// Uses the factory's serializer, so its settings apply here and not Newtonsoft
			// defaults; the result is indented JSON.
			PRIVITOR.RestHandlerFactory.GetJsonSerializer().Serialize(w, this);
			return s.ToString();
		}
	}

	public class Transitions
	{
		/// <summary>
		/// Stays null when the JSON has no "transitions" member.
		/// </summary>
		public CMFStateTransitionBasic[] transitions;

		public static Transitions Deserialize(string json)
		{
			JsonSerializer serializer = new JsonSerializer();
			var reader = new JsonTextReader(new StringReader(json));
			return serializer.Deserialize<Transitions>(reader);
		}
	}
}
