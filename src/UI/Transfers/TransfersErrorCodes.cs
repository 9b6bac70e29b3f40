/*
 * Turns numeric transfer error codes into symbolic names through GetError, which never returns
 * null.
 */
using System.Collections.Generic;

namespace Flow_Capture_Connect.UI.Transfers;

public static class TransfersErrorCodes
{
    private static Dictionary<int, string> _errorCodes = new()
    {
        { -2, "SOLROVAN_ERROR_MISSING_CREDENTIALS" },
        { -3, "SOLROVAN_ERROR_INVALID_BATCHID" },
        { -4, "SOLROVAN_ERROR_BATCH_NOT_READY" },
        { -5, "SOLROVAN_ERROR_TASK_NOT_FOUND" },
        { -6, "SOLROVAN_ERROR_BATCH_NOT_ACTIVE" },
        { -7, "SOLROVAN_ERROR_BATCH_NOT_STOPPED" },
        { -8, "SOLROVAN_ERROR_NO_GROUP_FOR_PROJECT" },
        { -9, "SOLROVAN_ERROR_FAILED_DIRECTORY_SCAN" }
    };

    public static string GetError(int errorCode)
    {
        // Only -2 through -9 are mapped; any other code, including 0, -1 and positive values,
        // yields the unknown name.
        if (_errorCodes.ContainsKey(errorCode))
        {
            return _errorCodes[errorCode];
        }
        return "SOLROVAN_ERROR_UNKNOWN";
    }
}
