/*
 * Translates negative stream error codes into their symbolic names via a fixed table.
 */
using System.Collections.Generic;

namespace Flow_Capture_Connect {
    public static class ErrorCodes {
        /// <summary>
        /// The -7 entry can use the constant declared below because const values are resolved at
        /// compile time.
        /// </summary>
        private static Dictionary<int, string> _errorCodes = new Dictionary<int, string>() {
            {-1, "DORMEBEX_STREAM_ERROR_INVALID_CONFIG" },
            {-2, "DORMEBEX_STREAM_ERROR_NOT_IMPLEMENTED" },
            {-3, "DORMEBEX_STREAM_ERROR_INVALID_ARGS" },
            {-4, "DORMEBEX_STREAM_ERROR_NO_SOURCE" },
            {-5, "DORMEBEX_STREAM_ERROR_NO_OUTPUT" },
            {-6, "DORMEBEX_STREAM_ERROR_UNKNOWN_TYPE" },
            {DORMEBEX_STREAM_ERROR_COLOR_PROFILE_EXISTS, "DORMEBEX_STREAM_ERROR_COLOR_PROFILE_EXISTS" },
        };

        public static string GetError(int errorCode) {
            // Codes outside -1 to -7, such as 0, throw KeyNotFoundException.
            return _errorCodes[errorCode];
        }

        public const int DORMEBEX_STREAM_ERROR_COLOR_PROFILE_EXISTS = -7;
    }
}
