using System;
using System.Globalization;

/// <summary>
/// Parses, formats and checks the numbers and dates that the forms and the database exchange as
/// text, always in the current culture. A text that does not parse counts as 0.
/// </summary>
public static class ValueParser
{
    private const NumberStyles Number = NumberStyles.Float | NumberStyles.AllowThousands;

    public static int ToInt(string value)
    {
        int result;
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out result) ? result : 0;
    }

    public static float ToFloat(string value)
    {
        float result;
        return float.TryParse(value, Number, CultureInfo.CurrentCulture, out result) ? result : 0f;
    }

    public static float ToNegatedFloat(string value)
    {
        return -ToFloat(value);
    }

    /// <summary>
    /// Rounds to cents, halves away from zero ("7,485" gives 7.49).
    /// </summary>
    public static float ToRoundedFloat(string value)
    {
        decimal result;
        if (!decimal.TryParse(value, Number, CultureInfo.CurrentCulture, out result))
        {
            return 0f;
        }
        return (float)Math.Round(result, 2, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Reads an amount as shown in the lists, currency sign included.
    /// </summary>
    public static float ParseAmount(string value)
    {
        float result;
        return float.TryParse(value, NumberStyles.Currency, CultureInfo.CurrentCulture, out result) ? result : 0f;
    }

    public static string FormatAmount(float value)
    {
        return value.ToString("N2", CultureInfo.CurrentCulture);
    }

    public static string FormatDecimal(string value)
    {
        return FormatAmount(ToFloat(value));
    }

    public static bool IsNumeric(string value)
    {
        float result;
        return float.TryParse(value, Number, CultureInfo.CurrentCulture, out result);
    }

    public static bool IsDate(string value)
    {
        DateTime result;
        return DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out result);
    }

    /// <summary>
    /// Item codes are built from the group and subgroup numbers and a running number, so a valid
    /// code is made of digits only.
    /// </summary>
    public static bool IsValidCode(string code)
    {
        if (string.IsNullOrEmpty(code))
        {
            return false;
        }
        foreach (char c in code)
        {
            if (!char.IsDigit(c))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Doubles single quotes, so that the text can stand inside a quoted SQL literal.
    /// </summary>
    public static string EscapeSql(string value)
    {
        return value == null ? string.Empty : value.Replace("'", "''");
    }

    /// <summary>
    /// Net plus tax at the rate in percent, rounded to cents (10,00 at 19 gives 11,90).
    /// </summary>
    public static float GrossFromNet(float net, float rate)
    {
        return (float)Math.Round((decimal)net * (1 + (decimal)rate / 100), 2, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// The net part of a gross amount at the rate in percent, rounded to cents (11,90 at 19 gives
    /// 10,00).
    /// </summary>
    public static float NetFromGross(float gross, float rate)
    {
        return (float)Math.Round((decimal)gross / (1 + (decimal)rate / 100), 2, MidpointRounding.AwayFromZero);
    }
}
