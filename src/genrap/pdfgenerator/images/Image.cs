/*
 * Holds one image's binary data and size under a fixed PDF object number and writes it as an image
 * object. The pixels are converted to RGB, deflated, passed through the encryptor when one is
 * given, and wrapped in a stream dictionary. The returned reference pairs the object number with
 * the file offset that the writer reports.
 */
using System;
using schema.runtime.datatypes;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.images
{
	public class Image
	{
		public Image(int refNumber, int height, int width, schema.runtime.datatypes.SchemaBinary image)
			: base()
		{
			InitializeFields();
			global::ocean.common.Err.errN(image);
			this.refNumber = refNumber;
			this.height = height;
			this.width = width;
			this.image = image;
		}
		private const int COORDS_SIZE = 256;
		public virtual int getRefNumber()
		{
			return refNumber;
		}
		private static bool[] createArray(int size, bool value)
		{
			bool[] arr = new System.Boolean[size];
			for (int i = 0;
			(i < size) ;
			i++)
			{
				arr[i] = value;
			}
			return arr;
		}
		private static bool[] set(bool[] arr, int size, int ind, bool value)
		{
			if (ind >= size)
			{
				return (bool[]) arr;
			}
			arr[ind] = value;
			return (bool[]) arr;
		}
		private static java.lang.Integer tryFindIndex(bool[] arr, int size, bool value)
		{
			for (int i = 0;
			(i < size) ;
			i++)
			{
				if (arr[i] == value)
				{
					return new java.lang.Integer(i);
				}
			}
			return null;
		}
		/// <summary>
		/// Writes the image as an RGB image XObject, Flate-compressed and encrypted like every other
		/// stream; pages refer to it as /img followed by the reference number.
		/// </summary>
		public virtual SimpleReference write(TextFileWriter writer, Encryptor encrOrNull)
		{
			// The lock serializes calls to write on the same image.
			lock (@lock)
			{
				ByteArrayContainer rgb = ImagePixels.toRgb(image, width, height);
				// The buffer is sized by countBufferSize from the RGB byte count; /Length below
				// uses the deflated byte count, not the buffer size.
				sbyte[] output = new sbyte[ZipDeflater.countBufferSize(rgb.count)];
				ZipDeflater deflater = new ZipDeflater();
				int deflated = deflater.deflate(rgb, output);
				deflater.end();
				// Starting capacity is the compressed size plus 256 bytes of room for the
				// dictionary and stream keywords.
				ByteBufferBuilder bb = new ByteBufferBuilder(deflated + 256);
				bb.append(refNumber + " 0 obj\n").append("<</Type /XObject\n").append("/Subtype /Image\n").append("/Width " + width + "\n").append("/Height " + height + "\n").append("/ColorSpace /DeviceRGB\n").append("/BitsPerComponent 8\n").append("/Length " + deflated + "\n").append("/Filter /FlateDecode\n").append(">>\n").append("stream\n");
				// Only the first deflated bytes of output are emitted; the object number and
				// generation 0 are passed along with encrOrNull.
				TextUtils.writeEncBytes(output, deflated, bb, encrOrNull, refNumber, 0);
				bb.append("\nendstream\n").append("endobj\n");
				int offset = writer.write(bb.dispose());
				return new SimpleReference(refNumber, offset);
			}
		}
		private readonly int height;
		private readonly int width;
		private readonly schema.runtime.datatypes.SchemaBinary image;
		private readonly int refNumber;
		private global::ocean.common.Monitor @lock;
		private void  InitializeFields()
		{
			this.@lock = new global::ocean.common.Monitor();
		}
	}
}
