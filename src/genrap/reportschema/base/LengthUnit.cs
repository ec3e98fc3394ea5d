// Unit names of report lengths (Length.create(value, unit)), the ones LengthHelper converts.
namespace genrap.reportschema.@base
{
	public class LengthUnit
	{
		public const string PT = "pt";
		public const string PX = "px";
		public const string CM = "cm";
		public const string MM = "mm";
		/// <summary>
		/// Logical pixels, 65536 per inch.
		/// </summary>
		public const string LPX = "lpx";
		public const string PERCENT = "%";
	}
}
