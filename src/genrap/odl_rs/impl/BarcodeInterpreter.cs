/*
 * Checks barcode text against the EAN-8 and EAN-13 formats and computes or verifies their check
 * digit. tryParse trims the text and accepts only all-digit text with or without the check digit
 * (7 or 8, or 12 or 13 digits), returning null otherwise. tryChecksum expects such a result and
 * either appends the missing check digit or returns the text only when its last digit matches. Any
 * other barcode type throws in both entry points.
 */
using System;

using genrap.reportschema.document;
using ocean.common;

namespace genrap.odl_rs.impl
{
public class BarcodeInterpreter
{
    public static String tryParse(String text, RSBarcodeType type)
    {
        if (type.isEan8())
        {
            return tryParseEan8(text);
        }
        else if (type.isEan13())
        {
            return tryParseEan13(text);
        }
        else
        {
            throw Err.errM(type);
        }
    }

    private static String tryParseEan8(String text)
    {
        text = text.Trim();
        // Both lengths are allowed: the payload alone, or the payload plus its check digit.
        // Trimming comes first, so " 1234567 " passes and is returned trimmed.
        if (text.Length != 7 && text.Length != 8)
        {
            return null;
        }
        text = tryParseNumeric(text);
        if (text == null)
        {
            return null;
        }
        return text;
    }

    private static String tryParseEan13(String text)
    {
        text = text.Trim();
        if (text.Length != 12 && text.Length != 13)
        {
            return null;
        }
        text = tryParseNumeric(text);
        if (text == null)
        {
            return null;
        }
        return text;
    }

    /// <summary>
    /// The length check runs before this, so text is never empty here; the first non-digit makes
    /// the whole result null.
    /// </summary>
    private static String tryParseNumeric(String text)
    {
        for (int i = 0; i < text.Length; i++)
        {
            if (!java.lang.Character.isDigit(text[i]))
            {
                return null;
            }
        }
        return text;
    }


    public static String tryChecksum(String data, RSBarcodeType type)
    {
        if (type.isEan8())
        {
            return tryChecksumEan8(data);
        }
        else if (type.isEan13())
        {
            return tryChecksumEan13(data);
        }
        else
        {
            throw Err.errM(type);
        }
    }

    // Based on http://en.wikipedia.org/wiki/EAN-8
    private static String tryChecksumEan8(String data)
    {
        // Only the first seven digits are summed. Even zero-based positions weigh 3 and odd ones
        // weigh 1. Example "1234567": 3*(1+3+5+7) + (2+4+6) = 60, so the check digit is 0 and the
        // result is "12345670".
        int sum3 = 0;
        for (int i = 7 - 1; i >= 0; i--)
        {
            int tmp = java.lang.Integer.parseInt(data.Substring(i, 1));
            if (i % 2 == 0)
            {
                sum3 += 3 * tmp;
            }
            else
            {
                sum3 += tmp;
            }
        }
        // The outer % 10 turns a computed 10 into 0 when the sum is already a multiple of ten.
        int checksum = (10 - sum3 % 10) % 10;
        if (data.Length == 8)
        {
            if (java.lang.Integer.parseInt(data.Substring(7)) == checksum)
            {
                return data;
            }
            else
            {
                // Invalid data.
                return null;
            }
        }
        else
        {
            return data + System.Convert.ToString(checksum);
        }
    }

    // Based on http://en.wikipedia.org/wiki/EAN-13
    private static String tryChecksumEan13(String data)
    {
        // The weights are swapped compared with EAN-8: even positions weigh 1 and odd ones weigh
        // 3, over the first twelve digits. Example "400638133393": 20 + 3*23 = 89, so the check
        // digit is 1 and the result is "4006381333931".
        int sum3 = 0;
        for (int i = 12 - 1; i >= 0; i--)
        {
            int tmp = java.lang.Integer.parseInt(data.Substring(i, 1));
            if (i % 2 == 0)
            {
                sum3 += tmp;
            }
            else
            {
                sum3 += 3 * tmp;
            }
        }
        int checksum = (10 - sum3 % 10) % 10;
        if (data.Length == 13)
        {
            if (java.lang.Integer.parseInt(data.Substring(12)) == checksum)
            {
                return data;
            }
            else
            {
                // Invalid data
                return null;
            }
        }
        else
        {
            return data + System.Convert.ToString(checksum);
        }
    }

}

}
