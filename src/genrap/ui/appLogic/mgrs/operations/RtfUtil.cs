/*
 * Writes a list of RtfElems to a Java writer in RTF form. Text elements go out unchanged, and
 * every image element is written as hex digits. Vector images are first rendered to binary through
 * the chart factory, and WMF-kind elements are passed through imgConverter.tryConvertPngToWmf
 * before their hex output. The static writeRtfData creates a fresh instance for each call, so the
 * one-entry render cache lasts only for one document. tryConvertToString builds a string along the
 * same path and short-cuts a lone text element.
 */
using System;
using System.IO;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.intf;
using genrap.renderschema;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.intf.converter;
using genrap.ui.brireRelmpLib.@base;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.mgrs.operations
{
	/// <summary>
	/// Allows creation of an RTF file.
	/// </summary>
	[JavaFlags(32)]
	public class RtfUtil
	{
		private readonly ChartFactory chartFactory;

		private readonly FontMS fms;

		private readonly ImageFormatConverter imgConverter;

		/// <summary>A vector image we last rendered.</summary>
		private ImageDesc lastVectorImageOrNull ;

		/// <summary>A result of rendering the last vector image.</summary>
		private SchemaBinary lastRenderedImageOrNull ;

		private RtfUtil(ChartFactory chartFactory, FontMS fms, ImageFormatConverter imgConverter)
		{
			this.lastVectorImageOrNull = null;
			this.lastRenderedImageOrNull = null;
			this.chartFactory = chartFactory;
			this.fms = fms;
			this.imgConverter = imgConverter;
		}

		/// <returns>
		/// <code>true</code> if operation was successful, <code>false</code> if
		/// writing failed.
		/// </returns>
		public static Boolean writeRtfData(RtfElems rtf, java.io.Writer writer, ChartFactory chartFactory, FontMS fms, ImageFormatConverter imgConverter)
		{
			// A new instance per call keeps the render cache from carrying images from one
			// document into another.
			RtfUtil u = new RtfUtil(chartFactory, fms, imgConverter);
			return u.writeRtfData(rtf, writer);
		}
		
		/// <summary> Writes all the given elements to the given writer, in RTF
		/// format.
		/// <para>
		/// Text is written as it is, images are written as hex data. Vector images
		/// are rendered first, and WMF images are converted before writing.
		/// </para>
		/// </summary>
		private Boolean writeRtfData(RtfElems rtf, java.io.Writer writer)
		{
			try
			{
				// Elements are written in list order. An element of none of the five known kinds
				// is thrown through Err.errM. An IOException at any point ends the write with
				// false, and the output written before it stays in the writer.
				for (int i = 0; i < rtf.size(); i++)
				{
					RtfBasicElem elem = rtf.get(i);
					if (elem.isText())
					{
						writer.write(elem.asText());
						continue;
					}
					if (elem.isPngVectorImage())
					{
						writeHexString(this.getRenderedImage(elem.asPngVectorImage(), this.chartFactory, this.fms).get(), writer);
						continue;
					}
					if (elem.isWmfVectorImage())
					{
						// The rendered vector image then goes through the same WMF conversion as a
						// stored WMF image.
						SByte[] rawVectorImage = this.getRenderedImage(elem.asWmfVectorImage(), this.chartFactory, this.fms).get();
						writeWmfImage(writer, this.imgConverter, rawVectorImage);
						continue;
					}
					if (elem.isPngImage())
					{
						writeHexString(elem.asPngImage().get(), writer);
						continue;
					}
					if (elem.isWmfImage())
					{
						writeWmfImage(writer, this.imgConverter, elem.asWmfImage().get());
						continue;
					}
					throw Err.errM(elem);
				}
			}
			catch (java.io.IOException e)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Remembers only the last vector image and its rendering. A run of equal images is
		/// rendered once, but the sequence A, A, B, A renders three times. Equality is decided by
		/// ImageDesc.eq, and a null stored rendering forces a new one.
		/// </summary>
		private SchemaBinary getRenderedImage(ImageDesc vImage, ChartFactory chartFactory, FontMS fms)
		{
			ImageDesc lastVectorImageOrNull = this.lastVectorImageOrNull;
			SchemaBinary lastRenderedImageOrNull = this.lastRenderedImageOrNull;
			if (lastVectorImageOrNull != null && lastVectorImageOrNull.eq(vImage) && lastRenderedImageOrNull != null)
			{
				return lastRenderedImageOrNull;
			}
			this.lastVectorImageOrNull = vImage;
			this.lastRenderedImageOrNull = lastRenderedImageOrNull = chartFactory.renderAsBlob(vImage, fms);
			return lastRenderedImageOrNull;
		}

		/// <throws>  IOException </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		private static void writeWmfImage(java.io.Writer writer, ImageFormatConverter imgConverter, SByte[] data)
		{
			// Empty data and a null conversion result both write nothing for this element.
			if (data.Length > 0)
			{
				SByte[] wmf = imgConverter.tryConvertPngToWmf(data, true);
				if (wmf != null)
				{
					writeHexString(wmf, writer);
				}
			}
		}

		public static String tryConvertToString(RtfElems rtfElems, ChartFactory chartFactory, FontMS fms, ImageFormatConverter imgConverter, ErrorDialog 
			dialog)
		{
			// A lone text element is returned as it is, without going through a writer.
			String textOnlyOrNull = tryGetTextOnly(rtfElems);
			if (textOnlyOrNull != null)
			{
				return textOnlyOrNull;
			}
			// An empty list gives null rather than an empty string.
			if (rtfElems.size() == 0)
			{
				return null;
			}
			java.io.StringWriter stringWriter = new java.io.StringWriter();
			// A failed write shows the operation-failed dialog and gives null.
			if (!writeRtfData(rtfElems, stringWriter, chartFactory, fms, imgConverter))
			{
				dialog.showOperationFailed();
				return null;
			}
			return stringWriter.ToString();
		}

		/// <summary>
		/// Returns text only for a list of exactly one text element. A single image element or any
		/// other list size gives null, and a single element of an unknown kind is thrown.
		/// </summary>
		private static String tryGetTextOnly(RtfElems rtfElems)
		{
			if (rtfElems.size() == 1)
			{
				RtfBasicElem rtfElem = rtfElems.get(0);
				if (rtfElem.isText())
				{
					return rtfElem.asText();
				}
				if (rtfElem.isPngVectorImage() || rtfElem.isWmfVectorImage() || rtfElem.isPngImage() || rtfElem.isWmfImage())
				{
					return null;
				}
				throw Err.errM(rtfElem);
			}
			return null;
		}

		/// <throws>  IOException </throws>
		[JavaThrownExceptions("1;java/io/IOException;")]
		private static void writeHexString(SByte[] imageData, java.io.Writer writer)
		{
			for (int i = 0; i < imageData.Length; i++)
			{
				// Signed bytes are shifted into 0..255, for example -1 becomes 255. Values below
				// 16 get a leading zero, so each byte gives exactly two lowercase hex digits: 10
				// gives "0a" and 255 gives "ff".
				int nb = imageData[i];
				if (nb < 0)
				{
					nb += 256;
				}
				if (nb < 16)
				{
					writer.write("0");
				}
				writer.write(java.lang.Integer.toHexString(nb));
			}
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
