using System;

namespace Flow_Capture_Connect.Utils;

public static class SizeConvertionUtility {

    private static readonly string[] Suffixes = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };

    /// <summary>
    /// Steps of 1024: 1536 with one decimal place gives "1.5 KB", 1572864 gives "1.5 MB".
    /// </summary>
    public static string SizeSuffix(long bytes, int decimalPlaces = 1) {
        decimal size = bytes;
        int unit = 0;

        while (Math.Abs(size) >= 1024 && unit < Suffixes.Length - 1) {
            size /= 1024;
            unit++;
        }

        return $"{size.ToString("F" + decimalPlaces)} {Suffixes[unit]}";
    }
}
