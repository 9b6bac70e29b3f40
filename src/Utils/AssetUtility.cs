using System;

namespace Flow_Capture_Connect.Utils;

public static class AssetUtility {

    #region Public Methods
    /// <summary>
    /// Duration is given in seconds. Examples: 3725 gives "1h 2m", 3605 gives "1h 5s", 125.6 gives
    /// "2m 6s", 42.4 gives "42s".
    /// </summary>
    public static string GetFormattedDuration(double duration) {
        duration = Math.Round(duration);

        if (duration >= 3600) {
            // Yay! Hours? Wow!
            int hours = (int)(duration / 3600);
            double remainingSeconds = Math.Round(duration - hours * 3600);


            // Once there are hours, leftover seconds are dropped whenever at least a minute
            // remains.
            if (remainingSeconds >= 60) {
                // Minutes left? Not good.
                int minutes = (int)(remainingSeconds / 60);
                return $"{hours}h {minutes}m";
            }
            return $"{hours}h {remainingSeconds}s";

        } else if (duration >= 60) {
            // At least a full minute. Get minutes and seconds as logical.
            int minutes = (int)(duration / 60);
            // The duration is already rounded, so 119.6 gives "2m 0s".
            string seconds = ((int)Math.Round(duration - minutes * 60)).ToString();
            return $"{minutes}m {seconds}s";
        } else {
            return $"{Math.Round(duration)}s";
        }

    }


    #endregion
}
