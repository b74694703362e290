#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Seldon.Protos {

  /// <summary>Holder for reflection information generated from prediction.proto</summary>
  public static class PredictionReflection {

    #region Descriptor
    /// <summary>File descriptor for prediction.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Any read of this property first triggers the static constructor, so callers never see the
      // field before it is assigned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor. If that constructor throws, the field is never set,
    /// and every later use of the class raises TypeInitializationException.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once per application domain and serializes it, so threads racing to
    /// read Descriptor for the first time all get the same instance.
    /// </summary>
    static PredictionReflection() {
      // The pieces are joined in order and then base64-decoded into the serialized descriptor that
      // FromGeneratedCode parses. Any change to a piece would make FromBase64String throw
      // FormatException or make the parse fail, and either would surface as a type-initialization
      // error.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBwcmVkaWN0aW9uLnByb3RvEg1zZWxkb24ucHJvdG9zGhxnb29nbGUvcHJv",
            "dG9idWYvc3RydWN0LnByb3RvGiZ0ZW5zb3JmbG93L2NvcmUvZnJhbWV3b3Jr",
            "L3RlbnNvci5wcm90byLlAQoNU2VsZG9uTWVzc2FnZRIlCgZzdGF0dXMYASAB",
            "KAsyFS5zZWxkb24ucHJvdG9zLlN0YXR1cxIhCgRtZXRhGAIgASgLMhMuc2Vs",
            "ZG9uLnByb3Rvcy5NZXRhEioKBGRhdGEYAyABKAsyGi5zZWxkb24ucHJvdG9z",
            "LkRlZmF1bHREYXRhSAASEQoHYmluRGF0YRgEIAEoDEgAEhEKB3N0ckRhdGEY",
            "BSABKAlIABIqCghqc29uRGF0YRgGIAEoCzIWLmdvb2dsZS5wcm90b2J1Zi5W",
            "YWx1ZUgAQgwKCmRhdGFfb25lb2YirwEKC0RlZmF1bHREYXRhEg0KBW5hbWVz",
            "GAEgAygJEicKBnRlbnNvchgCIAEoCzIVLnNlbGRvbi5wcm90b3MuVGVuc29y",
            "SAASLQoHbmRhcnJheRgDIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5MaXN0VmFs",
            "dWVIABIrCgh0ZnRlbnNvchgEIAEoCzIXLnRlbnNvcmZsb3cuVGVuc29yUHJv",
            "dG9IAEIMCgpkYXRhX29uZW9mIi8KBlRlbnNvchIRCgVzaGFwZRgBIAMoBUIC",
            "EAESEgoGdmFsdWVzGAIgAygBQgIQASKAAwoETWV0YRIMCgRwdWlkGAEgASgJ",
            "EisKBHRhZ3MYAiADKAsyHS5zZWxkb24ucHJvdG9zLk1ldGEuVGFnc0VudHJ5",
            "EjEKB3JvdXRpbmcYAyADKAsyIC5zZWxkb24ucHJvdG9zLk1ldGEuUm91dGlu",
            "Z0VudHJ5EjkKC3JlcXVlc3RQYXRoGAQgAygLMiQuc2VsZG9uLnByb3Rvcy5N",
            "ZXRhLlJlcXVlc3RQYXRoRW50cnkSJgoHbWV0cmljcxgFIAMoCzIVLnNlbGRv",
            "bi5wcm90b3MuTWV0cmljGkMKCVRhZ3NFbnRyeRILCgNrZXkYASABKAkSJQoF",
            "dmFsdWUYAiABKAsyFi5nb29nbGUucHJvdG9idWYuVmFsdWU6AjgBGi4KDFJv",
            "dXRpbmdFbnRyeRILCgNrZXkYASABKAkSDQoFdmFsdWUYAiABKAU6AjgBGjIK",
            "EFJlcXVlc3RQYXRoRW50cnkSCwoDa2V5GAEgASgJEg0KBXZhbHVlGAIgASgJ",
            "OgI4ASLhAQoGTWV0cmljEgsKA2tleRgBIAEoCRIuCgR0eXBlGAIgASgOMiAu",
            "c2VsZG9uLnByb3Rvcy5NZXRyaWMuTWV0cmljVHlwZRINCgV2YWx1ZRgDIAEo",
            "AhItCgR0YWdzGAQgAygLMh8uc2VsZG9uLnByb3Rvcy5NZXRyaWMuVGFnc0Vu",
            "dHJ5GisKCVRhZ3NFbnRyeRILCgNrZXkYASABKAkSDQoFdmFsdWUYAiABKAk6",
            "AjgBIi8KCk1ldHJpY1R5cGUSCwoHQ09VTlRFUhAAEgkKBUdBVUdFEAESCQoF",
            "VElNRVIQAiJJChFTZWxkb25NZXNzYWdlTGlzdBI0Cg5zZWxkb25NZXNzYWdl",
            "cxgBIAMoCzIcLnNlbGRvbi5wcm90b3MuU2VsZG9uTWVzc2FnZSKOAQoGU3Rh",
            "dHVzEgwKBGNvZGUYASABKAUSDAoEaW5mbxgCIAEoCRIOCgZyZWFzb24YAyAB",
            "KAkSMAoGc3RhdHVzGAQgASgOMiAuc2VsZG9uLnByb3Rvcy5TdGF0dXMuU3Rh",
            "dHVzRmxhZyImCgpTdGF0dXNGbGFnEgsKB1NVQ0NFU1MQABILCgdGQUlMVVJF",
            "EAEipgEKCEZlZWRiYWNrEi0KB3JlcXVlc3QYASABKAsyHC5zZWxkb24ucHJv",
            "dG9zLlNlbGRvbk1lc3NhZ2USLgoIcmVzcG9uc2UYAiABKAsyHC5zZWxkb24u",
            "cHJvdG9zLlNlbGRvbk1lc3NhZ2USDgoGcmV3YXJkGAMgASgCEisKBXRydXRo",
            "GAQgASgLMhwuc2VsZG9uLnByb3Rvcy5TZWxkb25NZXNzYWdlInAKD1JlcXVl",
            "c3RSZXNwb25zZRItCgdyZXF1ZXN0GAEgASgLMhwuc2VsZG9uLnByb3Rvcy5T",
            "ZWxkb25NZXNzYWdlEi4KCHJlc3BvbnNlGAIgASgLMhwuc2VsZG9uLnByb3Rv",
            "cy5TZWxkb25NZXNzYWdlMokDCgdHZW5lcmljEk4KDlRyYW5zZm9ybUlucHV0",
            "Ehwuc2VsZG9uLnByb3Rvcy5TZWxkb25NZXNzYWdlGhwuc2VsZG9uLnByb3Rv",
            "cy5TZWxkb25NZXNzYWdlIgASTwoPVHJhbnNmb3JtT3V0cHV0Ehwuc2VsZG9u",
            "LnByb3Rvcy5TZWxkb25NZXNzYWdlGhwuc2VsZG9uLnByb3Rvcy5TZWxkb25N",
            "ZXNzYWdlIgASRQoFUm91dGUSHC5zZWxkb24ucHJvdG9zLlNlbGRvbk1lc3Nh",
            "Z2UaHC5zZWxkb24ucHJvdG9zLlNlbGRvbk1lc3NhZ2UiABJNCglBZ2dyZWdh",
            "dGUSIC5zZWxkb24ucHJvdG9zLlNlbGRvbk1lc3NhZ2VMaXN0Ghwuc2VsZG9u",
            "LnByb3Rvcy5TZWxkb25NZXNzYWdlIgASRwoMU2VuZEZlZWRiYWNrEhcuc2Vs",
            "ZG9uLnByb3Rvcy5GZWVkYmFjaxocLnNlbGRvbi5wcm90b3MuU2VsZG9uTWVz",
            "c2FnZSIAMpkBCgVNb2RlbBJHCgdQcmVkaWN0Ehwuc2VsZG9uLnByb3Rvcy5T",
            "ZWxkb25NZXNzYWdlGhwuc2VsZG9uLnByb3Rvcy5TZWxkb25NZXNzYWdlIgAS",
            "RwoMU2VuZEZlZWRiYWNrEhcuc2VsZG9uLnByb3Rvcy5GZWVkYmFjaxocLnNl",
            "bGRvbi5wcm90b3MuU2VsZG9uTWVzc2FnZSIAMpgBCgZSb3V0ZXISRQoFUm91",
            "dGUSHC5zZWxkb24ucHJvdG9zLlNlbGRvbk1lc3NhZ2UaHC5zZWxkb24ucHJv",
            "dG9zLlNlbGRvbk1lc3NhZ2UiABJHCgxTZW5kRmVlZGJhY2sSFy5zZWxkb24u",
            "cHJvdG9zLkZlZWRiYWNrGhwuc2VsZG9uLnByb3Rvcy5TZWxkb25NZXNzYWdl",
            "IgAyXQoLVHJhbnNmb3JtZXISTgoOVHJhbnNmb3JtSW5wdXQSHC5zZWxkb24u",
            "cHJvdG9zLlNlbGRvbk1lc3NhZ2UaHC5zZWxkb24ucHJvdG9zLlNlbGRvbk1l",
            "c3NhZ2UiADJkChFPdXRwdXRUcmFuc2Zvcm1lchJPCg9UcmFuc2Zvcm1PdXRw",
            "dXQSHC5zZWxkb24ucHJvdG9zLlNlbGRvbk1lc3NhZ2UaHC5zZWxkb24ucHJv",
            "dG9zLlNlbGRvbk1lc3NhZ2UiADJZCghDb21iaW5lchJNCglBZ2dyZWdhdGUS",
            "IC5zZWxkb24ucHJvdG9zLlNlbGRvbk1lc3NhZ2VMaXN0Ghwuc2VsZG9uLnBy",
            "b3Rvcy5TZWxkb25NZXNzYWdlIgAymgEKBlNlbGRvbhJHCgdQcmVkaWN0Ehwu",
            "c2VsZG9uLnByb3Rvcy5TZWxkb25NZXNzYWdlGhwuc2VsZG9uLnByb3Rvcy5T",
            "ZWxkb25NZXNzYWdlIgASRwoMU2VuZEZlZWRiYWNrEhcuc2VsZG9uLnByb3Rv",
            "cy5GZWVkYmFjaxocLnNlbGRvbi5wcm90b3MuU2VsZG9uTWVzc2FnZSIAQmgK",
            "EGlvLnNlbGRvbi5wcm90b3NCEFByZWRpY3Rpb25Qcm90b3NaQmdpdGh1Yi5j",
            "b20vc2VsZG9uaW8vc2VsZG9uLWNvcmUvaW5jdWJhdGluZy93cmFwcGVycy9z",
            "MmkvZ28vcGtnL2FwaWIGcHJvdG8z"));
      // Reading StructReflection.Descriptor and TensorReflection.Descriptor here forces those
      // classes to initialize first, so dependencies are built before this file. FromGeneratedCode
      // pairs the entries of the type-info array with the messages in the decoded bytes by
      // position, and pairs each property-name list with that message's fields in order, so
      // reordering either breaks the binding. SeldonMessage and DefaultData each declare one
      // oneof, exposed as DataOneof. Metric and Status list their nested enum types. In the nested
      // arrays, the three nulls for Meta and the one for Metric stand for nested message types
      // that get no CLR class. Status exposes its status field as Status_ because C# forbids a
      // member named like its enclosing type. The leading null means the file declares no
      // top-level enums.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.StructReflection.Descriptor, global::Tensorflow.TensorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.SeldonMessage), global::Seldon.Protos.SeldonMessage.Parser, new[]{ "Status", "Meta", "Data", "BinData", "StrData", "JsonData" }, new[]{ "DataOneof" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.DefaultData), global::Seldon.Protos.DefaultData.Parser, new[]{ "Names", "Tensor", "Ndarray", "Tftensor" }, new[]{ "DataOneof" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.Tensor), global::Seldon.Protos.Tensor.Parser, new[]{ "Shape", "Values" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.Meta), global::Seldon.Protos.Meta.Parser, new[]{ "Puid", "Tags", "Routing", "RequestPath", "Metrics" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, null, null }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.Metric), global::Seldon.Protos.Metric.Parser, new[]{ "Key", "Type", "Value", "Tags" }, null, new[]{ typeof(global::Seldon.Protos.Metric.Types.MetricType) }, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.SeldonMessageList), global::Seldon.Protos.SeldonMessageList.Parser, new[]{ "SeldonMessages" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.Status), global::Seldon.Protos.Status.Parser, new[]{ "Code", "Info", "Reason", "Status_" }, null, new[]{ typeof(global::Seldon.Protos.Status.Types.StatusFlag) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.Feedback), global::Seldon.Protos.Feedback.Parser, new[]{ "Request", "Response", "Reward", "Truth" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Seldon.Protos.RequestResponse), global::Seldon.Protos.RequestResponse.Parser, new[]{ "Request", "Response" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
