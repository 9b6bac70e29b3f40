/*
 * Wraps the native SolroVan batch calls in protobuf messages. Each method serializes its request
 * to bytes and passes them with their length and the shared solroVanContext. The native side fills
 * a response pointer and a length. ReadResp then turns that buffer into a managed message or null.
 * Every call uses solroVanContext, so App's startup chain must have created it first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Google.Protobuf;

namespace Flow_Capture_Connect.Models
{
    public partial class SolroVanModel
    {
        private static global::SolroVan.dormebex_createDownloadBatchResp CreateDownloadBatch(
            global::SolroVan.dormebex_createDownloadBatchReq req)
        {
            // The native side gets raw bytes, so the length is passed alongside them.
            byte[] reqBuffer = req.ToByteArray();
            // The pointer and length start empty and are filled through ref by the native call.
            IntPtr respBuffer = IntPtr.Zero;
            uint respBufferLen = 0;

            int status = solroVan_createDownloadBatch(solroVanContext, reqBuffer, (uint)reqBuffer.Length,
                ref respBuffer, ref respBufferLen);

            return ReadResp<global::SolroVan.dormebex_createDownloadBatchResp>(status, respBuffer, respBufferLen);
        }

        /// <summary>
        /// Each path becomes one entry of the upload batch bound for the given project.
        /// </summary>
        public static global::SolroVan.dormebex_createUploadBatchResp CreateUploadBatch(string projectId,
            IEnumerable<string> paths)
        {
            var req = new global::SolroVan.dormebex_createUploadBatchReq();
            // Every path in the batch is uploaded to this one project.
            req.DestinationProjectId = projectId;

            foreach (string path in paths)
            {
                // Each path string becomes its own dormebex_path_t entry, in input order; no paths
                // give a request with an empty Paths list.
                req.Paths.Add(new global::SolroVan.dormebex_path_t{ Path = path });
            }

            byte[] reqBuffer = req.ToByteArray();
            IntPtr respBuffer = IntPtr.Zero;
            uint respBufferLen = 0;

            int status = solroVan_createUploadBatch(solroVanContext, reqBuffer, (uint)reqBuffer.Length,
                ref respBuffer, ref respBufferLen);

            return ReadResp<global::SolroVan.dormebex_createUploadBatchResp>(status, respBuffer, respBufferLen);
        }

        public static global::SolroVan.dormebex_getBatchesResp GetBatches()
        {
            IntPtr respBuffer = IntPtr.Zero;
            uint respBufferLen = 0;

            // This call has no request message, only the context.
            int status = solroVan_getBatches(solroVanContext, ref respBuffer, ref respBufferLen);

            return ReadResp<global::SolroVan.dormebex_getBatchesResp>(status, respBuffer, respBufferLen);
        }

        public static global::SolroVan.dormebex_getBatchStatusResp GetBatchStatus(uint batchId)
        {
            var req = new global::SolroVan.dormebex_getBatchStatusReq();
            req.BatchId = batchId;

            byte[] reqBuffer = req.ToByteArray();
            IntPtr respBuffer = IntPtr.Zero;
            uint respBufferLen = 0;

            int status = solroVan_getBatchStatus(solroVanContext, reqBuffer, (uint)reqBuffer.Length,
                ref respBuffer, ref respBufferLen);

            return ReadResp<global::SolroVan.dormebex_getBatchStatusResp>(status, respBuffer, respBufferLen);
        }

        public static global::SolroVan.dormebex_getBatchTasksResp GetBatchTasks(uint batchId)
        {
            var req = new global::SolroVan.dormebex_getBatchTasksReq();
            req.BatchId = batchId;

            byte[] reqBuffer = req.ToByteArray();
            IntPtr respBuffer = IntPtr.Zero;
            uint respBufferLen = 0;

            int status = solroVan_getBatchTasks(solroVanContext, reqBuffer, (uint)reqBuffer.Length,
                ref respBuffer, ref respBufferLen);

            return ReadResp<global::SolroVan.dormebex_getBatchTasksResp>(status, respBuffer, respBufferLen);
        }

        /// <summary>
        /// A negative status is shown to the user and gives null; otherwise the native buffer is
        /// copied into managed memory, freed, and parsed.
        /// </summary>
        private static T ReadResp<T>(int status, IntPtr respBuffer, uint respBufferLen)
            where T : class, IMessage<T>, new()
        {
            // Negative statuses are errors; zero and above are treated as success.
            if (status < 0)
            {
                ShowErrorMessage(status);
                return null;
            }

            var managedBytes = new byte[(int)respBufferLen];
            // A zero length skips the copy and leaves an empty array, which parses as a message
            // with every field at its default.
            if (respBufferLen > 0)
            {
                Marshal.Copy(respBuffer, managedBytes, 0, (int)respBufferLen);
            }
            // The native buffer is freed only after its bytes are copied, so the parse reads
            // managed memory only.
            solroVan_freeResp(respBuffer);

            T resp = new();
            // Parsing merges into a fresh instance; fields missing from the bytes keep their
            // defaults and report Has as false.
            resp.MergeFrom(managedBytes);
            return resp;
        }
    }
}
