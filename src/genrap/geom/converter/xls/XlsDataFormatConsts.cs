/*
 * Holds string constants for spreadsheet format codes. The converter replaces whole rr and rrrr
 * date tokens with yy and yyyy, and writes General for plain and enum formats. It builds number
 * codes from the grouping prefix, a "0" and the decimal point.
 */
namespace genrap.geom.converter.xls
{
using System;
/// <summary>
/// Format-code fragments for spreadsheet cells; the rr/rrrr year tokens of a report date pattern
/// are rewritten to yy/yyyy.
/// </summary>
public class XlsDataFormatConsts
    {
        public const System.String yy = "yy";
        public const System.String yyyy = "yyyy";
        /// <summary>
        /// Matched only as whole tokens between separators, so "rrr" stays unchanged.
        /// </summary>
        public const System.String rr = "rr";
        public const System.String rrrr = "rrrr";
        public const System.String FORMAT_PLAIN = "General";
        /// <summary>
        /// The converter appends "0" after this, giving "#,##0".
        /// </summary>
        public const System.String GROUPING_SYMBOL = "#,##";
        public const System.String DIGIT_SEPARATOR_SYMBOL = ".";
        public XlsDataFormatConsts()
        {
        }
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
return base.MemberwiseClone();
        }
    }
}
