/*
 * Wraps the native dormebex_stream library for the rest of the app. One native context handle,
 * kept in streamContext, is created once by CreateStreamConfigurationModel after the per-user
 * application-data and Config folders exist. Wrappers that need a context take it as a ptr
 * argument instead of reading the field. List getters work in two steps: they read a count,
 * allocate that many fixed-size unmanaged buffers for the library to fill, and then copy the
 * buffers into managed strings. MessageBox is assigned only during creation, so creation has to
 * run before any wrapper can report an error.
 */
using Flow_Capture_Connect.Services;
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using Microsoft.Extensions.DependencyInjection;
using Google.Protobuf;

namespace Flow_Capture_Connect.Models
{
    /// <summary>
    /// This is a static wrapper over the native dormebex_stream library. Each public method
    /// converts strings to UTF-8 CoTaskMem buffers, calls the native function, turns negative
    /// return codes into a user-facing error dialog, and returns a neutral value (0, "", false or
    /// an empty array) in their place.
    /// </summary>
    internal class StreamConfigurationModel
    {
        /// <summary>
        /// Byte size of every unmanaged text buffer handed to the library, and the length passed
        /// with it. It counts UTF-8 bytes, not characters, so text with multibyte characters holds
        /// fewer than 1024 characters.
        /// </summary>
        public const int DORMEBEX_STREAM_MAX_STRING_LENGTH = 1024;
        /// <summary>
        /// Thumbnail buffers are sized as height times width times this value. For example, a 160
        /// by 90 thumbnail needs 90 * 160 * 4 = 57600 bytes.
        /// </summary>
        public const int DORMEBEX_STREAM_THUMBNAIL_BYTES_PER_PIXEL = 4;
        /// <summary>
        /// Shared native context handle. IntPtr.Zero means it has not been created yet, and
        /// CreateStreamConfigurationModel checks exactly that to build the context only once.
        /// </summary>
        public static IntPtr streamContext = IntPtr.Zero;

        /// <summary>
        /// Set by EnsureAppDataDirectory and null until that has run.
        /// CreateStreamConfigurationModel joins the log file name onto it.
        /// </summary>
        public static String ApplicationDataDir { get; private set; }
        /// <summary>
        /// Set by EnsureConfigurationDirectory to the Config subfolder of ApplicationDataDir. This
        /// is the path handed to the library when the context is created.
        /// </summary>
        public static String ConfigurationDir { get; private set; }
        /// <summary>
        /// Dialog service used by every error path. In the shown code it is resolved from the app's
        /// service provider inside CreateStreamConfigurationModel and is null before then.
        /// </summary>
        public static IMessageBoxService MessageBox { get; protected set; }
        /// <summary>
        /// Log file that is opened only when logging is requested and stays null otherwise.
        /// FlushLogFile checks for that null.
        /// </summary>
        private static FileStream fileStream;
        private const int STD_OUTPUT_HANDLE = -11;

        /// <summary>
        /// Flushes a stream over the process's standard output and, when a log file was opened,
        /// flushes that file's buffered bytes to the operating system. It is safe to call before
        /// creation because the file is null-checked.
        /// </summary>
        public static void FlushLogFile()
        {
            Console.OpenStandardOutput().Flush();
            if (fileStream != null)
                fileStream.Flush();
        }

        /// <summary>
        /// Builds the directories, the optional log file, the native context and the dialog service
        /// on the first call only. Every call, first or not, ends by flushing output.
        /// </summary>
        public static void CreateStreamConfigurationModel(bool logging)
        {
            // The IntPtr.Zero guard means repeat calls only flush. This holds only as long as
            // streamContext is not reset after Destroy.
            if (streamContext == IntPtr.Zero)
            {
                // The configuration directory must exist before the native library is created,
                // because its path is passed to DormebexStream_Create.
                EnsureConfigurationDirectory();
                if (logging)
                {
                    // FileMode.Create truncates any existing file with the same name.
                    // ApplicationDataDir has just been set by EnsureConfigurationDirectory, and
                    // the ?? fallbacks substitute empty strings for null.
                    fileStream = new FileStream(Path.Join(ApplicationDataDir ?? "", GenerateLogFileName() ?? ""), FileMode.Create);
                }

                // The context is created from ConfigurationDir, converted to UTF-8 in unmanaged
                // memory. This calls the import directly rather than going through Create.
                streamContext = DormebexStream_Create(Marshal.StringToCoTaskMemUTF8(ConfigurationDir));
                // GetRequiredService throws if no IMessageBoxService is registered. Any wrapper
                // error reported before this line runs has no dialog service to use.
                MessageBox = App.Current.Services.GetRequiredService<IMessageBoxService>();
            }
            // Runs on every call, including calls that found the context already created. Those
            // calls do nothing else.
            FlushLogFile();
        }

        /// <summary>
        /// Guid.ToString() gives the 36-character 8-4-4-4-12 form, so Substring(24) keeps the last
        /// 12 hex digits. The result is a name such as 0a1b2c3d4e5f_log.txt.
        /// </summary>
        private static String GenerateLogFileName()
        {
            return Guid.NewGuid().ToString().Substring(24) + "_log.txt";
        }

        /// <summary>
        /// Points ApplicationDataDir at a DormebexConnect folder under the user's application-data
        /// folder and creates that folder if it is missing.
        /// </summary>
        public static void EnsureAppDataDirectory()
        {
            // GetFolderPath returns an empty string when the folder is unavailable, and the ??
            // only catches null. In that case the result is the relative path DormebexConnect,
            // resolved against the current directory.
            ApplicationDataDir = Path.Join(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) ?? "", "DormebexConnect");
            // Directory.CreateDirectory already does nothing for an existing folder, so this check
            // only skips a redundant call.
            if (!Directory.Exists(ApplicationDataDir))
            {
                Directory.CreateDirectory(ApplicationDataDir);
            }
        }

        /// <summary>
        /// Calls EnsureAppDataDirectory first because ConfigurationDir is derived from
        /// ApplicationDataDir. As a side effect, every call reassigns both properties.
        /// </summary>
        public static void EnsureConfigurationDirectory()
        {
            EnsureAppDataDirectory();

            ConfigurationDir = Path.Join(ApplicationDataDir ?? "", "Config");
            if (!Directory.Exists(ConfigurationDir))
            {
                Directory.CreateDirectory(ConfigurationDir);
            }
        }

