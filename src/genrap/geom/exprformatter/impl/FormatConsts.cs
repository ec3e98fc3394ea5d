/*
 * Names the eleven date-time pattern token spellings that ExprFormatter's token set and getVal
 * recognize; each constant's name equals its value, with lowercase 'mm' for month and uppercase
 * 'MM' for minutes.
 */
namespace genrap.geom.exprformatter.impl
{
	public class FormatConsts
	{
		public const System.String rrrr = "rrrr";
		public const System.String yyyy = "yyyy";
		public const System.String rr = "rr";
		public const System.String yy = "yy";
		public const System.String mm = "mm";
		public const System.String dd = "dd";
		public const System.String GG = "GG";
		public const System.String HH = "HH";
		public const System.String MM = "MM";
		public const System.String SS = "SS";
		public const System.String SSS = "SSS";
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
		    com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
		    {
		        return base.MemberwiseClone();
		    }
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
		    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
