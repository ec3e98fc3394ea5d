// Decoder the host supplies for RTF charsets the importer does not decode itself (Arabic).
namespace genrap.rtfimporter.intf
{
	public abstract class ExtendedCharDecoder
	{
		/// <summary>
		/// The character for byte input in the charset with the given index, '?' if unknown.
		/// </summary>
		public abstract char decode(int input, int charsetIndex);
	}
}