        /// <summary>
        /// Turns a negative library code into one dialog. The text is the localized
        /// invocation-failure resource, a blank line, and then " ERROR CODE: " followed by whatever
        /// ErrorCodes.GetError returns for the code.
        /// </summary>
        private static void ShowErrorMessage(int errorCode)
        {
            String specified_error = ErrorCodes.GetError(errorCode);
            String errorMessage = Flow_Capture_Connect.Resources.Strings.ExceptionThrowOnInvocation + "\n\n ERROR CODE: " + specified_error;
            // Depends on MessageBox having been assigned by CreateStreamConfigurationModel.
            MessageBox.ShowErrorMessage(errorMessage);
        }

        /// <summary>
        /// In the shown code this is called only by RenameColorProfileWithId, where a name clash is
        /// a likely user action.
        /// </summary>
        private static void ShowColorProfileErrorMessage(int errorCode)
        {
            // DORMEBEX_STREAM_ERROR_COLOR_PROFILE_EXISTS from a rename gets its own wording. Every
            // other code falls through to the generic message built from ErrorCodes.
            if (errorCode == ErrorCodes.DORMEBEX_STREAM_ERROR_COLOR_PROFILE_EXISTS)
            {
                String errorMessage = "Unable to rename a color profile to a name that already exists.";
                MessageBox.ShowErrorMessage(errorMessage);
                return;
            }
            ShowErrorMessage(errorCode);
        }

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern int SetStdHandle(
          int device,
          IntPtr handle);

