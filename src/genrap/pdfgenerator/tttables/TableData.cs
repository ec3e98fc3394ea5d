// TrueType table reading helper: big-endian numbers from a table's raw bytes; reads past the end
// give 0, so a short (older-version) table yields zero for missing fields.
namespace genrap.pdfgenerator.tttables
{
	internal class TableData
	{
		public static int u8(sbyte[] data, int pos)
		{
			if (data == null || pos < 0 || pos >= data.Length)
				return 0;
			return data[pos] & 0xFF;
		}

		public static int u16(sbyte[] data, int pos)
		{
			return (u8(data, pos) << 8) | u8(data, pos + 1);
		}

		public static int s16(sbyte[] data, int pos)
		{
			return (short) u16(data, pos);
		}

		public static int s32(sbyte[] data, int pos)
		{
			return (u16(data, pos) << 16) | u16(data, pos + 2);
		}

		public static bool has(sbyte[] data, int pos, int len)
		{
			return data != null && pos >= 0 && pos + len <= data.Length;
		}
	}
}
