/*
 * Collects the images of one document, giving each distinct blob one object number and writing
 * each of them once.
 */
using java.io;
using System.Collections;
using genrap.pdfgenerator.references;
using schema.runtime.datatypes;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.images
{
	public class Images
	{
		public Images(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen)
			: base()
		{
			InitializeFields();
			this.refNumGen = refNumGen;
		}
		/// <summary>
		/// The blob itself is the key, so adding equal data again returns the first object number
		/// and ignores the new height and width. A number is drawn from refNumGen only for a new
		/// blob.
		/// </summary>
		public virtual int addImage(int height, int width, schema.runtime.datatypes.SchemaBinary imageBlob)
		{
			lock (@lock)
			{
				genrap.pdfgenerator.images.Image img = (genrap.pdfgenerator.images.Image) images.get(imageBlob);
				if (img != null)
				{
					return img.getRefNumber();
				}
				int refNumber = refNumGen.getRefNumber();
				img = new genrap.pdfgenerator.images.Image(refNumber, height, width, imageBlob);
				images.put(imageBlob, img);
				return refNumber;
			}
		}
		/// <summary>
		/// Writes every collected image in HashMap iteration order and returns one reference per
		/// image.
		/// </summary>
		public virtual genrap.pdfgenerator.references.SimpleReference[] write(genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.utils.Encryptor encrOrNull)
		{
			lock (@lock)
			{
				java.util.ArrayList refs = new java.util.ArrayList();
				java.util.Iterator imageIter = images.values().iterator();
				for (; imageIter.hasNext();
)
				{
					genrap.pdfgenerator.images.Image img = (genrap.pdfgenerator.images.Image) imageIter.next();
					genrap.pdfgenerator.references.SimpleReference imageReference = img.write(writer, encrOrNull);
					refs.add(imageReference);
				}
				return (genrap.pdfgenerator.references.SimpleReference[]) refs.toArray(new genrap.pdfgenerator.references.SimpleReference[refs.size()]);
			}
		}
		private java.util.HashMap images;
		private genrap.pdfgenerator.utils.RefNumberGenerator refNumGen;
		private global::ocean.common.Monitor @lock;
		private void  InitializeFields()
		{
			images = new java.util.HashMap();
			@lock = new global::ocean.common.Monitor();
		}
	}
}