        /// <summary>
        /// CharSet has no effect on IntPtr parameters. Text going in and out is UTF-8 because each
        /// wrapper converts it by hand with StringToCoTaskMemUTF8 and PtrToStringUTF8.
        /// </summary>
        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private extern static int DormebexStream_GetUserCode(IntPtr ptr, [In, Out] IntPtr out_user_code_str, int out_user_code_str_len);
        /// <summary>
        /// Returns the user code the library writes into a buffer owned by this method. On a
        /// negative code it shows the dialog and returns an empty string. The buffer is freed on
        /// both paths, so the caller owns no unmanaged memory.
        /// </summary>
        public static String GetUserCode(IntPtr ptr)
        {
            // The library receives this buffer together with its size, so it knows how far it may
            // write.
            IntPtr out_user_code_str = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_GetUserCode(ptr, out_user_code_str, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(out_user_code_str);
                return "";
            }

            // The read is capped at DORMEBEX_STREAM_MAX_STRING_LENGTH bytes, the same size as the
            // buffer handed to the library, so it never runs past the allocation. The text ends at
            // the first NUL within that span.
            String code = Marshal.PtrToStringUTF8(out_user_code_str, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(out_user_code_str);
            return code;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_PollForToken(IntPtr ptr, IntPtr viewModelPtr, IntPtr secondsRemainingCallback);
        /// <summary>
        /// Unlike most wrappers, this returns the library's code untouched, with no dialog and no
        /// check. viewModelPtr and secondsRemainingCallback are forwarded as given, so the caller
        /// is responsible for whatever they point to while the library may use them.
        /// </summary>
        public static int PollForToken(IntPtr ptr, IntPtr viewModelPtr, IntPtr secondsRemainingCallback)
        {
            return DormebexStream_PollForToken(ptr, viewModelPtr, secondsRemainingCallback);
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_StopPollingForToken(IntPtr ptr);
        /// <summary>
        /// Failure shows the dialog and nothing else. The caller gets no indication back.
        /// </summary>
        public static void StopPollingForToken(IntPtr ptr)
        {
            int err = DormebexStream_StopPollingForToken(ptr);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr DormebexStream_Create(IntPtr config_dir);
        /// <summary>
        /// Converts the path to UTF-8, creates a context from it and frees the path immediately
        /// after the call. The library therefore cannot keep using that buffer. The returned handle
        /// is not checked here, and streamContext is not touched.
        /// </summary>
        public static IntPtr Create(String configDir)
        {
            IntPtr config_dir_str = Marshal.StringToCoTaskMemUTF8(configDir);
            IntPtr ptr = DormebexStream_Create(config_dir_str);
            Marshal.FreeCoTaskMem(config_dir_str);
            return ptr;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_Destroy(IntPtr ptr);
        /// <summary>
        /// Does not clear streamContext. A caller that destroys the shared context must reset the
        /// field itself, or CreateStreamConfigurationModel will treat the stale handle as live.
        /// </summary>
        public static void Destroy(IntPtr ptr)
        {
            int err = DormebexStream_Destroy(ptr);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_UpdateConfigFile(IntPtr ptr);
        /// <summary>
        /// Reports failure only through the dialog. There is no return value to act on.
        /// </summary>
        public static void UpdateConfigFile(IntPtr ptr)
        {
            int err = DormebexStream_UpdateConfigFile(ptr);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_DeleteOutputStream(IntPtr ptr, IntPtr id, [In, Out] IntPtr success);
        /// <summary>
        /// Returns true only when the call succeeds and the library sets the flag byte to exactly
        /// 1. A failed call returns false after the dialog, and any other flag value also returns
        /// false.
        /// </summary>
        public static bool DeleteOutputStream(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            // One unmanaged byte receives the flag. AllocCoTaskMem does not zero memory, so the
            // byte means something only if the library writes it.
            IntPtr success_data = Marshal.AllocCoTaskMem(1);
            int err = DormebexStream_DeleteOutputStream(ptr, id_str, success_data);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(success_data);
                Marshal.FreeCoTaskMem(id_str);
                return false;
            }

            // A flag byte of 0, 2 or anything other than 1 all read as false.
            bool success = Marshal.ReadByte(success_data, 0) == 1;
            Marshal.FreeCoTaskMem(success_data);
            Marshal.FreeCoTaskMem(id_str);

            return success;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_UpdateSourcesAndOutputs(IntPtr ptr);
        /// <summary>
        /// Failure shows the dialog and the method returns normally. Callers that go on to read
        /// counts or ids are not told the refresh failed.
        /// </summary>
        public static void UpdateSourcesAndOutputs(IntPtr ptr)
        {
            int err = DormebexStream_UpdateSourcesAndOutputs(ptr);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetNumSources(IntPtr ptr);
        /// <summary>
        /// A non-negative result is the count, and a negative result is an error code that is shown
        /// and then replaced by 0. Callers cannot tell a failed query from an empty list.
        /// </summary>
        public static int GetNumSources(IntPtr ptr)
        {
            int num_sources = DormebexStream_GetNumSources(ptr);
            if (num_sources < 0)
            {
                ShowErrorMessage(num_sources);
                return 0;
            }
            return num_sources;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetSourceIds(IntPtr ptr, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0), In, Out] IntPtr[] out_ids, int n_out_ids, int out_id_len);
        /// <summary>
        /// Reads the count with GetNumSources, gives the library that many buffers of
        /// DORMEBEX_STREAM_MAX_STRING_LENGTH bytes each, and then decodes them. A failed count
        /// becomes 0, so the arrays are empty and an empty array comes back.
        /// </summary>
        public static String[] GetSourceIds(IntPtr ptr)
        {
            int num_sources = GetNumSources(ptr);
            // With 3 sources, this array holds three pointers, each to its own 1024-byte buffer,
            // or 3072 unmanaged bytes in all.
            IntPtr[] out_ids = new IntPtr[num_sources];
            for (int i = 0; i < num_sources; i++)
            {
                out_ids[i] = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            }
            // The library is told both the slot count and the per-slot size, so it can stay within
            // what was allocated here.
            int err = DormebexStream_GetSourceIds(ptr, out_ids, num_sources, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                // Before returning the empty array, the error path releases all num_sources
                // buffers allocated above.
                ShowErrorMessage(err);
                for (int i = 0; i < num_sources; i++)
                {
                    Marshal.FreeCoTaskMem(out_ids[i]);
                }
                return new String[0];
            }

            // After a successful call the buffers are converted to strings and then released.
            String[] ids = new String[num_sources];
            for (int i = 0; i < num_sources; i++)
            {
                // Each slot is decoded as in GetUserCode: up to 1024 bytes are read and the text
                // is cut at the first NUL.
                ids[i] = Marshal.PtrToStringUTF8(out_ids[i], DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            }

            for (int i = 0; i < num_sources; i++)
            {
                Marshal.FreeCoTaskMem(out_ids[i]);
            }
            return ids;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetNumOutputs(IntPtr ptr);
        /// <summary>
        /// Same contract as GetNumSources, applied to outputs: a count, or 0 after the dialog.
        /// </summary>
        public static int GetNumOutputs(IntPtr ptr)
        {
            int num_outputs = DormebexStream_GetNumOutputs(ptr);
            if (num_outputs < 0)
            {
                ShowErrorMessage(num_outputs);
                return 0;
            }
            return num_outputs;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetOutputIds(IntPtr ptr, [In, Out] IntPtr[] out_ids, int n_out_ids, int out_id_len);
        /// <summary>
        /// Mirrors GetSourceIds for outputs, sized by GetNumOutputs. A failure in either the count
        /// or the fill yields an empty array.
        /// </summary>
        public static String[] GetOutputIds(IntPtr ptr)
        {
            int num_outputs = GetNumOutputs(ptr);
            IntPtr[] out_ids = new IntPtr[num_outputs];
            for (int i = 0; i < num_outputs; i++)
            {
                out_ids[i] = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            }
            // The slot count is the one read just before this call. The library only ever sees
            // that many slots.
            int err = DormebexStream_GetOutputIds(ptr, out_ids, num_outputs, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                for (int i = 0; i < num_outputs; i++)
                {
                    Marshal.FreeCoTaskMem(out_ids[i]);
                }
                return new String[0];
            }

            String[] ids = new String[num_outputs];
            for (int i = 0; i < num_outputs; i++)
            {
                // Decodes each 1024-byte slot up to its first NUL, as the other list getters do.
                ids[i] = Marshal.PtrToStringUTF8(out_ids[i], DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            }

            for (int i = 0; i < num_outputs; i++)
            {
                Marshal.FreeCoTaskMem(out_ids[i]);
            }
            return ids;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetNumActiveStreams(IntPtr ptr);
        /// <summary>
        /// Number of active streams, or 0 after the dialog when the library returns a negative
        /// code.
        /// </summary>
        public static int GetNumActiveStreams(IntPtr ptr)
        {
            int num_active_streams = DormebexStream_GetNumActiveStreams(ptr);
            if (num_active_streams < 0)
            {
                ShowErrorMessage(num_active_streams);
                return 0;
            }
            return num_active_streams;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetTypeForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Sends the source id as UTF-8 and returns the library's non-negative result as the type
        /// value. A negative result is shown and becomes 0, so 0 serves as both a possible type and
        /// the error fallback.
        /// </summary>
        public static int GetTypeForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetTypeForSourceId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            // Once it is known to be non-negative, err holds the result rather than an error.
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetWidthForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Same shape as GetTypeForSourceId. A failed query reports a width of 0.
        /// </summary>
        public static int GetWidthForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetWidthForSourceId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetHeightForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Same shape as GetWidthForSourceId. A failed query reports a height of 0.
        /// </summary>
        public static int GetHeightForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetHeightForSourceId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetFpsForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Frame rate as an integer, or 0 after the dialog when the library returns a negative
        /// code.
        /// </summary>
        public static int GetFpsForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetFpsForSourceId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_SetBitrateForSourceId(IntPtr ptr, IntPtr id, int bitrate);
        /// <summary>
        /// Returns the library's non-negative return value, not the bitrate that was passed in. On
        /// failure it shows the dialog and returns 0.
        /// </summary>
        public static int SetBitrateForSourceId(IntPtr ptr, String id, int bitrate)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_SetBitrateForSourceId(ptr, id_str, bitrate);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetBitrateForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Bitrate for the source, or 0 after the dialog. A bitrate of 0 and a failed call look the
        /// same to the caller.
        /// </summary>
        public static int GetBitrateForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetBitrateForSourceId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetThumbnailForSourceId(IntPtr ptr, IntPtr id, IntPtr data, int data_len);
        /// <summary>
        /// Sizes a pixel buffer from the library's thumbnail height and width, lets the library
        /// fill it for the source, and copies it into a managed array of exactly that size. If
        /// either dimension query fails, it returns 0, data_len becomes 0 and the library is handed
        /// a zero-length buffer.
        /// </summary>
        public static byte[] GetThumbnailForSourceId(IntPtr ptr, String id)
        {
            int thumbnail_height = GetThumbnailHeight();
            int thumbnail_width = GetThumbnailWidth();
            // For example, 320 wide by 180 high gives 180 * 320 * 4 = 230400 bytes. The product is
            // computed in int arithmetic, which is unchecked by default in C#.
            int data_len = thumbnail_height * thumbnail_width
                * DORMEBEX_STREAM_THUMBNAIL_BYTES_PER_PIXEL;
            IntPtr data = Marshal.AllocCoTaskMem(data_len);
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetThumbnailForSourceId(ptr, id_str, data, data_len);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                Marshal.FreeCoTaskMem(data);
                return new byte[0];
            }

            byte[] thumbnail = new byte[data_len];
            // Copies all data_len bytes no matter how many the library reports. The non-negative
            // return value is not used as a length.
            Marshal.Copy(data, thumbnail, 0, data_len);

            Marshal.FreeCoTaskMem(id_str);
            Marshal.FreeCoTaskMem(data);
            return thumbnail;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetThumbnailHeight();
        /// <summary>
        /// Takes no context handle. GetThumbnailForSourceId queries the size again on every call
        /// instead of caching it.
        /// </summary>
        public static int GetThumbnailHeight()
        {
            int err = DormebexStream_GetThumbnailHeight();
            if (err < 0)
            {
                ShowErrorMessage(err);
                return 0;
            }
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetThumbnailWidth();
        /// <summary>
        /// Width counterpart of GetThumbnailHeight, with the same 0 fallback after the dialog.
        /// </summary>
        public static int GetThumbnailWidth()
        {
            int err = DormebexStream_GetThumbnailWidth();
            if (err < 0)
            {
                ShowErrorMessage(err);
                return 0;
            }
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetAvailableForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Returns the library's non-negative availability value for the source, or 0 after the
        /// dialog.
        /// </summary>
        public static int GetAvailableForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetAvailableForSourceId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetBaseUrlForOutputId(IntPtr ptr, IntPtr id, [In, Out] IntPtr out_str, int out_str_len);
        /// <summary>
        /// Decodes the output's base URL from a 1024-byte buffer, or returns an empty string after
        /// the dialog. The id and result buffers are freed on both paths.
        /// </summary>
        public static String GetBaseUrlForOutputId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            IntPtr out_base_url = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_GetBaseUrlForOutputId(ptr, id_str, out_base_url, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(out_base_url);
                Marshal.FreeCoTaskMem(id_str);
                return "";
            }

            String base_url_str = Marshal.PtrToStringUTF8(out_base_url, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(out_base_url);
            Marshal.FreeCoTaskMem(id_str);
            return base_url_str;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetFolderNameForOutputId(IntPtr ptr, IntPtr id, [In, Out] IntPtr out_str, int out_str_len);
        /// <summary>
        /// Same buffer handling as GetBaseUrlForOutputId, but for the output's folder name.
        /// </summary>
        public static String GetFolderNameForOutputId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            IntPtr folder_name = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_GetFolderNameForOutputId(ptr, id_str, folder_name, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(folder_name);
                Marshal.FreeCoTaskMem(id_str);
                return "";
            }

            String folder_name_str = Marshal.PtrToStringUTF8(folder_name, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(folder_name);
            Marshal.FreeCoTaskMem(id_str);
            return folder_name_str;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetRegistrationNameForOutputId(IntPtr ptr, IntPtr id, [In, Out] IntPtr out_str, int out_str_len);
        /// <summary>
        /// Same buffer handling as GetBaseUrlForOutputId, but for the registration name. Failure
        /// yields an empty string.
        /// </summary>
        public static String GetRegistrationNameForOutputId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            IntPtr registration_name = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_GetRegistrationNameForOutputId(ptr, id_str, registration_name, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(registration_name);
                Marshal.FreeCoTaskMem(id_str);
                return "";
            }

            String registration_name_str = Marshal.PtrToStringUTF8(registration_name, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(registration_name);
            Marshal.FreeCoTaskMem(id_str);
            return registration_name_str;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetProductionNameForOutputId(IntPtr ptr, IntPtr id, [In, Out] IntPtr out_str, int out_str_len);
        /// <summary>
        /// Same buffer handling as GetBaseUrlForOutputId, but for the production name.
        /// </summary>
        public static String GetProductionNameForOutputId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            IntPtr production_name = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_GetProductionNameForOutputId(ptr, id_str, production_name, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(production_name);
                Marshal.FreeCoTaskMem(id_str);
                return "";
            }

            String production_name_str = Marshal.PtrToStringUTF8(production_name, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(production_name);
            Marshal.FreeCoTaskMem(id_str);
            return production_name_str;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetAssetNameForOutputId(IntPtr ptr, IntPtr id, [In, Out] IntPtr out_str, int out_str_len);
        /// <summary>
        /// Same buffer handling as GetBaseUrlForOutputId, but for the asset name. Both unmanaged
        /// buffers are released before returning.
        /// </summary>
        public static String GetAssetNameForOutputId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            IntPtr asset_name = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_GetAssetNameForOutputId(ptr, id_str, asset_name, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(asset_name);
                Marshal.FreeCoTaskMem(id_str);
                return "";
            }

            String asset_name_str = Marshal.PtrToStringUTF8(asset_name, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(asset_name);
            Marshal.FreeCoTaskMem(id_str);
            return asset_name_str;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetNumActiveSourcesForOutputId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Count of active sources for one output, or 0 after the dialog.
        /// </summary>
        public static int GetNumActiveSourcesForOutputId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetNumActiveSourcesForOutputId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetNumSourcesForOutputId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Total source count for one output. GetSourceIdsForOutputId uses it to size its buffer
        /// array.
        /// </summary>
        public static int GetNumSourcesForOutputId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetNumSourcesForOutputId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetSourceIdsForOutputId(IntPtr ptr, IntPtr id, [In, Out] IntPtr[] out_ids, int n_out_ids, int out_id_len);
        /// <summary>
        /// Count-then-fill for one output. The count comes from GetNumSourcesForOutputId, which
        /// converts and frees the id itself, and the id is converted again here for the fill call.
        /// </summary>
        public static String[] GetSourceIdsForOutputId(IntPtr ptr, String id)
        {
            int num_ids = GetNumSourcesForOutputId(ptr, id);
            IntPtr[] out_ids = new IntPtr[num_ids];
            for (int i = 0; i < num_ids; i++)
            {
                out_ids[i] = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            }
            IntPtr out_id = Marshal.StringToCoTaskMemUTF8(id);
            // Takes the output id, the slot array, the slot count and the per-slot size, in that
            // order.
            int err = DormebexStream_GetSourceIdsForOutputId(ptr, out_id, out_ids, num_ids, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                for (int i = 0; i < num_ids; i++)
                {
                    Marshal.FreeCoTaskMem(out_ids[i]);
                }
                // The converted id is freed alongside the per-entry buffers on the error path too.
                Marshal.FreeCoTaskMem(out_id);
                return new String[0];
            }

            String[] ids = new String[num_ids];
            for (int i = 0; i < num_ids; i++)
            {
                ids[i] = Marshal.PtrToStringUTF8(out_ids[i], DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            }

            for (int i = 0; i < num_ids; i++)
            {
                Marshal.FreeCoTaskMem(out_ids[i]);
            }
            // Freed only after every slot has been decoded and released.
            Marshal.FreeCoTaskMem(out_id);
            return ids;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetNumBreadcrumbsForOutputId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Breadcrumb count for one output. GetBreadcrumbsForOutputId uses it to size its slot
        /// array.
        /// </summary>
        public static int GetNumBreadcrumbsForOutputId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetNumBreadcrumbsForOutputId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetBreadcrumbsForOutputId(IntPtr ptr, IntPtr id, [In, Out] IntPtr[] out_breadcrumbs, int n_out_breadcrumbs, int out_breadcrumb_len);
        public static String[] GetBreadcrumbsForOutputId(IntPtr ptr, String id)
        {
            // Breadcrumbs follow the same count-then-fill pattern as the source lists. Each entry
            // is at most DORMEBEX_STREAM_MAX_STRING_LENGTH bytes.
            int num_breadcrumbs = GetNumBreadcrumbsForOutputId(ptr, id);
            IntPtr[] out_breadcrumbs = new IntPtr[num_breadcrumbs];
            for (int i = 0; i < num_breadcrumbs; i++)
            {
                out_breadcrumbs[i] = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            }
            IntPtr out_id = Marshal.StringToCoTaskMemUTF8(id);
            // The id is passed as a separate UTF-8 copy from the one used for the count.
            int err = DormebexStream_GetBreadcrumbsForOutputId(ptr, out_id, out_breadcrumbs, num_breadcrumbs, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                for (int i = 0; i < num_breadcrumbs; i++)
                {
                    Marshal.FreeCoTaskMem(out_breadcrumbs[i]);
                }
                Marshal.FreeCoTaskMem(out_id);
                return new String[0];
            }

            String[] breadcrumbs = new String[num_breadcrumbs];
            for (int i = 0; i < num_breadcrumbs; i++)
            {
                // Each entry is decoded up to its first NUL within its 1024-byte slot.
                breadcrumbs[i] = Marshal.PtrToStringUTF8(out_breadcrumbs[i], DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            }

            for (int i = 0; i < num_breadcrumbs; i++)
            {
                Marshal.FreeCoTaskMem(out_breadcrumbs[i]);
            }
            Marshal.FreeCoTaskMem(out_id);
            return breadcrumbs;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_ToggleStreamStatus(IntPtr ptr, IntPtr source_id, IntPtr dest_id);
        /// <summary>
        /// Passes the source and destination ids and returns the library's non-negative result, or
        /// 0 after the dialog.
        /// </summary>
        public static int ToggleStreamStatus(IntPtr ptr, String sourceId, String destId)
        {
            IntPtr source_id = Marshal.StringToCoTaskMemUTF8(sourceId);
            IntPtr dest_id = Marshal.StringToCoTaskMemUTF8(destId);
            int err = DormebexStream_ToggleStreamStatus(ptr, source_id, dest_id);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(dest_id);
                Marshal.FreeCoTaskMem(source_id);
                return 0;
            }
            Marshal.FreeCoTaskMem(dest_id);
            Marshal.FreeCoTaskMem(source_id);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetStreamStatus(IntPtr ptr, IntPtr source_id, IntPtr dest_id);
        /// <summary>
        /// A failure returns 0 after the dialog, so the caller cannot tell a failed query from a
        /// status of 0.
        /// </summary>
        public static int GetStreamStatus(IntPtr ptr, String sourceId, String destId)
        {
            IntPtr source_id = Marshal.StringToCoTaskMemUTF8(sourceId);
            IntPtr dest_id = Marshal.StringToCoTaskMemUTF8(destId);
            int err = DormebexStream_GetStreamStatus(ptr, source_id, dest_id);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(dest_id);
                Marshal.FreeCoTaskMem(source_id);
                return 0;
            }
            Marshal.FreeCoTaskMem(dest_id);
            Marshal.FreeCoTaskMem(source_id);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_AddOutputToSource(IntPtr ptr, IntPtr source_id, IntPtr dest_id);
        /// <summary>
        /// Links an output to a source through the library and returns its non-negative result, or
        /// 0 after the dialog.
        /// </summary>
        public static int AddOutputToSource(IntPtr ptr, String sourceId, String destId)
        {
            IntPtr source_id = Marshal.StringToCoTaskMemUTF8(sourceId);
            IntPtr dest_id = Marshal.StringToCoTaskMemUTF8(destId);
            int err = DormebexStream_AddOutputToSource(ptr, source_id, dest_id);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(dest_id);
                Marshal.FreeCoTaskMem(source_id);
                return 0;
            }
            Marshal.FreeCoTaskMem(dest_id);
            Marshal.FreeCoTaskMem(source_id);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_RemoveOutputFromSource(IntPtr ptr, IntPtr source_id, IntPtr dest_id);
        /// <summary>
        /// Reverse of AddOutputToSource, with the same argument order and the same 0 fallback.
        /// </summary>
        public static int RemoveOutputFromSource(IntPtr ptr, String sourceId, String destId)
        {
            IntPtr source_id = Marshal.StringToCoTaskMemUTF8(sourceId);
            IntPtr dest_id = Marshal.StringToCoTaskMemUTF8(destId);
            int err = DormebexStream_RemoveOutputFromSource(ptr, source_id, dest_id);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(dest_id);
                Marshal.FreeCoTaskMem(source_id);
                return 0;
            }
            Marshal.FreeCoTaskMem(dest_id);
            Marshal.FreeCoTaskMem(source_id);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetScaledHeightForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Scaled height for the source, or 0 after the dialog.
        /// </summary>
        public static int GetScaledHeightForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_GetScaledHeightForSourceId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_SetScaledHeightForSourceId(IntPtr ptr, IntPtr id, int height);
        /// <summary>
        /// A setter with no return value. The id buffer is freed after the error check, so one free
        /// covers both outcomes.
        /// </summary>
        public static void SetScaledHeightForSourceId(IntPtr ptr, String id, int height)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_SetScaledHeightForSourceId(ptr, id_str, height);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
            Marshal.FreeCoTaskMem(id_str);
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetSyncOffsetForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Unlike the other getters, this returns the result as-is with no error check. A negative
        /// value reaches the caller whether it is an offset or an error code, and no dialog is
        /// shown.
        /// </summary>
        public static int GetSyncOffsetForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int syncOffset = DormebexStream_GetSyncOffsetForSourceId(ptr, id_str);
            Marshal.FreeCoTaskMem(id_str);
            return syncOffset;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_SetSyncOffsetForSourceId(IntPtr ptr, IntPtr id, int offset);
        /// <summary>
        /// Stores the offset through the library. Failure shows the dialog, and the id buffer is
        /// freed either way.
        /// </summary>
        public static void SetSyncOffsetForSourceId(IntPtr ptr, String id, int offset)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_SetSyncOffsetForSourceId(ptr, id_str, offset);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
            Marshal.FreeCoTaskMem(id_str);
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetReferenceLevelForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Returned without an error check, like GetSyncOffsetForSourceId. Negative values pass
        /// straight through.
        /// </summary>
        public static int GetReferenceLevelForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int referenceLevel = DormebexStream_GetReferenceLevelForSourceId(ptr, id_str);
            Marshal.FreeCoTaskMem(id_str);
            return referenceLevel;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_SetReferenceLevelForSourceId(IntPtr ptr, IntPtr id, int referenceLevel);
        /// <summary>
        /// Failure shows the dialog. The value sent is exactly the int the caller gave.
        /// </summary>
        public static void SetReferenceLevelForSourceId(IntPtr ptr, String id, int referenceLevel)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_SetReferenceLevelForSourceId(ptr, id_str, referenceLevel);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
            Marshal.FreeCoTaskMem(id_str);
        }


        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetNumAudioDevices();
        /// <summary>
        /// Takes no context handle. The device count is 0 after the dialog on failure.
        /// </summary>
        public static int GetNumAudioDevices()
        {
            int num_audio_devices = DormebexStream_GetNumAudioDevices();
            if (num_audio_devices < 0)
            {
                ShowErrorMessage(num_audio_devices);
                return 0;
            }
            return num_audio_devices;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetAudioDevices([In, Out] IntPtr[] out_audio_devices, int n_out_audio_devices, int out_audio_device_len);
        /// <summary>
        /// Count-then-fill like GetSourceIds, but without a context handle. A failed count gives an
        /// empty array.
        /// </summary>
        public static String[] GetAudioDevices()
        {
            int num_audio_devices = GetNumAudioDevices();
            IntPtr[] out_audio_devices = new IntPtr[num_audio_devices];
            for (int i = 0; i < num_audio_devices; i++)
            {
                out_audio_devices[i] = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            }
            // The library fills up to num_audio_devices slots of 1024 bytes each.
            int err = DormebexStream_GetAudioDevices(out_audio_devices, num_audio_devices, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                for (int i = 0; i < num_audio_devices; i++)
                {
                    Marshal.FreeCoTaskMem(out_audio_devices[i]);
                }
                return new String[0];
            }

            String[] audio_devices = new String[num_audio_devices];
            for (int i = 0; i < num_audio_devices; i++)
            {
                audio_devices[i] = Marshal.PtrToStringUTF8(out_audio_devices[i], DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            }

            for (int i = 0; i < num_audio_devices; i++)
            {
                Marshal.FreeCoTaskMem(out_audio_devices[i]);
            }
            return audio_devices;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_AddAudioDeviceToSource(IntPtr ptr, IntPtr output_id, IntPtr audio_device_name);
        /// <summary>
        /// Sends the source id and the audio device id as two UTF-8 strings in that order. Returns
        /// the library's non-negative result, or 0 after the dialog.
        /// </summary>
        public static int AddAudioDeviceToSource(IntPtr ptr, String sourceId, String audioDeviceId)
        {
            IntPtr source_id = Marshal.StringToCoTaskMemUTF8(sourceId);
            IntPtr audio_device_id = Marshal.StringToCoTaskMemUTF8(audioDeviceId);
            int err = DormebexStream_AddAudioDeviceToSource(ptr, source_id, audio_device_id);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(audio_device_id);
                Marshal.FreeCoTaskMem(source_id);
                return 0;
            }
            Marshal.FreeCoTaskMem(audio_device_id);
            Marshal.FreeCoTaskMem(source_id);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_RemoveAudioDevicesFromSource(IntPtr ptr, IntPtr output_id);
        /// <summary>
        /// Takes no device name, only the source id.
        /// </summary>
        public static int RemoveAudioDevicesFromSource(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_RemoveAudioDevicesFromSource(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                return 0;
            }
            Marshal.FreeCoTaskMem(id_str);
            return err;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetAudioDeviceForSource(IntPtr ptr, IntPtr id, [In, Out] IntPtr out_str, int out_str_len);
        /// <summary>
        /// The one string getter here that shows no dialog on failure. A negative code simply
        /// yields an empty string, which is all the caller sees.
        /// </summary>
        public static String GetAudioDeviceForSource(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            IntPtr audio_device_str = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_GetAudioDeviceForSource(ptr, id_str, audio_device_str, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                Marshal.FreeCoTaskMem(audio_device_str);
                Marshal.FreeCoTaskMem(id_str);
                return "";
            }

            String audio_device_name_str = Marshal.PtrToStringUTF8(audio_device_str, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(audio_device_str);
            Marshal.FreeCoTaskMem(id_str);
            return audio_device_name_str;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetDataForColorProfileId(IntPtr ptr, IntPtr id,
            [In, Out] ref byte colorPrimaries,
            [In, Out] ref byte colorTransfer,
            [In, Out] ref byte colorMatrix,
            [In, Out] ref byte colorRange,
            [In, Out] ref byte colorChromaH,
            [In, Out] ref byte colorChromaV,
            [In, Out] ref float hdrPrimaryRedX,
            [In, Out] ref float hdrPrimaryRedY,
            [In, Out] ref float hdrPrimaryGreenX,
            [In, Out] ref float hdrPrimaryGreenY,
            [In, Out] ref float hdrPrimaryBlueX,
            [In, Out] ref float hdrPrimaryBlueY,
            [In, Out] ref float hdrWhiteX,
            [In, Out] ref float hdrWhiteY,
            [In, Out] ref float hdrLuminanceMin,
            [In, Out] ref float hdrLuminanceMax,
            [In, Out] ref int hdrMaxCll,
            [In, Out] ref int hdrMaxFall);
        /// <summary>
        /// The ref arguments bind directly to the model's fields, so the library writes its values
        /// into the new model in place. On failure a separate, fresh model is returned, so partial
        /// writes never reach the caller.
        /// </summary>
        public static ColorProfileModel GetDataForColorProfileId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            // The fields start at their defaults and are passed [In, Out], so any value the
            // library does not write keeps its default.
            ColorProfileModel colorProfileModel = new ColorProfileModel();
            int err = DormebexStream_GetDataForColorProfileId(ptr, id_str,
                ref colorProfileModel.colorPrimaries,
                ref colorProfileModel.colorTransfer,
                ref colorProfileModel.colorMatrix,
                ref colorProfileModel.colorRange,
                ref colorProfileModel.colorChromaH,
                ref colorProfileModel.colorChromaV,
                ref colorProfileModel.hdrPrimaryRedX,
                ref colorProfileModel.hdrPrimaryRedY,
                ref colorProfileModel.hdrPrimaryGreenX,
                ref colorProfileModel.hdrPrimaryGreenY,
                ref colorProfileModel.hdrPrimaryBlueX,
                ref colorProfileModel.hdrPrimaryBlueY,
                ref colorProfileModel.hdrWhiteX,
                ref colorProfileModel.hdrWhiteY,
                ref colorProfileModel.hdrLuminanceMin,
                ref colorProfileModel.hdrLuminanceMax,
                ref colorProfileModel.hdrMaxCll,
                ref colorProfileModel.hdrMaxFall);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(id_str);
                // A new default model, not the partly filled one above.
                return new ColorProfileModel();
            }
            Marshal.FreeCoTaskMem(id_str);
            return colorProfileModel;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_SetDataForColorProfileId(IntPtr ptr, IntPtr id,
            byte colorPrimaries,
            byte colorTransfer,
            byte colorMatrix,
            byte colorRange,
            byte colorChromaH,
            byte colorChromaV,
            float hdrPrimaryRedX,
            float hdrPrimaryRedY,
            float hdrPrimaryGreenX,
            float hdrPrimaryGreenY,
            float hdrPrimaryBlueX,
            float hdrPrimaryBlueY,
            float hdrWhiteX,
            float hdrWhiteY,
            float hdrLuminanceMin,
            float hdrLuminanceMax,
            int hdrMaxCll,
            int hdrMaxFall);
        /// <summary>
        /// Sends every model field by value, in the order the import declares. This argument list
        /// must match the native signature position for position, because nothing checks the names.
        /// </summary>
        public static void SetDataForColorProfileId(IntPtr ptr, String id, ColorProfileModel data)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_SetDataForColorProfileId(ptr, id_str,
                data.colorPrimaries,
                data.colorTransfer,
                data.colorMatrix,
                data.colorRange,
                data.colorChromaH,
                data.colorChromaV,
                data.hdrPrimaryRedX,
                data.hdrPrimaryRedY,
                data.hdrPrimaryGreenX,
                data.hdrPrimaryGreenY,
                data.hdrPrimaryBlueX,
                data.hdrPrimaryBlueY,
                data.hdrWhiteX,
                data.hdrWhiteY,
                data.hdrLuminanceMin,
                data.hdrLuminanceMax,
                data.hdrMaxCll,
                data.hdrMaxFall);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
            Marshal.FreeCoTaskMem(id_str);
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetNumColorProfiles(IntPtr ptr);
        /// <summary>
        /// Profile count, or 0 after the dialog. GetColorProfileIds uses it to size its slots.
        /// </summary>
        public static int GetNumColorProfiles(IntPtr ptr)
        {
            int num_color_profiles = DormebexStream_GetNumColorProfiles(ptr);
            if (num_color_profiles < 0)
            {
                ShowErrorMessage(num_color_profiles);
                return 0;
            }
            return num_color_profiles;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetColorProfileIds(IntPtr ptr, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0), In, Out] IntPtr[] out_ids, int n_out_ids, int out_id_len);
        /// <summary>
        /// Count-then-fill for color profile ids. A failure in either step returns an empty array
        /// after releasing all slots.
        /// </summary>
        public static String[] GetColorProfileIds(IntPtr ptr)
        {
            int num_color_profiles = GetNumColorProfiles(ptr);
            IntPtr[] out_ids = new IntPtr[num_color_profiles];
            for (int i = 0; i < num_color_profiles; i++)
            {
                out_ids[i] = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            }
            int err = DormebexStream_GetColorProfileIds(ptr, out_ids, num_color_profiles, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                for (int i = 0; i < num_color_profiles; i++)
                {
                    Marshal.FreeCoTaskMem(out_ids[i]);
                }
                return new string[0];
            }

            String[] ids = new String[num_color_profiles];
            for (int i = 0; i < num_color_profiles; i++)
            {
                ids[i] = Marshal.PtrToStringUTF8(out_ids[i], DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            }

            for (int i = 0; i < num_color_profiles; i++)
            {
                Marshal.FreeCoTaskMem(out_ids[i]);
            }
            return ids;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_DeleteColorProfileWithId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Removes the profile with the given id. Failure only shows the dialog.
        /// </summary>
        public static void DeleteColorProfile(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_DeleteColorProfileWithId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
            Marshal.FreeCoTaskMem(id_str);
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_CreateColorProfileWithId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Creates a profile under the caller's id. Failure only shows the dialog.
        /// </summary>
        public static void CreateColorProfile(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            int err = DormebexStream_CreateColorProfileWithId(ptr, id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
            Marshal.FreeCoTaskMem(id_str);
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_CreateColorProfileWithDefaultId(IntPtr config_ptr, [In, Out] IntPtr out_id, int out_id_len);
        /// <summary>
        /// Lets the library choose the new profile's id and returns it, decoded up to the first
        /// NUL. On failure it returns an empty string after the dialog.
        /// </summary>
        public static String CreateColorProfileWithDefaultId(IntPtr ptr)
        {
            IntPtr out_id = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_CreateColorProfileWithDefaultId(ptr, out_id, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(out_id);
                return "";
            }
            String new_id = Marshal.PtrToStringUTF8(out_id, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(out_id);
            return new_id;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_RenameColorProfileWithId(IntPtr config_ptr, IntPtr old_id, IntPtr new_id);
        /// <summary>
        /// Returns true on success and false after a dialog. When the target name is already taken,
        /// ShowColorProfileErrorMessage shows its dedicated wording instead of the generic text.
        /// </summary>
        public static bool RenameColorProfileWithId(IntPtr ptr, String old_id, String new_id)
        {
            IntPtr old_id_str = Marshal.StringToCoTaskMemUTF8(old_id);
            IntPtr new_id_str = Marshal.StringToCoTaskMemUTF8(new_id);
            int err = DormebexStream_RenameColorProfileWithId(ptr, old_id_str, new_id_str);
            if (err < 0)
            {
                ShowColorProfileErrorMessage(err);
                Marshal.FreeCoTaskMem(old_id_str);
                Marshal.FreeCoTaskMem(new_id_str);
                return false;
            }
            Marshal.FreeCoTaskMem(old_id_str);
            Marshal.FreeCoTaskMem(new_id_str);
            return true;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_GetColorProfileForSourceId(IntPtr ptr, IntPtr id, [In, Out] IntPtr outStr, int outStrLen);
        /// <summary>
        /// Returns the color profile id assigned to a source, or an empty string after the dialog.
        /// </summary>
        public static String GetColorProfileForSourceId(IntPtr ptr, String id)
        {
            IntPtr id_str = Marshal.StringToCoTaskMemUTF8(id);
            IntPtr color_profile_id = Marshal.AllocCoTaskMem(DORMEBEX_STREAM_MAX_STRING_LENGTH);
            int err = DormebexStream_GetColorProfileForSourceId(ptr, id_str, color_profile_id, DORMEBEX_STREAM_MAX_STRING_LENGTH);
            if (err < 0)
            {
                ShowErrorMessage(err);
                Marshal.FreeCoTaskMem(color_profile_id);
                Marshal.FreeCoTaskMem(id_str);
                return "";
            }

            String color_profile_id_str = Marshal.PtrToStringUTF8(color_profile_id, DORMEBEX_STREAM_MAX_STRING_LENGTH).Split('\0')[0];
            Marshal.FreeCoTaskMem(color_profile_id);
            Marshal.FreeCoTaskMem(id_str);
            return color_profile_id_str;
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_SetColorProfileForSourceId(IntPtr ptr, IntPtr id, IntPtr colorProfileId);
        /// <summary>
        /// Assigns a profile to a source. Both UTF-8 copies are freed after the error check.
        /// </summary>
        public static void SetColorProfileForSourceId(IntPtr ptr, String sourceId, String colorProfileId)
        {
            IntPtr source_id_str = Marshal.StringToCoTaskMemUTF8(sourceId);
            IntPtr color_profile_id_str = Marshal.StringToCoTaskMemUTF8(colorProfileId);
            int err = DormebexStream_SetColorProfileForSourceId(ptr, source_id_str, color_profile_id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
            Marshal.FreeCoTaskMem(color_profile_id_str);
            Marshal.FreeCoTaskMem(source_id_str);
        }

        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int DormebexStream_ClearColorProfileForSourceId(IntPtr ptr, IntPtr id);
        /// <summary>
        /// Detaches the source's profile. Failure only shows the dialog.
        /// </summary>
        public static void ClearColorProfileForSourceId(IntPtr ptr, String sourceId)
        {
            IntPtr source_id_str = Marshal.StringToCoTaskMemUTF8(sourceId);
            int err = DormebexStream_ClearColorProfileForSourceId(ptr, source_id_str);
            if (err < 0)
            {
                ShowErrorMessage(err);
            }
            Marshal.FreeCoTaskMem(source_id_str);
        }

        /// <summary>
        /// Exposed directly, with no wrapper. Callers pass the context and get the raw return code,
        /// and no dialog is shown for negative values.
        /// </summary>
        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public extern static int DormebexStream_GetLicenseAccepted(IntPtr config_ptr);

        /// <summary>
        /// Also raw: accepted goes to the library exactly as the caller passes it, and the return
        /// code is not checked here.
        /// </summary>
        [DllImport("dormebex_stream.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public extern static int DormebexStream_SetLicenseAccepted(IntPtr config_ptr, int accepted);
    }
}
