using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.@lang;

namespace ocean.common
{
	
	/// <summary>
	/// Holds no members of its own. Only the Object overrides are defined.
	/// </summary>
	public class LongHelper : System.Object
	{
		public LongHelper():base()
		{
		}

		/// <summary>
		/// Returns null for text that is not a decimal long (as IntegerHelper.tryParse does for ints).
		/// </summary>
		public static java.lang.Long tryParse(System.String value_Renamed)
		{
			try
			{
				return new java.lang.Long(java.lang.Long.parseLong(value_Renamed));
			}
			catch (java.lang.NumberFormatException)
			{
				return null;
			}
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString((System.Object) this);
		}
	}
}
