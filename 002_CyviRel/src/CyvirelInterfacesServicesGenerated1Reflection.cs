#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CyviRel {

  /// <summary>Holder for reflection information generated from cyvirel.interfaces.services.generated1.proto</summary>
  public static partial class CyvirelInterfacesServicesGenerated1Reflection {
    #region Descriptor
    /// <summary>
    /// Cached result of the static constructor. It is assigned exactly once, from the
    /// FromGeneratedCode call, and nothing in this class writes it again. If the constructor
    /// throws, this field is never used, because the runtime then refuses every later access to the
    /// type with a TypeInitializationException rather than returning a null descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Public entry point for other code that needs the schema described by the embedded bytes, for
    /// example to resolve it as a dependency or to look up its contents by reflection. The first
    /// read of this property triggers the static constructor, so the value is always fully built
    /// when a caller sees it. Every call returns the same instance, and there is no setter.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // Plain field read with no locking or lazy check. The CLR's type-initialization guarantee
      // already ensures the static constructor has finished on any thread before this getter runs,
      // so a null check here would add nothing.
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once per application domain, before the first use of any static member. It works in two
    /// steps that must stay in this order. First it turns the Base64 text into the serialized
    /// descriptor bytes. Then it hands those bytes, together with the dependency descriptors, to
    /// the protobuf library to be parsed and cross-linked. Any exception thrown by either step
    /// aborts type initialization. After that, every later touch of this class rethrows as a
    /// TypeInitializationException, and no partially initialized descriptor is left behind.
    /// </summary>
    static CyvirelInterfacesServicesGenerated1Reflection() {
      // The Base64 text is split into many short literals only to keep source lines manageable.
      // string.Concat joins them back into one string before any decoding happens, so the chunk
      // boundaries carry no meaning. As a check, each full 60-character chunk stands for 45
      // decoded bytes, since every 4 Base64 characters encode 3 bytes. The padding characters
      // appear only at the very end of the joined string. Convert.FromBase64String throws a
      // FormatException if the joined text is malformed, for example after a hand edit that breaks
      // a chunk or drops characters.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CittZmlsZXMuaW50ZXJmYWNlcy5zZXJ2aWNlcy5nZW5lcmF0ZWQxLnByb3Rv",
            "EgZNRmlsZXMaHm1maWxlcy5zdHJ1Y3RzLmdlbmVyYXRlZC5wcm90bxoobWZp",
            "bGVzLmludGVyZmFjZXMudHlwZXMuZ2VuZXJhdGVkMS5wcm90bxoobWZpbGVz",
            "LmludGVyZmFjZXMudHlwZXMuZ2VuZXJhdGVkMi5wcm90bxoobWZpbGVzLmlu",
            "dGVyZmFjZXMudHlwZXMuZ2VuZXJhdGVkMy5wcm90bxoobWZpbGVzLmludGVy",
            "ZmFjZXMudHlwZXMuZ2VuZXJhdGVkNC5wcm90bxoobWZpbGVzLmludGVyZmFj",
            "ZXMudHlwZXMuZ2VuZXJhdGVkNS5wcm90bzK+AgocSVJQQ0Fub255bW91c0xv",
            "Z2luT3BlcmF0aW9ucxKNAQoiU2V0QW5vbnltb3VzQXV0aGVudGljYXRpb25T",
            "ZXR0aW5ncxIxLk1GaWxlcy5TZXRBbm9ueW1vdXNBdXRoZW50aWNhdGlvblNl",
            "dHRpbmdzUmVxdWVzdBoyLk1GaWxlcy5TZXRBbm9ueW1vdXNBdXRoZW50aWNh",
            "dGlvblNldHRpbmdzUmVzcG9uc2UiABKNAQoiR2V0QW5vbnltb3VzQXV0aGVu",
            "dGljYXRpb25TZXR0aW5ncxIxLk1GaWxlcy5HZXRBbm9ueW1vdXNBdXRoZW50",
            "aWNhdGlvblNldHRpbmdzUmVxdWVzdBoyLk1GaWxlcy5HZXRBbm9ueW1vdXNB",
            "dXRoZW50aWNhdGlvblNldHRpbmdzUmVzcG9uc2UiADLCCQoYSVJQQ0FwcGxp",
            "Y2F0aW9uVGFza1F1ZXVlEk4KDU9wZW5UYXNrUXVldWUSHC5NRmlsZXMuT3Bl",
            "blRhc2tRdWV1ZVJlcXVlc3QaHS5NRmlsZXMuT3BlblRhc2tRdWV1ZVJlc3Bv",
            "bnNlIgASPAoHQWRkVGFzaxIWLk1GaWxlcy5BZGRUYXNrUmVxdWVzdBoXLk1G",
            "aWxlcy5BZGRUYXNrUmVzcG9uc2UiABJyChlSZXNlcnZlVGFza3NGb3JQcm9j",
            "ZXNzaW5nEiguTUZpbGVzLlJlc2VydmVUYXNrc0ZvclByb2Nlc3NpbmdSZXF1",
            "ZXN0GikuTUZpbGVzLlJlc2VydmVUYXNrc0ZvclByb2Nlc3NpbmdSZXNwb25z",
            "ZSIAEkUKClVwZGF0ZVRhc2sSGS5NRmlsZXMuVXBkYXRlVGFza1JlcXVlc3Qa",
            "Gi5NRmlsZXMuVXBkYXRlVGFza1Jlc3BvbnNlIgASTgoNR2V0VGFza1F1ZXVl",
            "cxIcLk1GaWxlcy5HZXRUYXNrUXVldWVzUmVxdWVzdBodLk1GaWxlcy5HZXRU",
            "YXNrUXVldWVzUmVzcG9uc2UiABJ4ChtHZXRUYXNrSWRlbnRpZmllcnNGcm9t",
            "UXVldWUSKi5NRmlsZXMuR2V0VGFza0lkZW50aWZpZXJzRnJvbVF1ZXVlUmVx",
            "dWVzdBorLk1GaWxlcy5HZXRUYXNrSWRlbnRpZmllcnNGcm9tUXVldWVSZXNw",
            "b25zZSIAEmAKE0dldEFwcGxpY2F0aW9uVGFza3MSIi5NRmlsZXMuR2V0QXBw",
            "bGljYXRpb25UYXNrc1JlcXVlc3QaIy5NRmlsZXMuR2V0QXBwbGljYXRpb25U",
            "YXNrc1Jlc3BvbnNlIgASYwoUU2VuZEJyb2FkY2FzdE1lc3NhZ2USIy5NRmls",
            "ZXMuU2VuZEJyb2FkY2FzdE1lc3NhZ2VSZXF1ZXN0GiQuTUZpbGVzLlNlbmRC",
            "cm9hZGNhc3RNZXNzYWdlUmVzcG9uc2UiABKTAQokR2V0TGF0ZXN0QnJvYWRj",
            "YXN0TWVzc2FnZUlkZW50aWZpZXJzEjMuTUZpbGVzLkdldExhdGVzdEJyb2Fk",
            "Y2FzdE1lc3NhZ2VJZGVudGlmaWVyc1JlcXVlc3QaNC5NRmlsZXMuR2V0TGF0",
            "ZXN0QnJvYWRjYXN0TWVzc2FnZUlkZW50aWZpZXJzUmVzcG9uc2UiABJsChdH",
            "ZXROZXdCcm9hZGNhc3RNZXNzYWdlcxImLk1GaWxlcy5HZXROZXdCcm9hZGNh",
            "c3RNZXNzYWdlc1JlcXVlc3QaJy5NRmlsZXMuR2V0TmV3QnJvYWRjYXN0TWVz",
            "c2FnZXNSZXNwb25zZSIAEm8KGENsZWFyQW5kRGVzdHJveVRhc2tRdWV1ZRIn",
            "Lk1GaWxlcy5DbGVhckFuZERlc3Ryb3lUYXNrUXVldWVSZXF1ZXN0GiguTUZp",
            "bGVzLkNsZWFyQW5kRGVzdHJveVRhc2tRdWV1ZVJlc3BvbnNlIgASVwoQQWRk",
            "U2NoZWR1bGVkVGFzaxIfLk1GaWxlcy5BZGRTY2hlZHVsZWRUYXNrUmVxdWVz",
            "dBogLk1GaWxlcy5BZGRTY2hlZHVsZWRUYXNrUmVzcG9uc2UiADKyCAodSVJQ",
            "Q0JhY2tncm91bmRPcGVyYXRpb25zQWRtaW4SogEKKUNoZWNrQW5kUmVnaXN0",
            "ZXJNdWx0aVNlcnZlclJlc3BvbnNpYmlsaXR5EjguTUZpbGVzLkNoZWNrQW5k",
            "UmVnaXN0ZXJNdWx0aVNlcnZlclJlc3BvbnNpYmlsaXR5UmVxdWVzdBo5Lk1G",
            "aWxlcy5DaGVja0FuZFJlZ2lzdGVyTXVsdGlTZXJ2ZXJSZXNwb25zaWJpbGl0",
            "eVJlc3BvbnNlIgASTgoNR2V0QXN5bmNUYXNrcxIcLk1GaWxlcy5HZXRBc3lu",
            "Y1Rhc2tzUmVxdWVzdBodLk1GaWxlcy5HZXRBc3luY1Rhc2tzUmVzcG9uc2Ui",
            "ABJLCgxHZXRBc3luY1Rhc2sSGy5NRmlsZXMuR2V0QXN5bmNUYXNrUmVxdWVz",
            "dBocLk1GaWxlcy5HZXRBc3luY1Rhc2tSZXNwb25zZSIAEnUKGlF1ZXVlQW5k",
            "R2V0TGF0ZXN0QXN5bmNUYXNrEikuTUZpbGVzLlF1ZXVlQW5kR2V0TGF0ZXN0",
            "QXN5bmNUYXNrUmVxdWVzdBoqLk1GaWxlcy5RdWV1ZUFuZEdldExhdGVzdEFz",
            "eW5jVGFza1Jlc3BvbnNlIgASdQoaV2FpdEZvckFzeW5jVGFza0NvbXBsZXRp",
            "b24SKS5NRmlsZXMuV2FpdEZvckFzeW5jVGFza0NvbXBsZXRpb25SZXF1ZXN0",
            "GiouTUZpbGVzLldhaXRGb3JBc3luY1Rhc2tDb21wbGV0aW9uUmVzcG9uc2Ui",
            "ABJdChJHZXRBc3luY1Rhc2tzUmFuZ2USIS5NRmlsZXMuR2V0QXN5bmNUYXNr",
            "c1JhbmdlUmVxdWVzdBoiLk1GaWxlcy5HZXRBc3luY1Rhc2tzUmFuZ2VSZXNw",
            "b25zZSIAEnsKHEdldEJhY2tncm91bmRPcGVyYXRpb25TdGF0dXMSKy5NRmls",
            "ZXMuR2V0QmFja2dyb3VuZE9wZXJhdGlvblN0YXR1c1JlcXVlc3QaLC5NRmls",
            "ZXMuR2V0QmFja2dyb3VuZE9wZXJhdGlvblN0YXR1c1Jlc3BvbnNlIgASbwoY",
            "U3RhcnRCYWNrZ3JvdW5kT3BlcmF0aW9uEicuTUZpbGVzLlN0YXJ0QmFja2dy",
            "b3VuZE9wZXJhdGlvblJlcXVlc3QaKC5NRmlsZXMuU3RhcnRCYWNrZ3JvdW5k",
            "T3BlcmF0aW9uUmVzcG9uc2UiABKTAQokV2FpdEZvckJhY2tncm91bmRPcGVy",
            "YXRpb25Db21wbGV0aW9uEjMuTUZpbGVzLldhaXRGb3JCYWNrZ3JvdW5kT3Bl",
            "cmF0aW9uQ29tcGxldGlvblJlcXVlc3QaNC5NRmlsZXMuV2FpdEZvckJhY2tn",
            "cm91bmRPcGVyYXRpb25Db21wbGV0aW9uUmVzcG9uc2UiADK2EAoQSVJQQ0Ns",
            "aWVudFNjcmlwdBKQAQojRG93bmxvYWRTY3JpcHRBcHBsaWNhdGlvbkZpbGVf",
            "QmVnaW4SMi5NRmlsZXMuRG93bmxvYWRTY3JpcHRBcHBsaWNhdGlvbkZpbGVf",
            "QmVnaW5SZXF1ZXN0GjMuTUZpbGVzLkRvd25sb2FkU2NyaXB0QXBwbGljYXRp",
            "b25GaWxlX0JlZ2luUmVzcG9uc2UiABKcAQonRG93bmxvYWRTY3JpcHRBcHBs",
            "aWNhdGlvbkZpbGVfUmVhZEJsb2NrEjYuTUZpbGVzLkRvd25sb2FkU2NyaXB0",
            "QXBwbGljYXRpb25GaWxlX1JlYWRCbG9ja1JlcXVlc3QaNy5NRmlsZXMuRG93",
            "bmxvYWRTY3JpcHRBcHBsaWNhdGlvbkZpbGVfUmVhZEJsb2NrUmVzcG9uc2Ui",
            "ABKHAQogVXBsb2FkU2NyaXB0QXBwbGljYXRpb25GaWxlQmxvY2sSLy5NRmls",
            "ZXMuVXBsb2FkU2NyaXB0QXBwbGljYXRpb25GaWxlQmxvY2tSZXF1ZXN0GjAu",
            "TUZpbGVzLlVwbG9hZFNjcmlwdEFwcGxpY2F0aW9uRmlsZUJsb2NrUmVzcG9u",
            "c2UiABJsChdSZW1vdmVTY3JpcHRBcHBsaWNhdGlvbhImLk1GaWxlcy5SZW1v",
            "dmVTY3JpcHRBcHBsaWNhdGlvblJlcXVlc3QaJy5NRmlsZXMuUmVtb3ZlU2Ny",
            "aXB0QXBwbGljYXRpb25SZXNwb25zZSIAEnUKGkdldFZhdWx0QXBwbGljYXRp",
            "b25MaWNlbnNlEikuTUZpbGVzLkdldFZhdWx0QXBwbGljYXRpb25MaWNlbnNl",
            "UmVxdWVzdBoqLk1GaWxlcy5HZXRWYXVsdEFwcGxpY2F0aW9uTGljZW5zZVJl",
            "c3BvbnNlIgASdQoaU2V0VmF1bHRBcHBsaWNhdGlvbkxpY2Vuc2USKS5NRmls",
            "ZXMuU2V0VmF1bHRBcHBsaWNhdGlvbkxpY2Vuc2VSZXF1ZXN0GiouTUZpbGVz",
            "LlNldFZhdWx0QXBwbGljYXRpb25MaWNlbnNlUmVzcG9uc2UiABKHAQogR2V0",
            "VmF1bHRBcHBsaWNhdGlvbkxpY2Vuc2VTdGF0dXMSLy5NRmlsZXMuR2V0VmF1",
            "bHRBcHBsaWNhdGlvbkxpY2Vuc2VTdGF0dXNSZXF1ZXN0GjAuTUZpbGVzLkdl",
            "dFZhdWx0QXBwbGljYXRpb25MaWNlbnNlU3RhdHVzUmVzcG9uc2UiABKHAQog",
            "R2V0U2NyaXB0QXBwbGljYXRpb25TZXJ2ZXJFbmFibGUSLy5NRmlsZXMuR2V0",
            "U2NyaXB0QXBwbGljYXRpb25TZXJ2ZXJFbmFibGVSZXF1ZXN0GjAuTUZpbGVz",
            "LkdldFNjcmlwdEFwcGxpY2F0aW9uU2VydmVyRW5hYmxlUmVzcG9uc2UiABKH",
            "AQogU2V0U2NyaXB0QXBwbGljYXRpb25TZXJ2ZXJFbmFibGUSLy5NRmlsZXMu",
            "U2V0U2NyaXB0QXBwbGljYXRpb25TZXJ2ZXJFbmFibGVSZXF1ZXN0GjAuTUZp",
            "bGVzLlNldFNjcmlwdEFwcGxpY2F0aW9uU2VydmVyRW5hYmxlUmVzcG9uc2Ui",
            "ABJyChlEb3dubG9hZFNjcmlwdEFwcGxpY2F0aW9uEiguTUZpbGVzLkRvd25s",
            "b2FkU2NyaXB0QXBwbGljYXRpb25SZXF1ZXN0GikuTUZpbGVzLkRvd25sb2Fk",
            "U2NyaXB0QXBwbGljYXRpb25SZXNwb25zZSIAEmMKFEdldFNjcmlwdEFwcGxp",
            "Y2F0aW9uEiMuTUZpbGVzLkdldFNjcmlwdEFwcGxpY2F0aW9uUmVxdWVzdBok",
            "Lk1GaWxlcy5HZXRTY3JpcHRBcHBsaWNhdGlvblJlc3BvbnNlIgASbAoXR2V0",
            "U2NyaXB0QXBwbGljYXRpb25zRXgSJi5NRmlsZXMuR2V0U2NyaXB0QXBwbGlj",
            "YXRpb25zRXhSZXF1ZXN0GicuTUZpbGVzLkdldFNjcmlwdEFwcGxpY2F0aW9u",
            "c0V4UmVzcG9uc2UiABKoAQorR2V0RG93bmxvYWRTZXNzaW9uSWRPZlNjcmlw",
            "dEFwcGxpY2F0aW9uRmlsZRI6Lk1GaWxlcy5HZXREb3dubG9hZFNlc3Npb25J",
            "ZE9mU2NyaXB0QXBwbGljYXRpb25GaWxlUmVxdWVzdBo7Lk1GaWxlcy5HZXRE",
            "b3dubG9hZFNlc3Npb25JZE9mU2NyaXB0QXBwbGljYXRpb25GaWxlUmVzcG9u",
            "c2UiABKNAQoiVXBsb2FkU2NyaXB0QXBwbGljYXRpb25GaWxlQmxvY2tFeBIx",
            "Lk1GaWxlcy5VcGxvYWRTY3JpcHRBcHBsaWNhdGlvbkZpbGVCbG9ja0V4UmVx",
            "dWVzdBoyLk1GaWxlcy5VcGxvYWRTY3JpcHRBcHBsaWNhdGlvbkZpbGVCbG9j",
            "a0V4UmVzcG9uc2UiABKNAQoiR2V0Q2xpZW50U2NyaXB0QXBwbGljYXRpb25z",
            "RGV0YWlscxIxLk1GaWxlcy5HZXRDbGllbnRTY3JpcHRBcHBsaWNhdGlvbnNE",
            "ZXRhaWxzUmVxdWVzdBoyLk1GaWxlcy5HZXRDbGllbnRTY3JpcHRBcHBsaWNh",
            "dGlvbnNEZXRhaWxzUmVzcG9uc2UiABJaChFSZWxvYWRBcHBsaWNhdGlvbhIg",
            "Lk1GaWxlcy5SZWxvYWRBcHBsaWNhdGlvblJlcXVlc3QaIS5NRmlsZXMuUmVs",
            "b2FkQXBwbGljYXRpb25SZXNwb25zZSIAMrIBCiBJUlBDQ2xvdWRNYW5hZ2Vt",
            "ZW50QXBpT3BlcmF0aW9ucxKNAQoiR2V0Q2xvdWRNYW5hZ2VtZW50QXBpQ29u",
            "ZmlndXJhdGlvbhIxLk1GaWxlcy5HZXRDbG91ZE1hbmFnZW1lbnRBcGlDb25m",
            "aWd1cmF0aW9uUmVxdWVzdBoyLk1GaWxlcy5HZXRDbG91ZE1hbmFnZW1lbnRB",
            "cGlDb25maWd1cmF0aW9uUmVzcG9uc2UiADLfBAoaSVJQQ0NvbnZlcnNhdGlv",
            "bk9wZXJhdGlvbnMSYAoTR2V0Q29udmVyc2F0aW9uQnlJZBIiLk1GaWxlcy5H",
            "ZXRDb252ZXJzYXRpb25CeUlkUmVxdWVzdBojLk1GaWxlcy5HZXRDb252ZXJz",
            "YXRpb25CeUlkUmVzcG9uc2UiABJXChBHZXRDb252ZXJzYXRpb25zEh8uTUZp",
            "bGVzLkdldENvbnZlcnNhdGlvbnNSZXF1ZXN0GiAuTUZpbGVzLkdldENvbnZl",
            "cnNhdGlvbnNSZXNwb25zZSIAEksKDEdldENoYXRUdXJucxIbLk1GaWxlcy5H",
            "ZXRDaGF0VHVybnNSZXF1ZXN0GhwuTUZpbGVzLkdldENoYXRUdXJuc1Jlc3Bv",
            "bnNlIgASbAoXQWRkT3JVcGRhdGVDb252ZXJzYXRpb24SJi5NRmlsZXMuQWRk",
            "T3JVcGRhdGVDb252ZXJzYXRpb25SZXF1ZXN0GicuTUZpbGVzLkFkZE9yVXBk",
            "YXRlQ29udmVyc2F0aW9uUmVzcG9uc2UiABJgChNBZGRPclVwZGF0ZUNoYXRU",
            "dXJuEiIuTUZpbGVzLkFkZE9yVXBkYXRlQ2hhdFR1cm5SZXF1ZXN0GiMuTUZp",
            "bGVzLkFkZE9yVXBkYXRlQ2hhdFR1cm5SZXNwb25zZSIAEmkKFkRlbGV0ZUNv",
            "bnZlcnNhdGlvbkJ5SWQSJS5NRmlsZXMuRGVsZXRlQ29udmVyc2F0aW9uQnlJ",
            "ZFJlcXVlc3QaJi5NRmlsZXMuRGVsZXRlQ29udmVyc2F0aW9uQnlJZFJlc3Bv",
            "bnNlIgAy1AQKDklSUENEYXRhRXhwb3J0EmYKFVNlYXJjaEV4cG9ydGVkT2Jq",
            "ZWN0cxIkLk1GaWxlcy5TZWFyY2hFeHBvcnRlZE9iamVjdHNSZXF1ZXN0GiUu",
            "TUZpbGVzLlNlYXJjaEV4cG9ydGVkT2JqZWN0c1Jlc3BvbnNlIgAScgoZR2V0",
            "RXhwb3J0ZWRWYWx1ZUxpc3RJdGVtcxIoLk1GaWxlcy5HZXRFeHBvcnRlZFZh",
            "bHVlTGlzdEl0ZW1zUmVxdWVzdBopLk1GaWxlcy5HZXRFeHBvcnRlZFZhbHVl",
            "TGlzdEl0ZW1zUmVzcG9uc2UiABJ+Ch1HZXRFeHBvcnRlZFZhbHVlTGlzdEl0",
            "ZW1zQnlJRBIsLk1GaWxlcy5HZXRFeHBvcnRlZFZhbHVlTGlzdEl0ZW1zQnlJ",
            "RFJlcXVlc3QaLS5NRmlsZXMuR2V0RXhwb3J0ZWRWYWx1ZUxpc3RJdGVtc0J5",
            "SURSZXNwb25zZSIAEngKG0dldEV4cG9ydGVkT2JqZWN0UHJvcGVydGllcxIq",
            "Lk1GaWxlcy5HZXRFeHBvcnRlZE9iamVjdFByb3BlcnRpZXNSZXF1ZXN0Gisu",
            "TUZpbGVzLkdldEV4cG9ydGVkT2JqZWN0UHJvcGVydGllc1Jlc3BvbnNlIgAS",
            "bAoXR2V0UHJvcGVydHlWYWx1ZUhpc3RvcnkSJi5NRmlsZXMuR2V0UHJvcGVy",
            "dHlWYWx1ZUhpc3RvcnlSZXF1ZXN0GicuTUZpbGVzLkdldFByb3BlcnR5VmFs",
            "dWVIaXN0b3J5UmVzcG9uc2UiADKSAwoXSVJQQ0RvY0NsYXNzR3JvdXBzQWRt",
            "aW4SYAoTUmVtb3ZlRG9jQ2xhc3NHcm91cBIiLk1GaWxlcy5SZW1vdmVEb2ND",
            "bGFzc0dyb3VwUmVxdWVzdBojLk1GaWxlcy5SZW1vdmVEb2NDbGFzc0dyb3Vw",
            "UmVzcG9uc2UiABJXChBBZGREb2NDbGFzc0dyb3VwEh8uTUZpbGVzLkFkZERv",
            "Y0NsYXNzR3JvdXBSZXF1ZXN0GiAuTUZpbGVzLkFkZERvY0NsYXNzR3JvdXBS",
            "ZXNwb25zZSIAEloKEUdldERvY0NsYXNzR3JvdXBzEiAuTUZpbGVzLkdldERv",
            "Y0NsYXNzR3JvdXBzUmVxdWVzdBohLk1GaWxlcy5HZXREb2NDbGFzc0dyb3Vw",
            "c1Jlc3BvbnNlIgASYAoTTW9kaWZ5RG9jQ2xhc3NHcm91cBIiLk1GaWxlcy5N",
            "b2RpZnlEb2NDbGFzc0dyb3VwUmVxdWVzdBojLk1GaWxlcy5Nb2RpZnlEb2ND",
            "bGFzc0dyb3VwUmVzcG9uc2UiADLVAQokSVJQQ0RvY3VtZW50T3BlcmF0aW9u",
            "c0ZpbGVJT0ludGVybmFsEloKEVVwbG9hZEZpbGVDb21taXQyEiAuTUZpbGVz",
            "LlVwbG9hZEZpbGVDb21taXQyUmVxdWVzdBohLk1GaWxlcy5VcGxvYWRGaWxl",
            "Q29tbWl0MlJlc3BvbnNlIgASUQoOR2V0RmlsZU91dGxpbmUSHS5NRmlsZXMu",
            "R2V0RmlsZU91dGxpbmVSZXF1ZXN0Gh4uTUZpbGVzLkdldEZpbGVPdXRsaW5l",
            "UmVzcG9uc2UiADKUAgoYSVJQQ0VsZWN0cm9uaWNTaWduYXR1cmVzEngKG0Fk",
            "ZEVtcHR5RWxlY3Ryb25pY1NpZ25hdHVyZRIqLk1GaWxlcy5BZGRFbXB0eUVs",
            "ZWN0cm9uaWNTaWduYXR1cmVSZXF1ZXN0GisuTUZpbGVzLkFkZEVtcHR5RWxl",
            "Y3Ryb25pY1NpZ25hdHVyZVJlc3BvbnNlIgASfgodRGlzY29ubmVjdEVsZWN0",
            "cm9uaWNTaWduYXR1cmUSLC5NRmlsZXMuRGlzY29ubmVjdEVsZWN0cm9uaWNT",
            "aWduYXR1cmVSZXF1ZXN0Gi0uTUZpbGVzLkRpc2Nvbm5lY3RFbGVjdHJvbmlj",
            "U2lnbmF0dXJlUmVzcG9uc2UiADK+AwoWSVJQQ0V2ZW50SGFuZGxlcnNBZG1p",
            "bhJmChVHZXRWYXVsdEV2ZW50SGFuZGxlcnMSJC5NRmlsZXMuR2V0VmF1bHRF",
            "dmVudEhhbmRsZXJzUmVxdWVzdBolLk1GaWxlcy5HZXRWYXVsdEV2ZW50SGFu",
            "ZGxlcnNSZXNwb25zZSIAEmYKFVNldFZhdWx0RXZlbnRIYW5kbGVycxIkLk1G",
            "aWxlcy5TZXRWYXVsdEV2ZW50SGFuZGxlcnNSZXF1ZXN0GiUuTUZpbGVzLlNl",
            "dFZhdWx0RXZlbnRIYW5kbGVyc1Jlc3BvbnNlIgASaQoWR2V0U2VydmVyRXZl",
            "bnRIYW5kbGVycxIlLk1GaWxlcy5HZXRTZXJ2ZXJFdmVudEhhbmRsZXJzUmVx",
            "dWVzdBomLk1GaWxlcy5HZXRTZXJ2ZXJFdmVudEhhbmRsZXJzUmVzcG9uc2Ui",
            "ABJpChZTZXRTZXJ2ZXJFdmVudEhhbmRsZXJzEiUuTUZpbGVzLlNldFNlcnZl",
            "ckV2ZW50SGFuZGxlcnNSZXF1ZXN0GiYuTUZpbGVzLlNldFNlcnZlckV2ZW50",
            "SGFuZGxlcnNSZXNwb25zZSIAMnAKDElSUENFdmVudExvZxJgChNBZGRDdXN0",
            "b21FdmVudEVudHJ5EiIuTUZpbGVzLkFkZEN1c3RvbUV2ZW50RW50cnlSZXF1",
            "ZXN0GiMuTUZpbGVzLkFkZEN1c3RvbUV2ZW50RW50cnlSZXNwb25zZSIAMp0G",
            "CgpJUlBDRXZlbnRzEnsKHFNldE5vdGlmaWNhdGlvbkNvbmZpZ3VyYXRpb24S",
            "Ky5NRmlsZXMuU2V0Tm90aWZpY2F0aW9uQ29uZmlndXJhdGlvblJlcXVlc3Qa",
            "LC5NRmlsZXMuU2V0Tm90aWZpY2F0aW9uQ29uZmlndXJhdGlvblJlc3BvbnNl",
            "IgASewocR2V0Tm90aWZpY2F0aW9uQ29uZmlndXJhdGlvbhIrLk1GaWxlcy5H",
            "ZXROb3RpZmljYXRpb25Db25maWd1cmF0aW9uUmVxdWVzdBosLk1GaWxlcy5H",
            "ZXROb3RpZmljYXRpb25Db25maWd1cmF0aW9uUmVzcG9uc2UiABJpChZDcmVh",
            "dGVFdmVudEZyZWVSZXF1ZXN0EiUuTUZpbGVzLkNyZWF0ZUV2ZW50RnJlZVJl",
            "cXVlc3RSZXF1ZXN0GiYuTUZpbGVzLkNyZWF0ZUV2ZW50RnJlZVJlcXVlc3RS",
            "ZXNwb25zZSIAEloKEVRlc3RNZXNzYWdlVG9Vc2VyEiAuTUZpbGVzLlRlc3RN",
            "ZXNzYWdlVG9Vc2VyUmVxdWVzdBohLk1GaWxlcy5UZXN0TWVzc2FnZVRvVXNl",
            "clJlc3BvbnNlIgASaQoWU2VuZEN1c3RvbU5vdGlmaWNhdGlvbhIlLk1GaWxl",
            "cy5TZW5kQ3VzdG9tTm90aWZpY2F0aW9uUmVxdWVzdBomLk1GaWxlcy5TZW5k",
            "Q3VzdG9tTm90aWZpY2F0aW9uUmVzcG9uc2UiABJyChlDcmVhdGVFdmVudENo",
            "ZWNrSW5SZXF1ZXN0EiguTUZpbGVzLkNyZWF0ZUV2ZW50Q2hlY2tJblJlcXVl",
            "c3RSZXF1ZXN0GikuTUZpbGVzLkNyZWF0ZUV2ZW50Q2hlY2tJblJlcXVlc3RS",
            "ZXNwb25zZSIAEm8KGENyZWF0ZUV2ZW50QXNzaWduUmVxdWVzdBInLk1GaWxl",
            "cy5DcmVhdGVFdmVudEFzc2lnblJlcXVlc3RSZXF1ZXN0GiguTUZpbGVzLkNy",
            "ZWF0ZUV2ZW50QXNzaWduUmVxdWVzdFJlc3BvbnNlIgAyyQkKD0lSUENFdmVu",
            "dHNBZG1pbhJdChJFbmFibGVFdmVudExvZ2dpbmcSIS5NRmlsZXMuRW5hYmxl",
            "RXZlbnRMb2dnaW5nUmVxdWVzdBoiLk1GaWxlcy5FbmFibGVFdmVudExvZ2dp",
            "bmdSZXNwb25zZSIAEmYKFUlzRXZlbnRMb2dnaW5nRW5hYmxlZBIkLk1GaWxl",
            "cy5Jc0V2ZW50TG9nZ2luZ0VuYWJsZWRSZXF1ZXN0GiUuTUZpbGVzLklzRXZl",
            "bnRMb2dnaW5nRW5hYmxlZFJlc3BvbnNlIgASSAoLQ2xlYXJFdmVudHMSGi5N",
            "RmlsZXMuQ2xlYXJFdmVudHNSZXF1ZXN0GhsuTUZpbGVzLkNsZWFyRXZlbnRz",
            "UmVzcG9uc2UiABJaChFEZWxldGVFdmVudHNSYW5nZRIgLk1GaWxlcy5EZWxl",
            "dGVFdmVudHNSYW5nZVJlcXVlc3QaIS5NRmlsZXMuRGVsZXRlRXZlbnRzUmFu",
            "Z2VSZXNwb25zZSIAElEKDkV2ZW50c0V4cG9ydGVkEh0uTUZpbGVzLkV2ZW50",
            "c0V4cG9ydGVkUmVxdWVzdBoeLk1GaWxlcy5FdmVudHNFeHBvcnRlZFJlc3Bv",
            "bnNlIgASYwoUR2V0TWluQW5kTWF4RXZlbnRJRHMSIy5NRmlsZXMuR2V0TWlu",
            "QW5kTWF4RXZlbnRJRHNSZXF1ZXN0GiQuTUZpbGVzLkdldE1pbkFuZE1heEV2",
            "ZW50SURzUmVzcG9uc2UiABJCCglHZXRFdmVudHMSGC5NRmlsZXMuR2V0RXZl",
            "bnRzUmVxdWVzdBoZLk1GaWxlcy5HZXRFdmVudHNSZXNwb25zZSIAElEKDkdl",
            "dEV2ZW50c1JhbmdlEh0uTUZpbGVzLkdldEV2ZW50c1JhbmdlUmVxdWVzdBoe",
            "Lk1GaWxlcy5HZXRFdmVudHNSYW5nZVJlc3BvbnNlIgASXQoSU2F2ZUV2ZW50",
            "TG9nRmlsdGVyEiEuTUZpbGVzLlNhdmVFdmVudExvZ0ZpbHRlclJlcXVlc3Qa",
            "Ii5NRmlsZXMuU2F2ZUV2ZW50TG9nRmlsdGVyUmVzcG9uc2UiABJdChJHZXRF",
            "dmVudExvZ0ZpbHRlcnMSIS5NRmlsZXMuR2V0RXZlbnRMb2dGaWx0ZXJzUmVx",
            "dWVzdBoiLk1GaWxlcy5HZXRFdmVudExvZ0ZpbHRlcnNSZXNwb25zZSIAEmYK",
            "FURlbGV0ZUV2ZW50TG9nRmlsdGVycxIkLk1GaWxlcy5EZWxldGVFdmVudExv",
            "Z0ZpbHRlcnNSZXF1ZXN0GiUuTUZpbGVzLkRlbGV0ZUV2ZW50TG9nRmlsdGVy",
            "c1Jlc3BvbnNlIgASZAoXR2V0RXZlbnRMb2dGaWx0ZXJSZWNvcmQSJi5NRmls",
            "ZXMuR2V0RXZlbnRMb2dGaWx0ZXJSZWNvcmRSZXF1ZXN0Gh8uTUZpbGVzLkV2",
            "ZW50TG9nRmlsdGVyQ29uZGl0aW9uIgASbgogVXBkYXRlRXZlbnRMb2dGaWx0",
            "ZXJEZWZhdWx0VmFsdWUSFi5NRmlsZXMuRXZlbnRMb2dGaWx0ZXIaMC5NRmls",
            "ZXMuVXBkYXRlRXZlbnRMb2dGaWx0ZXJEZWZhdWx0VmFsdWVSZXNwb25zZSIA",
            "QgaiAgNNRl9iBnByb3RvMw=="));
      // FromGeneratedCode parses the decoded bytes as a serialized file descriptor and resolves
      // each type name it refers to against the supplied dependency descriptors. The dependency
      // array has to agree with the imports recorded inside the bytes, in both count and order. A
      // mismatch, or a dependency whose own Descriptor is unavailable, makes the library throw a
      // descriptor validation error during this call. Reading each sibling's Descriptor property
      // here is also what forces those six classes to initialize before this one. The
      // GeneratedClrTypeInfo passed with three nulls attaches no CLR enum types, extensions or
      // message classes to this descriptor. As a result, reflection over it yields only what the
      // serialized bytes define, with no .NET types bound to it.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::CyviRel.CyvirelStructsGeneratedReflection.Descriptor, global::CyviRel.CyvirelInterfacesTypesGenerated1Reflection.Descriptor, global::CyviRel.CyvirelInterfacesTypesGenerated2Reflection.Descriptor, global::CyviRel.CyvirelInterfacesTypesGenerated3Reflection.Descriptor, global::CyviRel.CyvirelInterfacesTypesGenerated4Reflection.Descriptor, global::CyviRel.CyvirelInterfacesTypesGenerated5Reflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
    #endregion
  }
}

#endregion Designer generated code
