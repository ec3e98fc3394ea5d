namespace ocean.common
{
	/// <summary>
	/// The UTF-16 bytes of a string, as Java's getBytes("Unicode"): the little-endian byte order mark
	/// FF FE, then two bytes per character, low byte first.
	/// </summary>
	public class UnicodeBytesGetter
	{
		public static sbyte[] tryGetBytes(string text)
		{
			if (text == null) return null;
			byte[] bytes = System.Text.Encoding.Unicode.GetBytes(text);
			sbyte[] result = new sbyte[bytes.Length + 2];
			result[0] = -1;
			result[1] = -2;
			for (int i = 0; i < bytes.Length; i++)
			{
				result[i + 2] = (sbyte)bytes[i];
			}
			return result;
		}
	}

}
