/*
 * Checks ValueParser's static conversions against fixed inputs in the de-DE culture, where the
 * comma marks decimals and the dot groups thousands. Unparsable text becomes zero rather than an
 * error, amounts are rounded to cents, and gross and net convert through the tax rate.
 */
using Xunit;

/// <summary>
/// Numbers and dates in the current culture (de-DE here).
/// </summary>
public class ValueParserTests : TestSupport
{
    /// <summary>
    /// The base is told to skip the database, since every check here calls a ValueParser helper
    /// with literal input.
    /// </summary>
    public ValueParserTests() : base(database: false)
    {
    }

    [Fact]
    public void ParsesNumbersInTheCultureAndTakesAnythingElseAsZero()
    {
        Assert.Equal(42, ValueParser.ToInt("42"));
        Assert.Equal(0, ValueParser.ToInt(""));
        // "4,2" is not an integer in this culture, so it yields zero rather than being cut down to
        // 4.
        Assert.Equal(0, ValueParser.ToInt("4,2"));
        // The dot groups thousands and the comma marks the decimal, so the value is 1234.5.
        Assert.Equal(1234.5f, ValueParser.ToFloat("1.234,5"));
        Assert.Equal(0f, ValueParser.ToFloat("abc"));
        Assert.Equal(-2.5f, ValueParser.ToNegatedFloat("2,5"));
        Assert.Equal(12.5f, ValueParser.ParseAmount("12,50 €"));
    }

    [Fact]
    public void RoundsCentsHalfAwayFromZeroAndFormatsAmounts()
    {
        // 7,485 goes up to 7,49 and -7,485 down to -7,49, half away from zero; rounding half to
        // even would give 7,48.
        Assert.Equal(7.49f, ValueParser.ToRoundedFloat("7,485"));
        Assert.Equal(-7.49f, ValueParser.ToRoundedFloat("-7,485"));
        Assert.Equal("1.234,50", ValueParser.FormatAmount(1234.5f));
        Assert.Equal("11,90", ValueParser.FormatDecimal("11,9"));
    }

    [Fact]
    public void GrossAndNetFollowTheTaxRate()
    {
        // 10 net at 19 % is 10 × 1.19 = 11.9, and the reverse divides 11.9 by 1.19 back to 10.
        Assert.Equal(11.9f, ValueParser.GrossFromNet(10f, 19f));
        Assert.Equal(10f, ValueParser.NetFromGross(11.9f, 19f));
        // 3 × 1.07 = 3.21; a zero rate leaves the amount unchanged, as the next line shows.
        Assert.Equal(3.21f, ValueParser.GrossFromNet(3f, 7f));
        Assert.Equal(5f, ValueParser.NetFromGross(5f, 0f));
    }

    [Fact]
    public void ChecksNumbersDatesCodesAndQuotes()
    {
        Assert.True(ValueParser.IsNumeric("-3,5"));
        Assert.False(ValueParser.IsNumeric(""));
        Assert.False(ValueParser.IsNumeric("3,5x"));
        Assert.True(ValueParser.IsDate("14.12.2026"));
        // The format is right, but 31 February does not exist, so the check needs more than the
        // pattern.
        Assert.False(ValueParser.IsDate("31.02.2026"));
        Assert.True(ValueParser.IsValidCode("3128"));
        Assert.False(ValueParser.IsValidCode("31-28"));
        Assert.False(ValueParser.IsValidCode(""));
        // A single quote is doubled, as SQL string literals require.
        Assert.Equal("O''Neil", ValueParser.EscapeSql("O'Neil"));
    }
}
