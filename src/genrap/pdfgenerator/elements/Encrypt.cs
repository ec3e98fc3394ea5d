/*
 * Writes the PDF standard security handler dictionary (revision 3, version 2, 128-bit key) when an
 * encryptor is given, and returns null with no object number used otherwise.
 */
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;

namespace genrap.pdfgenerator.elements
{
	public class Encrypt
	{
		public static SimpleReference tryWrite(RefNumberGenerator refNumGen, TextFileWriter writer, Encryptor encrOrNull)
		{
			if (encrOrNull == null)
				return null;
			Encryptor encr = encrOrNull;
			int refNum = refNumGen.getRefNumber();

			ByteBufferBuilder g = new ByteBufferBuilder(512);
			g.append(refNum + " 0 obj\n");
			g.append(
				"<</Filter /Standard\n" + "/P " + encr.getFlags() + "\n"
				+ "/R 3\n" + "/V 2\n" + "/Length 128\n" + "/O ("
				);
			// The O and U entries are raw bytes, so they are escaped into the literal strings
			// instead of appended as text.
			TextUtils.writeEscapedBytes(encr.getEntryO(), g);
			g.append(")\n" + "/U (");
			TextUtils.writeEscapedBytes(encr.getEntryU(), g);
			g.append(")\n" + ">>\n" + "endobj\n");
			int tmp = writer.write(g.dispose());
			SimpleReference ret = new SimpleReference(refNum, tmp);
		    return ret;
		}
	}
}
