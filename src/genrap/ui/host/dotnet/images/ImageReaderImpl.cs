/*
 * Reads image files, streams and binary content into report images, storing each as PNG bytes in
 * signed form. Decoding goes through GDI+ bitmaps. When binary content cannot be decoded directly,
 * it is passed to a WMF-to-PNG converter that renders through a pixel-setter factory, and decoding
 * is tried again. Each decoded bitmap is redrawn onto a 32-bit ARGB bitmap, saved as PNG, and
 * given a physical size in millimetres whose smaller side is raised to at least the minimum while
 * the aspect ratio is kept. Supported file extensions come from the installed GDI+ decoders.
 */
using System;
using System.Collections;

using System.Drawing;
using System.Drawing.Imaging;


using genrap.ui.appLogic.images;
using genrap.ui.appLogic.images.types;

using genrap.ui.framework.types;
using genrap.ui.compLib.types;

using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;

using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.ui.host.@base.images;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using StringArray = genrap.ui.appLogic.images.types.StringArray;

namespace genrap.ui.host.dotnet.images
{
	/// <summary>
	/// ImageReaderImpl 
	/// </summary>
	public class ImageReaderImpl : ImageReader
	{
		/// <summary>
		/// Lower bound, in millimetres, for the smaller side of a created image; see createImage.
		/// </summary>
		const double MIN_IMAGE_SIZE_MM = 1;

		/// <summary>
		/// Growable byte buffer whose capacity starts at 16 and doubles until an append fits, e.g.
		/// appending 40 bytes to an empty buffer grows it from 16 to 32 to 64.
		/// </summary>
		public class SimpleByteBuffer
		{
			int buffSize;
			int dataSize;
			byte[] data;

			public SimpleByteBuffer()
			{
				buffSize = 16;
				dataSize = 0;
				data = new byte[buffSize];
			}

			public void append(byte[] bytes, int count)
			{
				// A negative count is ignored and a count beyond the source length is clamped, so
				// a final read that returns 0 appends nothing.
				if(count < 0){
					return;
				}

				if(count > bytes.Length){
					count = bytes.Length;
				}

				while(buffSize - dataSize < count){
					extend();
				}

				Array.Copy(bytes, 0, data, dataSize, count);
				dataSize=dataSize+count;
			}

			private void extend()
			{
				byte[] tmpB = new byte[buffSize*2];
				Array.Copy(data, 0, tmpB, 0, dataSize);
				buffSize <<= 1;
				data = tmpB;
			}

			/// <summary>
			/// Returns a copy trimmed to the bytes written, not the whole capacity.
			/// </summary>
			public byte[] toByteArray()
			{
                byte[] tmpArr = new byte[dataSize];
				Array.Copy(data, 0, tmpArr, 0, dataSize);
				return tmpArr;
			}
		}

		/// <summary>
		/// Reads in 4096-byte chunks until Read returns 0; any read exception discards what was
		/// gathered and yields null.
		/// </summary>
		private byte[] tryReadWholeStream(Stream stream)
		{
			SimpleByteBuffer buff = new SimpleByteBuffer();
			byte[] readBuffer = new byte[4096]; 
			int readBufferSize = readBuffer.Length;
			int readSize = -1;
			do{
				
				try
				{
					readSize=stream.Read(readBuffer, 0, readBufferSize);
				}
				catch (Exception)
				{
					return null;
				}
				
				buff.append(readBuffer, readSize);
			}while(readSize > 0);			
			
			return buff.toByteArray();
		}

		/// <summary>
		/// Returns the pixel width and height, or null when the file cannot be loaded as an image;
		/// the image is disposed once its size is read.
		/// </summary>
		public Dim tryGetImageSize(FSPath path)
		{
			int sizeX=0;
			int sizeY=0;

			Image img;
			try
			{
				img=Image.FromFile(path.getPath(), true);
			}
			catch(Exception){
				return null;
			}

			if(img == null){
				return null;
			}

			sizeX = img.Width;
			sizeY = img.Height;
			img.Dispose();

			return Dim.create(sizeX, sizeY);
		}

		/// <summary>
		/// Redraws the source onto a fresh 32-bit ARGB bitmap and saves that as PNG, so any
		/// decodable input ends up as PNG bytes of the same pixel size.
		/// </summary>
		private byte[] tryConvert(Image bmp)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			

			Image tmpImg = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
			Graphics tmpGr = Graphics.FromImage(tmpImg);
			tmpGr.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
			tmpImg.Save(stream, ImageFormat.Png);
			tmpImg.Dispose();

			stream.Seek(0L, System.IO.SeekOrigin.Begin);
			byte[] tmpArr = stream.ToArray();

			try
			{
				stream.Close();
			}
			catch (Exception)
			{
				return null;
			}
			return tmpArr;
		}

		private Bitmap tryCreateBitmap(SchemaBinary content)
		{
			try
			{
				return new Bitmap(new MemoryStream(convert(content.get())));
			}
			catch (Exception)
			{
				return null;
			}
		}

