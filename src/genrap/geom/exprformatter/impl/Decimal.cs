/*
 * Splits the text of a non-negative number into integer and fraction digits, shifting the point by
 * any exponent so both are plain positional notation. The separator is '.' or ',', the later one
 * if both occur, and an 'E' part is a power of ten, as in '1.5E3'. Both parts are computed once in
 * the constructor and are read-only afterwards.
 */
namespace genrap.geom.exprformatter.impl
{
	using StringBuffer = java.lang.StringBuffer;
	using StringImpl = 	com.ms.vjsharp.lang.StringImpl;
	using IntegerHelper	= ocean.common.IntegerHelper;
	using StringHelper	= ocean.common.StringHelper;
	
	public class Decimal
	{
		private readonly System.String mainPart;
		private readonly System.String rest;
		
		public Decimal(System.String val)
		{
			Decimal _this = this;
			{
				mainPart = _this.getMainPart(val);
				rest = _this.getRest(val);
			}
		}
		/// <summary>
		/// A positive power moves that many fraction digits into the integer part: '1.2345E2'
		/// leaves '45', '1.5E3' leaves ''. A negative power pushes mantissa digits into the
		/// fraction with leading zeros: '1.5E-3' gives '0015', '12.5E-1' gives '25'. No separator
		/// gives '', and a non-integer exponent gives '###'.
		/// </summary>
		private System.String getRest(System.String tmp)
		{
		    Decimal _this = this;
		    {
		        int dotPos = ocean.common.StringHelper.indexOf('.', tmp);
		        int commaPos = ocean.common.StringHelper.indexOf(',', tmp);
		        if (dotPos == - 1 && commaPos == - 1)
		        {
		            return "";
		        }
		        // Takes the later position, which is also the only valid one when the other index
		        // is -1.
		        dotPos = dotPos <= commaPos?commaPos:dotPos;
		        int ePos = ocean.common.StringHelper.indexOf('E', tmp);
		        if (ePos == - 1)
		        {
		            return com.ms.vjsharp.lang.StringImpl.substring(tmp, dotPos + 1);
		        }
		        System.String mant = com.ms.vjsharp.lang.StringImpl.substring(tmp, 0, dotPos);
		        System.String base_Renamed = com.ms.vjsharp.lang.StringImpl.substring(tmp, dotPos + 1, ePos);
		        System.String pow = com.ms.vjsharp.lang.StringImpl.substring(tmp, ePos + 1);
		        java.lang.Integer tmp_intVal = IntegerHelper.tryParse(pow);
		        if (tmp_intVal == null)
		            return "###";
		        int powVal = tmp_intVal.intValue();
		        if (powVal > 0)
		        {
		            if (powVal >= com.ms.vjsharp.lang.StringImpl.length(base_Renamed))
		            {
		                return "";
		            }
		            return com.ms.vjsharp.lang.StringImpl.substring(base_Renamed, powVal);
		        }
		        powVal = - powVal;
		        if (powVal >= com.ms.vjsharp.lang.StringImpl.length(mant))
		        {
		            return new StringBuffer().append(_this.getZeros(powVal - com.ms.vjsharp.lang.StringImpl.length(mant))).append(mant).append(base_Renamed).ToString();
		        }
		        return new StringBuffer().append(com.ms.vjsharp.lang.StringImpl.substring(mant, com.ms.vjsharp.lang.StringImpl.length(mant) - powVal)).append(base_Renamed).ToString();
		    }
		}
		/// <summary>
		/// Counterpart of getRest: '1.5E3' gives '1' + '5' + '00' = '1500', '1.2345E2' gives '123',
		/// '12.5E-1' gives '1' and '1.5E-3' gives '0'. Text without a separator is returned whole.
		/// </summary>
		private System.String getMainPart(System.String tmp)
		{
		    Decimal _this = this;
		    {
				int dotPos = ocean.common.StringHelper.indexOf('.', tmp);
				int commaPos = ocean.common.StringHelper.indexOf(',', tmp);
				if (dotPos == - 1 && commaPos == - 1)
				{
				    return tmp;
				}
				dotPos = dotPos <= commaPos?commaPos:dotPos;
				int ePos = ocean.common.StringHelper.indexOf('E', tmp);
				if (ePos == - 1)
				{
				    return com.ms.vjsharp.lang.StringImpl.substring(tmp, 0, dotPos);
				}
				System.String mant = com.ms.vjsharp.lang.StringImpl.substring(tmp, 0, dotPos);
				System.String base_Renamed = com.ms.vjsharp.lang.StringImpl.substring(tmp, dotPos + 1, ePos);
				System.String pow = com.ms.vjsharp.lang.StringImpl.substring(tmp, ePos + 1);
				java.lang.Integer tmp_intVal = IntegerHelper.tryParse(pow);
				if (tmp_intVal == null)
				    return "###";
				int powVal = tmp_intVal.intValue();
				if (powVal > 0)
				{
				    if (powVal > com.ms.vjsharp.lang.StringImpl.length(base_Renamed))
				    {
				        return new StringBuffer().append(mant).append(base_Renamed).append(_this.getZeros(powVal - com.ms.vjsharp.lang.StringImpl.length(base_Renamed))).ToString();
				    }
				    return new StringBuffer().append(mant).append(com.ms.vjsharp.lang.StringImpl.substring(base_Renamed, 0, powVal)).ToString();
				}
				powVal = - powVal;
				if (powVal < com.ms.vjsharp.lang.StringImpl.length(mant))
				{
				    return com.ms.vjsharp.lang.StringImpl.substring(mant, 0, com.ms.vjsharp.lang.StringImpl.length(mant) - powVal);
				}
				return "0";
		    }
		}
		/// <summary>
		/// Zero or negative num gives an empty string.
		/// </summary>
		private System.String getZeros(int num)
		{
		    StringBuffer sb = new StringBuffer();
		    for (int i = 0; i < num; i++)
		    {
		        sb.append("0");
		    }
		    return sb.ToString();
		}
		public virtual System.String getMainPart()
		{
		    return mainPart;
		}
		public virtual System.String getRest()
		{
		    return rest;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
