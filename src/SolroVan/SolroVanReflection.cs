#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolroVan {

  /// <summary>Holder for reflection information generated from solrovan.proto</summary>
  public static class SolroVanReflection {
    #region Descriptor
    /// <summary>File descriptor for solrovan.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor held in the static field. Reading this property is what first
      // triggers the static constructor, so the value is already built when it is returned, and
      // every caller gets the same object. If building it threw, the runtime wraps that error in a
      // TypeInitializationException and rethrows it on this and every later access to the class. A
      // malformed byte string or a type list that no longer matches the bytes therefore shows up
      // here, not when some particular message is parsed.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only inside the static constructor below and never reassigned afterwards, so it is
    /// effectively read-only once the type is set up. No lock guards it. The runtime runs a static
    /// constructor at most once and makes other threads that touch the class wait until it
    /// finishes. Because of that, no caller can see this field while it is still null. A second
    /// writer anywhere else would lose that guarantee, since nothing else here synchronizes access.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per application domain, before the first access to Descriptor. The order
    /// of its two steps matters. The byte array must be fully decoded before FromGeneratedCode
    /// reads it, and the CLR type list passed in must describe the same enums and messages, in the
    /// same order, as those bytes. Evaluating each message class's static Parser as an argument
    /// here also runs that class's static initialization during this call. The null slots state
    /// that no extensions are declared and that the messages have no oneofs or nested messages.
    /// Adding any of those to the bytes therefore needs a matching entry in the list.
    /// </summary>
    static SolroVanReflection() {
      // string.Concat joins the chunks with no separator. The split into lines is only for layout:
      // the pieces form one continuous base64 stream and must stay in this order.
      // Convert.FromBase64String throws FormatException if a character outside the base64 alphabet
      // or a wrong padding length creeps in, and that surfaces as a failed type initialization.
      // The decoded array is the serialized descriptor itself. Changing any chunk by hand changes
      // the descriptor that every message here is read against, putting it out of step with the
      // property name lists passed below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVtb3hpb25fdHJhbnNmZXIucHJvdG8SD21veGlvbl90cmFuc2ZlciLsAQod",
            "bW94aW9uX2NyZWF0ZURvd25sb2FkQmF0Y2hSZXESNAoJY29tcGFuaWVzGAEg",
            "AygLMiEubW94aW9uX3RyYW5zZmVyLm1veGlvbl9jb21wYW55X3QSLwoGZ3Jv",
            "dXBzGAIgAygLMh8ubW94aW9uX3RyYW5zZmVyLm1veGlvbl9ncm91cF90EjMK",
            "CHByb2plY3RzGAMgAygLMiEubW94aW9uX3RyYW5zZmVyLm1veGlvbl9wcm9q",
            "ZWN0X3QSLwoGYXNzZXRzGAQgAygLMh8ubW94aW9uX3RyYW5zZmVyLm1veGlv",
            "bl9hc3NldF90Iq8BChFtb3hpb25fY2F0ZWdvcnlfdBIQCghjYXRlZ29yeRgB",
            "IAEoCRINCgVjb3VudBgCIAEoDRINCgVncm91cBgDIAEoCRIaChJub253YXRl",
            "cm1hcmtlZFNpemUYBCABKAQSFwoPd2F0ZXJtYXJrZWRTaXplGAUgASgEEhsK",
            "E25vbndhdGVybWFya2VkQ291bnQYBiABKA0SGAoQd2F0ZXJtYXJrZWRDb3Vu",
            "dBgHIAEoDSJJChVtb3hpb25fR2V0QmF0Y2hlc1Jlc3ASMAoHYmF0Y2hlcxgD",
            "IAMoCzIfLm1veGlvbl90cmFuc2Zlci5tb3hpb25fYmF0Y2hfdCKgAQoebW94",
            "aW9uX2NyZWF0ZURvd25sb2FkQmF0Y2hSZXNwEg8KB2JhdGNoSWQYASABKA0S",
            "EgoKYXNzZXRDb3VudBgCIAEoDRI2CgpjYXRlZ29yaWVzGAMgAygLMiIubW94",
            "aW9uX3RyYW5zZmVyLm1veGlvbl9jYXRlZ29yeV90EiEKGWNhbkRvd25sb2Fk",
            "Tm9ud2F0ZXJtYXJrZWQYBCABKAgijQEKHG1veGlvbl9zdGFydERvd25sb2Fk",
            "QmF0Y2hSZXESDwoHYmF0Y2hJZBgBIAEoDRISCgpjYXRlZ29yaWVzGAIgAygJ",
            "EhQKDGRvd25sb2FkUGF0aBgDIAEoCRIaCgt3YXRlcm1hcmtlZBgEIAEoCDoF",
            "ZmFsc2USFgoHZmxhdHRlbhgFIAEoCDoFZmFsc2UiLgobbW94aW9uX3N0b3BE",
            "b3dubG9hZEJhdGNoUmVxEg8KB2JhdGNoSWQYASABKA0iJgoTbW94aW9uX3N0",
            "b3BCYXRjaFJlcRIPCgdiYXRjaElkGAEgASgNIjEKHm1veGlvbl9yZXN0YXJ0",
            "RG93bmxvYWRCYXRjaFJlcRIPCgdiYXRjaElkGAEgASgNIikKFm1veGlvbl9y",
            "ZXN0YXJ0QmF0Y2hSZXESDwoHYmF0Y2hJZBgBIAEoDSI3ChRtb3hpb25fY2Fu",
            "Y2VsVGFza1JlcRIPCgdiYXRjaElkGAEgASgNEg4KBnRhc2tJZBgCIAEoCSIr",
            "Chhtb3hpb25fZ2V0QmF0Y2hTdGF0dXNSZXESDwoHYmF0Y2hJZBgBIAEoDSKy",
            "AgoZbW94aW9uX2dldEJhdGNoU3RhdHVzUmVzcBIOCgZzdGF0dXMYASABKA0S",
            "EAoIbnVtRmlsZXMYAiABKA0SGQoRbnVtRmlsZXNDb21wbGV0ZWQYAyABKA0S",
            "EAoIbnVtQnl0ZXMYBCABKAQSGQoRbnVtQnl0ZXNDb21wbGV0ZWQYBSABKAQS",
            "DQoFc3BlZWQYBiABKAESEAoIZHVyYXRpb24YByABKAESFgoOY29tcGxldGlv",
            "blRpbWUYCCABKAMSGAoQdHJhbnNmZXJQcm9ncmVzcxgJIAEoDRIYChBlcnJv",
            "ckRlc2NyaXB0aW9uGAogASgJEhQKDGNyZWF0aW9uVGltZRgLIAEoAxIoCgR0",
            "eXBlGAwgASgOMhoubW94aW9uX3RyYW5zZmVyLkJhdGNoVHlwZSIqChdtb3hp",
            "b25fZ2V0QmF0Y2hUYXNrc1JlcRIPCgdiYXRjaElkGAEgASgNIkkKGG1veGlv",
            "bl9nZXRCYXRjaFRhc2tzUmVzcBItCgV0YXNrcxgBIAMoCzIeLm1veGlvbl90",
            "cmFuc2Zlci5tb3hpb25fdGFza190IjoKF21veGlvbl9nZXRUYXNrU3RhdHVz",
            "UmVxEg8KB2JhdGNoSWQYASABKA0SDgoGdGFza0lkGAIgAygJIkkKGG1veGlv",
            "bl9nZXRUYXNrU3RhdHVzUmVzcBItCgV0YXNrcxgBIAMoCzIeLm1veGlvbl90",
            "cmFuc2Zlci5tb3hpb25fdGFza190ImoKG21veGlvbl9jcmVhdGVVcGxvYWRC",
            "YXRjaFJlcRIcChRkZXN0aW5hdGlvblByb2plY3RJZBgBIAEoCRItCgVwYXRo",
            "cxgCIAMoCzIeLm1veGlvbl90cmFuc2Zlci5tb3hpb25fcGF0aF90IlUKHG1v",
            "eGlvbl9jcmVhdGVVcGxvYWRCYXRjaFJlc3ASDwoHYmF0Y2hJZBgBIAEoDRIR",
            "CglmaWxlQ291bnQYAiABKA0SEQoJdG90YWxTaXplGAMgASgEIi0KGm1veGlv",
            "bl9zdGFydFVwbG9hZEJhdGNoUmVxEg8KB2JhdGNoSWQYASABKA0iKAoVbW94",
            "aW9uX2NhbmNlbEJhdGNoUmVxEg8KB2JhdGNoSWQYASABKA0ilAMKDW1veGlv",
            "bl90YXNrX3QSDgoGdGFza0lkGAEgASgJEhAKCGZpbGVuYW1lGAIgASgJEhoK",
            "EnByb2Nlc3NpbmdQcm9ncmVzcxgDIAEoCRI5CgZzdGF0dXMYBCABKA4yKS5t",
            "b3hpb25fdHJhbnNmZXIubW94aW9uX3Rhc2tfdC5UYXNrU3RhdHVzEhgKEGVy",
            "cm9yRGVzY3JpcHRpb24YBSABKAkSGAoQdHJhbnNmZXJQcm9ncmVzcxgGIAEo",
            "DRIYChBjb21iaW5lZFByb2dyZXNzGAcgASgNEhUKDW51bUJ5dGVzVG90YWwY",
            "CCABKAMSGwoTbnVtQnl0ZXNUcmFuc2ZlcnJlZBgJIAEoAyKHAQoKVGFza1N0",
            "YXR1cxIICgROVUxMEAASDgoKUFJPQ0VTU0lORxABEgkKBVJFQURZEAISEAoM",
            "VFJBTlNGRVJSSU5HEAMSDAoIQ09NUExFVEUQBBILCgdFUlJPUkVEEAUSDQoJ",
            "Q0FOQ0VMTEVEEAYSCwoHUkVUUklFRBAHEgsKB1NUT1BQRUQQCCKWAwoObW94",
            "aW9uX2JhdGNoX3QSDwoHYmF0Y2hJZBgBIAEoDRIoCgR0eXBlGAIgASgOMhou",
            "bW94aW9uX3RyYW5zZmVyLkJhdGNoVHlwZRIsCgZzdGF0dXMYAyABKA4yHC5t",
            "b3hpb25fdHJhbnNmZXIuQmF0Y2hTdGF0dXMSGAoQZXJyb3JEZXNjcmlwdGlv",
            "bhgEIAEoCRI2CgpjYXRlZ29yaWVzGAUgAygLMiIubW94aW9uX3RyYW5zZmVy",
            "Lm1veGlvbl9jYXRlZ29yeV90EhEKCXRhc2tDb3VudBgGIAEoDRIXCg90YXNr",
            "QWN0aXZlQ291bnQYByABKA0SGgoSdGFza0NvbXBsZXRlZENvdW50GAggASgN",
            "EhgKEHRhc2tFcnJvcmVkQ291bnQYCSABKA0SFAoMY3JlYXRpb25UaW1lGAog",
            "ASgDEhYKDmNvbXBsZXRpb25UaW1lGAsgASgDEhgKEHRyYW5zZmVyUHJvZ3Jl",
            "c3MYDCABKA0SDQoFc3BlZWQYDSABKAESEAoIZHVyYXRpb24YDiABKAEiSQoV",
            "bW94aW9uX2dldEJhdGNoZXNSZXNwEjAKB2JhdGNoZXMYASADKAsyHy5tb3hp",
            "b25fdHJhbnNmZXIubW94aW9uX2JhdGNoX3QiHQoNbW94aW9uX3BhdGhfdBIM",
            "CgRwYXRoGAEgASgJIh4KEG1veGlvbl9jb21wYW55X3QSCgoCaWQYASABKAki",
            "HAoObW94aW9uX2dyb3VwX3QSCgoCaWQYASABKAkiHAoObW94aW9uX2Fzc2V0",
            "X3QSCgoCaWQYASABKAkiHgoQbW94aW9uX3Byb2plY3RfdBIKCgJpZBgBIAEo",
            "CSI/CiBtb3hpb25fc2V0Rm9yY2VVcGRhdGVSZXF1aXJlZFJlcRIbChNmb3Jj",
            "ZVVwZGF0ZVJlcXVpcmVkGAEgASgIKogBCgtCYXRjaFN0YXR1cxIHCgNORVcQ",
            "ABIKCgZBQ1RJVkUQARIMCghTVE9QUElORxACEgsKB1NUT1BQRUQQAxIMCghD",
            "T01QTEVURRAEEg0KCUNBTkNFTExFRBAFEgsKB0VYUElSRUQQBhILCgdFUlJP",
            "UkVEEAcSCQoFUkVBRFkQCBIHCgNNQVgQCSolCglCYXRjaFR5cGUSDAoIRE9X",
            "TkxPQUQQABIKCgZVUExPQUQQAQ=="));
      // The descriptor is matched to CLR types by position, not by name. The enum list maps to the
      // file's top-level enums in declaration order, and each GeneratedClrTypeInfo maps to the
      // next top-level message in the serialized data. Each string array must list property names
      // in the same order as that message's fields. Reordering, adding or dropping an entry here
      // without regenerating the bytes above breaks reflection and parsing. The empty
      // FileDescriptor array means the file is built with no dependency descriptors, so every enum
      // and message a field refers to must be declared in these same bytes. dormebex_task_t is the
      // only entry that passes a nested enum type, TaskStatus. Its slot must match the nested enum
      // declared under that message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::SolroVan.BatchStatus), typeof(global::SolroVan.BatchType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_createDownloadBatchReq), global::SolroVan.dormebex_createDownloadBatchReq.Parser, new[]{ "Companies", "Groups", "Projects", "Assets" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_category_t), global::SolroVan.dormebex_category_t.Parser, new[]{ "Category", "Count", "Group", "NonwatermarkedSize", "WatermarkedSize", "NonwatermarkedCount", "WatermarkedCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_GetBatchesResp), global::SolroVan.dormebex_GetBatchesResp.Parser, new[]{ "Batches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_createDownloadBatchResp), global::SolroVan.dormebex_createDownloadBatchResp.Parser, new[]{ "BatchId", "AssetCount", "Categories", "CanDownloadNonwatermarked" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_startDownloadBatchReq), global::SolroVan.dormebex_startDownloadBatchReq.Parser, new[]{ "BatchId", "Categories", "DownloadPath", "Watermarked", "Flatten" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_stopDownloadBatchReq), global::SolroVan.dormebex_stopDownloadBatchReq.Parser, new[]{ "BatchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_stopBatchReq), global::SolroVan.dormebex_stopBatchReq.Parser, new[]{ "BatchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_restartDownloadBatchReq), global::SolroVan.dormebex_restartDownloadBatchReq.Parser, new[]{ "BatchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_restartBatchReq), global::SolroVan.dormebex_restartBatchReq.Parser, new[]{ "BatchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_cancelTaskReq), global::SolroVan.dormebex_cancelTaskReq.Parser, new[]{ "BatchId", "TaskId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_getBatchStatusReq), global::SolroVan.dormebex_getBatchStatusReq.Parser, new[]{ "BatchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_getBatchStatusResp), global::SolroVan.dormebex_getBatchStatusResp.Parser, new[]{ "Status", "NumFiles", "NumFilesCompleted", "NumBytes", "NumBytesCompleted", "Speed", "Duration", "CompletionTime", "TransferProgress", "ErrorDescription", "CreationTime", "Type" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_getBatchTasksReq), global::SolroVan.dormebex_getBatchTasksReq.Parser, new[]{ "BatchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_getBatchTasksResp), global::SolroVan.dormebex_getBatchTasksResp.Parser, new[]{ "Tasks" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_getTaskStatusReq), global::SolroVan.dormebex_getTaskStatusReq.Parser, new[]{ "BatchId", "TaskId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_getTaskStatusResp), global::SolroVan.dormebex_getTaskStatusResp.Parser, new[]{ "Tasks" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_createUploadBatchReq), global::SolroVan.dormebex_createUploadBatchReq.Parser, new[]{ "DestinationProjectId", "Paths" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_createUploadBatchResp), global::SolroVan.dormebex_createUploadBatchResp.Parser, new[]{ "BatchId", "FileCount", "TotalSize" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_startUploadBatchReq), global::SolroVan.dormebex_startUploadBatchReq.Parser, new[]{ "BatchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_cancelBatchReq), global::SolroVan.dormebex_cancelBatchReq.Parser, new[]{ "BatchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_task_t), global::SolroVan.dormebex_task_t.Parser, new[]{ "TaskId", "Filename", "ProcessingProgress", "Status", "ErrorDescription", "TransferProgress", "CombinedProgress", "NumBytesTotal", "NumBytesTransferred" }, null, new[]{ typeof(global::SolroVan.dormebex_task_t.Types.TaskStatus) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_batch_t), global::SolroVan.dormebex_batch_t.Parser, new[]{ "BatchId", "Type", "Status", "ErrorDescription", "Categories", "TaskCount", "TaskActiveCount", "TaskCompletedCount", "TaskErroredCount", "CreationTime", "CompletionTime", "TransferProgress", "Speed", "Duration" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_getBatchesResp), global::SolroVan.dormebex_getBatchesResp.Parser, new[]{ "Batches" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_path_t), global::SolroVan.dormebex_path_t.Parser, new[]{ "Path" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_company_t), global::SolroVan.dormebex_company_t.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_group_t), global::SolroVan.dormebex_group_t.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_asset_t), global::SolroVan.dormebex_asset_t.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_project_t), global::SolroVan.dormebex_project_t.Parser, new[]{ "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SolroVan.dormebex_setForceUpdateRequiredReq), global::SolroVan.dormebex_setForceUpdateRequiredReq.Parser, new[]{ "ForceUpdateRequired" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
