namespace genrap.geom.common
{
	
	/// <summary>
	/// Conversions of parse.
	/// </summary>
	public class Conversions
	{
		
		/// <summary>
		/// Pokus o nacteni integeru.
		/// </summary>
		/// <param name="i">   retezec obsahujici cislo. </param>
		/// <returns>   jeli je to mozne, cislo ziskane ve formatu Integer.
		/// Jinak null. </returns>
		public static java.lang.Integer tryParseInteger(string i)
		{
			// Returns null instead of throwing when the string is not an integer, so callers must
			// check for null.
			return ocean.common.IntegerHelper.tryParse(i);
		}

        /// <summary>
        /// Pokus o nacteni double.
        /// </summary>
        /// <param name="d">   retezec obsahujici cislo. </param>
        /// <returns>   jeli je to mozne, cislo ziskane ve formatu Double.
        /// Jinak null. </returns>
		public static java.lang.Double tryParseDouble(string d)
		{
			// Returns null instead of throwing when the string is not a number.
			return ocean.common.DoubleHelper.tryParse(d);
		}
	}
}
