/*
 * Holds one color profile's settings as plain public fields. Static lists, shared by every
 * instance, pair each numeric ID the backend accepts with a display name for that setting. The
 * byte fields store those IDs, and the float and int fields hold HDR values; all of them start at
 * zero. Nothing links the fields to the lists, so callers translate between the two.
 */
namespace Flow_Capture_Connect.Models;

// Prepopulate maps of the values the backend support

public class ColorProfileModel {
     /// <summary>
     /// These are lists rather than dictionaries, and their IDs skip values: 3 is absent here, in
     /// transferIdMap and in matrixIdMap. Find an entry by matching its int, never by list index.
     /// </summary>
     public static List<(int, string)> primaryIdMap = new List<(int, string)> {
            (1, "BT709"),
            (2, "Unspecified"),
            (4, "BT470M"),
            (5, "BT470BG"),
            (6, "SMPTE170M"),
            (7, "SMPTE240M"),
            (8, "FILM"),
            (9, "BT2020"),
            (10, "SMPTEST428"),
            (11, "SMPTEST431"),
            (12, "SMPTEST432"),
            (22, "JEDECP22")
        };
    public static List<(int, string)> transferIdMap = new List<(int, string)> {
            (1, "BT709"),
            (2, "Unspecified"),
            (4, "GAMMA22"),
            (5, "GAMMA28"),
            (6, "SMPTE170M"),
            (7, "SMPTE240M"),
            (8, "LINEAR"),
            (9, "LOG"),
            (10, "LOG_SQRT"),
            (11, "IEC61966_2_4"),
            (12, "BT1361_ECG"),
            (13, "IEC61966_2_1"),
            (14, "BT2020_10"),
            (15, "BT2020_12"),
            (16, "SMPTEST2084"),
            (17, "SMPTEST428"),
            (18, "ARIB_STD_B67")
        };
    public static List<(int, string)> matrixIdMap = new List<(int, string)> {
            (0, "RGB"),
            (1, "BT709"),
            (2, "Unspecified"),
            (4, "FCC"),
            (5, "BT470BG"),
            (6, "SMPTE170M"),
            (7, "SMPTE240M"),
            (8, "YCOCG"),
            (9, "BT2020_NCL"),
            (10, "BT2020_CL"),
            (11, "SMPTE2085"),
            (12, "CDNCLS"),
            (13, "CDCLS"),
            (14, "BT2100_ICTCP")
        };
      /// <summary>
      /// Range and chroma IDs start at 0 and have no gaps, unlike the three lists above.
      /// </summary>
      public static List<(int, string)> rangeIdMap = new List<(int, string)> {
            (0, "Invalid"),
            (1, "Limited"),
            (2, "Full"),
            (3, "Derived")
        };
      public static List<(int, string)> chromaIdMap = new List<(int, string)> {
            (0, "Unspecified"),
            (1, "Collocated"),
            (2, "Half")
        };
        
        /// <summary>
        /// A new profile holds 0 in each field. matrixIdMap, rangeIdMap and chromaIdMap all list 0,
        /// but primaryIdMap and transferIdMap do not, so an untouched profile's primaries or
        /// transfer ID has no name. All listed IDs fit in a byte, since the largest is 22.
        /// </summary>
        public byte colorPrimaries = 0;
        public byte colorTransfer = 0;
        public byte colorMatrix = 0;
        public byte colorRange = 0;
        public byte colorChromaH = 0;
        public byte colorChromaV = 0;
        public float hdrPrimaryRedX = 0f;
        public float hdrPrimaryRedY = 0f;
        public float hdrPrimaryGreenX = 0f;
        public float hdrPrimaryGreenY = 0f;
        public float hdrPrimaryBlueX = 0f;
        public float hdrPrimaryBlueY = 0f;
        public float hdrWhiteX = 0f;
        public float hdrWhiteY = 0f;
        public float hdrLuminanceMin = 0f;
        public float hdrLuminanceMax = 0f;
        public int hdrMaxFall = 0;
        public int hdrMaxCll = 0;
}
