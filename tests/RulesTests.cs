/*
 * Pins small pure rules of the app: duration and byte-size formatting, the two error-code tables,
 * and how the number input filters and commits its text. Each test passes literal values and
 * compares the exact string result.
 */
using Flow_Capture_Connect;
using Flow_Capture_Connect.UI.Elements.Input;
using Flow_Capture_Connect.UI.Transfers;
using Flow_Capture_Connect.Utils;
using Xunit;

namespace Flow_Capture_Connect.Tests;

public class RulesTests
{
    /// <summary>
    /// 3725 s is 1 h 2 m 5 s yet expects "1h 2m", 3605 s drops its zero minutes to give "1h 5s",
    /// and 125.6 s rounds its 5.6 s up to "6s".
    /// </summary>
    [Theory]
    [InlineData(3725, "1h 2m")]
    [InlineData(3605, "1h 5s")]
    [InlineData(125.6, "2m 6s")]
    [InlineData(42.4, "42s")]
    public void FormattedDurationTakesTheBranchOfItsSize(double seconds, string expected)
    {
        Assert.Equal(expected, AssetUtility.GetFormattedDuration(seconds));
    }

    [Fact]
    public void StreamErrorCodesNameKnownCodesAndRejectUnknownOnes()
    {
        Assert.Equal("DORMEBEX_STREAM_ERROR_NO_SOURCE", ErrorCodes.GetError(-4));
        Assert.Equal("DORMEBEX_STREAM_ERROR_COLOR_PROFILE_EXISTS", ErrorCodes.GetError(ErrorCodes.DORMEBEX_STREAM_ERROR_COLOR_PROFILE_EXISTS));
        // The stream table throws on an unknown code, while the transfer table below answers
        // UNKNOWN for any unknown code, 0 included.
        Assert.Throws<KeyNotFoundException>(() => ErrorCodes.GetError(-99));
    }

    [Fact]
    public void TransferErrorCodesNameKnownCodesAndUnknownOnesAsUnknown()
    {
        Assert.Equal("SOLROVAN_ERROR_INVALID_BATCHID", TransfersErrorCodes.GetError(-3));
        Assert.Equal("SOLROVAN_ERROR_UNKNOWN", TransfersErrorCodes.GetError(-99));
        Assert.Equal("SOLROVAN_ERROR_UNKNOWN", TransfersErrorCodes.GetError(0));
    }

    /// <summary>
    /// 1536 / 1024 gives 1.5 KB and 1572864 / 1048576 gives 1.5 MB, while 500 stays in bytes.
    /// </summary>
    [Theory]
    [InlineData(1536, 1, "1.5 KB")]
    [InlineData(1572864, 1, "1.5 MB")]
    [InlineData(500, 0, "500 B")]
    public void SizeSuffixPicksTheLargestUnit(long bytes, int decimalPlaces, string expected)
    {
        Assert.Equal(expected, SizeConvertionUtility.SizeSuffix(bytes, decimalPlaces));
    }

    [Fact]
    public void NumberInputKeepsOnlyNumberCharactersWhileEditing()
    {
        var input = new NumberInputViewModel("Luminance") { Value = "-12.5abc" };
        input.FilterWhileEditing();
        Assert.Equal("-12.5", input.Value);

        // Text that does not start with a number is cleared, not trimmed down to its digits.
        input.Value = "a12";
        input.FilterWhileEditing();
        Assert.Equal("", input.Value);
    }

    [Fact]
    public void NumberInputCommitsOnlyAWholeNumberAndReadsEmptyAsZero()
    {
        var input = new NumberInputViewModel("Luminance") { Value = "0.25" };
        input.FilterAndCommit();
        Assert.Equal("0.25", input.CommittedValue);

        input.Value = "1.2.3";
        input.FilterAndCommit();
        Assert.Equal("", input.Value);
        Assert.Equal("0", input.CommittedValue);
    }
}