		private Bitmap tryCreateBitmap(string path)
		{
			try
			{
				return new Bitmap(path);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public RSImage tryCreateImage(string name)
		{
			Bitmap bm = tryCreateBitmap(name);
			if(bm == null){
				return null;
			}

			return tryCreateImage(bm);
		}

		/// <summary>
		/// Separates a missing file from a file that exists but cannot be decoded or converted.
		/// </summary>
		public CheckImageResult checkImage(string path)
		{
			if(!File.Exists(path)){
				return CheckImageResult.createFileNotExists();
			}
			
			RSImage image = this.tryCreateImage(path);
			if(image != null){
				return CheckImageResult.createOk(image);
			}

			return CheckImageResult.createWrongImage();
		}
		
		public RSImage tryCreateImage(SchemaBinary content)
		{
			Bitmap bm= tryCreateBitmap(content);
			if(bm == null){

				// Content that GDI+ cannot decode is handed to the WMF converter, which renders
				// through MyRPSFactory; decoding is retried only if that yields PNG bytes.
				sbyte[] converted = ImageFormatConverterImpl.tryConvertWMFToPNG(content.get(), new MyRPSFactory());
				if(converted == null){
					return null;
				}

				bm = tryCreateBitmap(SchemaBinary.create(converted));
			}
	
			if(bm == null){
				return null;
			}

			return tryCreateImage(bm);
		}
		

		private class MyRPSFactory : genrap.ui.host.@base.images.intf.RPSFactory
		{
			public genrap.ui.host.@base.images.intf.RandomPixelSetter createEmptyRPS(int width, int height) 
			{
				return RandomPixelSetterImpl.createEmpty(width, height);
			}
		}
		
		/// <summary>
		/// Takes ownership of bmp: its size is read first because the bitmap is disposed before the
		/// image is built.
		/// </summary>
		public RSImage tryCreateImage(Bitmap bmp)
		{
			int width = bmp.Width;
			int height = bmp.Height;

			byte[] converted = tryConvert(bmp);
			bmp.Dispose();
			if(converted == null){
				return null;
			}

			return createImage(width, height, SchemaBinary.create(convert(converted)));
		}

		private static RSImage createImage(int width, int height, SchemaBinary data)
		{		
			Length width_MM = LengthHelper.createPx(width); 
			Length height_MM = LengthHelper.createPx(height);

			double w_mm = LengthHelper.calcMm(width_MM); 
			double h_mm = LengthHelper.calcMm(height_MM);

			// Only the smaller side is checked. When it is under the minimum, it becomes the
			// minimum and the other side is scaled by the same factor, e.g. 0.5 mm by 2 mm gives 1
			// mm by 4 mm. Equal sides take the else branch.
			if(w_mm < h_mm){
				if(w_mm < MIN_IMAGE_SIZE_MM){
					h_mm = 1/w_mm*h_mm;
					width_MM = LengthHelper.createMm(MIN_IMAGE_SIZE_MM);
					height_MM = LengthHelper.createMm(h_mm);
				}
			}else{
				if(h_mm < MIN_IMAGE_SIZE_MM){
					w_mm = 1/h_mm*w_mm;
					height_MM = LengthHelper.createMm(MIN_IMAGE_SIZE_MM);
					width_MM = LengthHelper.createMm(w_mm);
				}
			}

			return RSImage.create(width, height, width_MM, height_MM, data);
		}

		/// <summary>
		/// Reinterprets each byte's bits as signed, e.g. 200 becomes -56; the overload below does
		/// the reverse.
		/// </summary>
		private sbyte[] convert(byte[] tmpArr)
		{
			sbyte[] converted = new sbyte[tmpArr.Length];
			for(int i=0;i<tmpArr.Length;++i){
				converted[i] = (sbyte)tmpArr[i];
			}
			return converted;
			
		}

		private byte[] convert(sbyte[] tmpArr)
		{
			byte[] converted = new byte[tmpArr.Length];
			for(int i=0;i<tmpArr.Length;++i){
				converted[i] = (byte)tmpArr[i];
			}
			return converted;			
		}


		public StringArray getSupportedExts()
		{
			ImageCodecInfo[] ccs = ImageCodecInfo.GetImageDecoders();
			StringArray read = new StringArray();
			Hashtable unique = new Hashtable();
			for(int i=0;i<ccs.Length;++i){
				ImageCodecInfo cc = ccs[i];
				// Decoder extension lists look like "*.bmp;*.dib". Each entry skips its
				// two-character prefix and ends at the next semicolon or at the end of the string,
				// giving bmp and then dib.
				string exts = cc.FilenameExtension.ToLower();
				int u = 0;
				while(u < exts.Length-2){
					int ui = exts.IndexOf(";", u);
					string ext = "";
					if(ui > 0){
						ext = exts.Substring(u+2, ui - u - 2);
						u = ui + 1;
					}else{
						ext = exts.Substring(u+2);
						u = exts.Length;
					}
					// Extensions are keyed in a Hashtable, so the returned order follows its
					// enumeration, not decoder order.
					unique.Add(ext, ext);
				}
			}
			IEnumerator enu = unique.Values.GetEnumerator();
			while(enu.MoveNext()){
				read=read.add((string)enu.Current);
			}

			return read;
		}
	}
}
