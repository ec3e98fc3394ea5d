/*
 * Declares tryConvert, which turns a long number into a string.
 */
using com.ms.vjsharp.cor;
using System;

namespace genrap.geom.data.expr.number_to_words.intf
{
    [JavaInterface]
    public interface NumberToWords
    {
        String tryConvert(long number);
    }
}
