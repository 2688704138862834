// Stand-in for the native CAD core of ObleTia WelnoRex: the angle texts it writes and reads
// (degrees with a decimal fraction, or degrees, minutes and seconds), computed here.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

internal static partial class NativeMethods
{
    private static readonly Regex AngleText = new Regex(@"^\s*([+-]?)\s*(?:(\d*\.?\d+)(?![\d.])\s*°?)?\s*(?:(\d*\.?\d+)\s*')?\s*(?:(\d*\.?\d+)\s*"")?\s*$");

    // formatType 0: degrees ("12.5°"); 1: degrees, minutes and seconds ("12°30'0""). precision: decimals
    // of the last part. visibleZero: trailing zeros of the decimals; aboveZeroVisible: the 0 of "0.5";
    // dmZero: a leading zero degree or minute part; msZero: a trailing zero minute or second part;
    // ms2Width: minutes and seconds two digits wide.
    internal static string AngleDegreeToText(double degree, int formatType, int precision, string dText, int visibleZero, int aboveZeroVisible, int dmZero, int msZero, int ms2Width)
    {
        string sign = degree < 0 ? "-" : "";
        degree = Math.Abs(degree);
        if (formatType == (int)ObleTia.WelnoRex.AngleUnitFormatType.Degree)
        {
            return sign + FormatNumber(degree, precision, visibleZero, aboveZeroVisible, 1) + dText;
        }
        double seconds = Math.Round(degree * 3600, precision);
        double d = Math.Floor(seconds / 3600);
        double m = Math.Floor((seconds - d * 3600) / 60);
        double s = Math.Round(seconds - d * 3600 - m * 60, precision);
        double[] values = { d, m, s };
        string[] texts = { FormatNumber(d, 0, 1, 1, 1) + dText, FormatNumber(m, 0, 1, 1, ms2Width != 0 ? 2 : 1) + "'",
                           FormatNumber(s, precision, visibleZero, aboveZeroVisible, ms2Width != 0 ? 2 : 1) + "\"" };
        int first = Array.FindIndex(values, v => v != 0), last = Array.FindLastIndex(values, v => v != 0);
        if (first == -1)
        {
            first = last = 0;
        }
        string text = sign;
        for (int i = 0; i < 3; i++)
        {
            if ((i >= first || dmZero != 0) && (i <= last || msZero != 0))
            {
                text += texts[i];
            }
        }
        return text;
    }

    private static string FormatNumber(double value, int precision, int visibleZero, int aboveZeroVisible, int width)
    {
        string text = value.ToString("F" + precision, CultureInfo.InvariantCulture);
        if (visibleZero == 0 && text.Contains("."))
        {
            text = text.TrimEnd('0').TrimEnd('.');
        }
        if (aboveZeroVisible == 0 && text.StartsWith("0."))
        {
            text = text.Substring(1);
        }
        int digits = text.IndexOf('.') == -1 ? text.Length : text.IndexOf('.');
        return digits == 0 ? text : new string('0', Math.Max(0, width - digits)) + text;
    }

    // Reads "12.5", "12.5°", "12°30'", "-12°30'15.5""", "30'": 0 when the text is no angle.
    internal static unsafe int TextToAngleDegree(string text, double* degree)
    {
        Match match = AngleText.Match(text ?? "");
        if (!match.Success || !(match.Groups[2].Success || match.Groups[3].Success || match.Groups[4].Success))
        {
            return 0;
        }
        double value = 0;
        for (int i = 2; i <= 4; i++)
        {
            if (match.Groups[i].Success)
            {
                value += double.Parse(match.Groups[i].Value, CultureInfo.InvariantCulture) / Math.Pow(60, i - 2);
            }
        }
        *degree = match.Groups[1].Value == "-" ? -value : value;
        return 1;
    }
}
