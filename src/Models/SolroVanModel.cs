/*
 * Wraps a native transfer library through P/Invoke, keeping one process-wide native handle that
 * every call shares. SolroVan_CreateContext must run first to create that handle, and
 * SolroVan_UpdateContext can then attach a second native context to it. Each batch or task
 * operation builds a protobuf request, serializes it to a byte array and passes the bytes and
 * their length to the matching native function. When a native call returns a negative status, the
 * code does not throw; it turns the code into an error name and shows it in a message box.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Flow_Capture_Connect.Resources;
using Flow_Capture_Connect.UI.Transfers;
using Google.Protobuf;

namespace Flow_Capture_Connect.Models
{
    public partial class SolroVanModel
    {
        /// <summary>
        /// Every import below binds to this library name, so all of them must come from the same
        /// native module.
        /// </summary>
        private const string LIB_NAME = "solrovan.dll";

        /// <summary>
        /// Takes a pointer to a UTF-8 path string and returns the handle that
        /// SolroVan_CreateContext stores in solroVanContext.
        /// </summary>
        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern IntPtr solroVan_create(IntPtr config_dir);

        /// <summary>
        /// Links the existing handle with a second native context that the caller supplies through
        /// SolroVan_UpdateContext.
        /// </summary>
        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern void solroVan_update(IntPtr solroVanContext, IntPtr mileTraContext);

        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern void solroVan_logout(IntPtr solroVanContext);

        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern void solroVan_freeResp(IntPtr resp);

        /// <summary>
        /// Calls that return data hand back a native buffer and its length through the ref
        /// parameters; such buffers are released with solroVan_freeResp.
        /// </summary>
        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_createDownloadBatch(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen,
            ref IntPtr respBuffer,
            ref uint respBufferLen);

        /// <summary>
        /// The start, stop, restart and cancel imports take only a request buffer and return an int
        /// status; the wrappers treat any value below zero as an error.
        /// </summary>
        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_startDownloadBatch(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen);

        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_startUploadBatch(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen);

        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_getBatchStatus(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen,
            ref IntPtr respBuffer,
            ref uint respBufferLen);

        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_getBatchTasks(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen,
            ref IntPtr respBuffer,
            ref uint respBufferLen);


        /// <summary>
        /// Takes no request, only the ref pair that receives the response buffer and its length.
        /// </summary>
        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_getBatches(
            IntPtr contextPtr,
            ref IntPtr respBuffer,
            ref uint respBufferLen);

        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_stopBatch(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen);


        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_restartBatch(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen);


        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_createUploadBatch(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen,
            ref IntPtr respBuffer,
            ref uint respBufferLen);

        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_cancelBatch(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen);


        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern int solroVan_cancelTask(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen);

        /// <summary>
        /// Returns void, so SetForceUpdateRequired has no status to check and cannot report a
        /// failure.
        /// </summary>
        [DllImport(LIB_NAME,
            CharSet = CharSet.Unicode,
            SetLastError = true)]
        private static extern void solroVan_setForceUpdateRequired(
            IntPtr contextPtr,
            byte[] reqBuffer,
            uint reqBufferLen);

        /// <summary>
        /// Process-wide native handle shared by every call in this class; it stays IntPtr.Zero
        /// until SolroVan_CreateContext succeeds.
        /// </summary>
        private static IntPtr solroVanContext = IntPtr.Zero;

        /// <summary>
        /// Runs the creation only while the handle is IntPtr.Zero, so repeated calls do nothing
        /// once a handle exists. If the native call returns zero, the next call tries again.
        /// </summary>
        public static void SolroVan_CreateContext()
        {
            if (solroVanContext == IntPtr.Zero)
            {
                // Makes sure the configuration directory exists before its path is handed to the
                // native side.
                StreamConfigurationModel.EnsureConfigurationDirectory();
                // The path is copied into unmanaged CoTaskMem memory as UTF-8, because the import
                // takes a raw pointer rather than a managed string.
                solroVanContext =
                    solroVan_create(
                        Marshal.StringToCoTaskMemUTF8(StreamConfigurationModel.ConfigurationDir));
            }
        }

        /// <summary>
        /// Both handles must be non-zero. A zero mileTraContext throws before the native call is
        /// made, and so does a call made before SolroVan_CreateContext.
        /// </summary>
        public static void SolroVan_UpdateContext(IntPtr mileTraContext)
        {
            if (mileTraContext == IntPtr.Zero)
            {
                throw new ArgumentNullException(nameof(mileTraContext));
            }

            // Updating requires SolroVan_CreateContext to have run first; otherwise this
            // throws rather than passing a null context to the native library.
            if (solroVanContext == IntPtr.Zero)
            {
                throw new ArgumentNullException(nameof(solroVanContext));
            }

            solroVan_update(solroVanContext, mileTraContext);
        }

        /// <summary>
        /// Passes the handle without checking it, so a call before creation hands IntPtr.Zero to
        /// the native library.
        /// </summary>
        public static void Logout()
        {
            solroVan_logout(solroVanContext);
        }

        /// <summary>
        /// Returns the raw shared handle, which is IntPtr.Zero until SolroVan_CreateContext
        /// succeeds.
        /// </summary>
        public static IntPtr SolroVan_GetTransferContext()
        {
            return solroVanContext;
        }

        /// <summary>
        /// Each id becomes one company entry in the request. Because the parameter is params, a
        /// call with no arguments still sends an empty request to CreateDownloadBatch.
        /// </summary>
        public static global::SolroVan.dormebex_createDownloadBatchResp CreateDownloadBatchForCompanies(
            params string[] companies)
        {
            var req = new global::SolroVan.dormebex_createDownloadBatchReq();

            foreach (string comp in companies)
            {
                req.Companies.Add(new global::SolroVan.dormebex_company_t{ Id = comp });
            }

            return CreateDownloadBatch(req);
        }

        /// <summary>
        /// Same pattern as the company variant, but each id becomes a group entry.
        /// </summary>
        public static global::SolroVan.dormebex_createDownloadBatchResp CreateDownloadBatchForGroup(
            params string[] groups)
        {
            var req = new global::SolroVan.dormebex_createDownloadBatchReq();

            foreach (string group in groups)
            {
                req.Groups.Add(new global::SolroVan.dormebex_group_t{ Id = group });
            }

            return CreateDownloadBatch(req);
        }

        /// <summary>
        /// Projects and assets can be filled in the same request. For example, projects {"p1"} with
        /// assets {} yields one project entry and no asset entries. Both arrays must be non-null,
        /// because Length is read before each loop.
        /// </summary>
        public static global::SolroVan.dormebex_createDownloadBatchResp CreateDownloadBatchForProjectsAssets(
            string[] projects, string[] assets)
        {
            var req = new global::SolroVan.dormebex_createDownloadBatchReq();

            if (projects.Length > 0)
            {
                foreach (string proj in projects)
                {
                    req.Projects.Add(new global::SolroVan.dormebex_project_t{ Id = proj });
                }
            }

            if (assets.Length > 0)
            {
                foreach (string asset in assets)
                {
                    req.Assets.Add(new global::SolroVan.dormebex_asset_t{ Id = asset });
                }
            }

            return CreateDownloadBatch(req);
        }

        /// <summary>
        /// Combines the batch id, the target path, the watermark flag (false by default) and every
        /// category into one request.
        /// </summary>
        public static void StartDownloadBatch(uint batchId, string path, IEnumerable<string> categories,
            bool watermarked = false)
        {
            var req = new global::SolroVan.dormebex_startDownloadBatchReq();

            req.BatchId = batchId;
            req.DownloadPath = path;
            req.Watermarked = watermarked;
            // AddRange appends all the categories, so an empty sequence sends none.
            req.Categories.AddRange(categories);
            // Serializes to protobuf wire bytes; the length goes to the native side as a separate
            // uint.
            byte[] reqBuffer = req.ToByteArray();
            uint reqByteSize = (uint)reqBuffer.Length;

            int status = solroVan_startDownloadBatch(solroVanContext, reqBuffer, reqByteSize);

            // Only negative statuses count as errors; zero and positive values are ignored. The
            // error is shown rather than thrown, so the caller continues either way.
            if (status < 0)
            {
                ShowErrorMessage(status);
            }
        }

        /// <summary>
        /// Sends a request that carries only the batch id; the status check works as in
        /// StartDownloadBatch.
        /// </summary>
        public static void StartUploadBatch(uint batchId)
        {
            var req = new global::SolroVan.dormebex_startUploadBatchReq();
            req.BatchId = batchId;

            byte[] reqBuffer = req.ToByteArray();
            uint reqByteSize = (uint)reqBuffer.Length;

            int status = solroVan_startUploadBatch(solroVanContext, reqBuffer, reqByteSize);

            if (status < 0)
            {
                ShowErrorMessage(status);
            }
        }

        /// <summary>
        /// Same request-and-status pattern as StartUploadBatch, calling the native stop function.
        /// </summary>
        public static void StopBatch(uint batchId)
        {
            var req = new global::SolroVan.dormebex_stopBatchReq();

            req.BatchId = batchId;

            byte[] reqBuffer = req.ToByteArray();
            uint reqByteSize = (uint)reqBuffer.Length;

            int status = solroVan_stopBatch(solroVanContext, reqBuffer, reqByteSize);

            if (status < 0)
            {
                ShowErrorMessage(status);
            }
        }

        /// <summary>
        /// Same pattern, calling the native restart function with only the batch id.
        /// </summary>
        public static void RestartBatch(uint batchId)
        {
            var req = new global::SolroVan.dormebex_restartBatchReq();

            req.BatchId = batchId;

            byte[] reqBuffer = req.ToByteArray();
            uint reqByteSize = (uint)reqBuffer.Length;

            int status = solroVan_restartBatch(solroVanContext, reqBuffer, reqByteSize);

            if (status < 0)
            {
                ShowErrorMessage(status);
            }
        }

        /// <summary>
        /// Same pattern, cancelling the whole batch named by batchId.
        /// </summary>
        public static void CancelBatch(uint batchId)
        {
            var req = new global::SolroVan.dormebex_cancelBatchReq();
            req.BatchId = batchId;

            byte[] reqBuffer = req.ToByteArray();
            uint reqByteSize = (uint)reqBuffer.Length;

            int status = solroVan_cancelBatch(solroVanContext, reqBuffer, reqByteSize);

            if (status < 0)
            {
                ShowErrorMessage(status);
            }
        }

        /// <summary>
        /// Both the batch id and the task id go into the request, so the native side gets the batch
        /// and task together.
        /// </summary>
        public static void CancelTask(uint batchId, string taskId)
        {
            var req = new global::SolroVan.dormebex_cancelTaskReq();
            req.BatchId = batchId;
            req.TaskId = taskId;

            byte[] reqBuffer = req.ToByteArray();
            uint reqByteSize = (uint)reqBuffer.Length;

            int status = solroVan_cancelTask(solroVanContext, reqBuffer, reqByteSize);

            if (status < 0)
            {
                ShowErrorMessage(status);
            }
        }

        /// <summary>
        /// Serializes the flag like the other requests. The native function returns nothing, so a
        /// failure here reaches no error dialog.
        /// </summary>
        public static void SetForceUpdateRequired(bool forceUpdateRequired)
        {
            var req = new global::SolroVan.dormebex_setForceUpdateRequiredReq();

            req.ForceUpdateRequired = forceUpdateRequired;

            byte[] reqBuffer = req.ToByteArray();
            uint reqByteSize = (uint)reqBuffer.Length;

            solroVan_setForceUpdateRequired(solroVanContext, reqBuffer, reqByteSize);
        }

        /// <summary>
        /// Looks up a name for the code through TransfersErrorCodes and appends it after the
        /// localized message. For example, status -3 shows the ExceptionThrowOnInvocation text, a
        /// blank line, then " ERROR CODE: " followed by the name returned for -3.
        /// </summary>
        private static void ShowErrorMessage(int errorCode)
        {
            string errorName = TransfersErrorCodes.GetError(errorCode);
            string errorString = Strings.ExceptionThrowOnInvocation + "\n\n ERROR CODE: " + errorName;
            StreamConfigurationModel.MessageBox.ShowErrorMessage(errorString);
        }
    }
}
