// PDF/PS generator buffer slice: a byte array with the offset and count of its used part.
namespace genrap.pdfgenerator.utils
{
	public class ByteArrayContainer
	{
		public ByteArrayContainer(sbyte[] content, int off, int count)
		{
			this.content = content;
			this.off = off;
			this.count = count;
		}
		public readonly sbyte[] content;
		public readonly int off;
		public readonly int count;
	}
}
