/*
 * Serialises a PrintDoc into a complete PDF. The output goes into a file, either plain or with an
 * Encryptor built from passwords and permission flags, or into an in-memory byte array. Each run
 * writes the header, the optional encryption object and the info object. It then builds a Catalog,
 * adds a page for each source page, lets PDFDrawer fill it, and writes the catalog, the
 * cross-reference table and trailer through XRefTrailer, and the end marker. One
 * RefNumberGenerator per run numbers the objects. Fonts resolves requested fonts through a
 * fallback chain and remembers those it could not match.
 */
using System;
using System.Text;
using java.io;
using ocean.common;
using ocean.fileaccess;
using genrap.renderschema;

namespace genrap.pdfgenerator.elements
{
	public class PDFGenerator
	{
		/// <summary>
		/// Written first in every run, ahead of all numbered objects; its first line declares PDF
		/// version 1.4.
		/// </summary>
		private const string HEADER = "%PDF-1.4\n%\xE2\xE3\xCF\xD3\n";
		private const string FOOTER = "%%EOF\n";
		/// <summary>
		/// Buffer size for file output: 131072 bytes, which is 128 KiB.
		/// </summary>
		public const int BUF_SIZE = 131072;
		private readonly genrap.renderschema.PrintDoc rDoc;
		/// <summary>
		/// Page size in source units; docSize holds the same size in document units and is handed
		/// to every Catalog.
		/// </summary>
		private readonly zalvoza.ocean.geom.Dim rDocSize;
		private readonly zalvoza.ocean.geom.Dim docSize;
		/// <summary>
		/// Built once per generator and reused across runs and pages; it keeps only the two page
		/// sizes.
		/// </summary>
		private PDFDrawer drawer;
		/// <summary>
		/// Each public entry point holds this lock, so runs on one generator happen one at a time.
		/// </summary>
		private readonly Monitor @lock;
		/// <summary>
		/// Extra TrueType font paths or null, passed unchanged to each Catalog.
		/// </summary>
		private readonly string[] ttfsOrNull;
		//-------------------
		//---constructors---
		public PDFGenerator(genrap.renderschema.PrintDoc rDoc, string[] ttfPathsOrNull)
		{
			// The source size is wrapped twice: as the interface Dim for convertToDocDpi and for
			// the drawer, and as a geom Dim whose fields the runs read. Both sizes therefore come
			// from the same conversion the drawer uses.
			@lock = new Monitor();
			this.rDoc = rDoc;
			this.rDocSize = new zalvoza.ocean.geom.Dim(rDoc.getDim().getPageWidth(),rDoc.getDim().getPageHeight());
			genrap.logic.intf.types.Dim intfSize = genrap.logic.intf.types.Dim.create(this.rDocSize.width,this.rDocSize.height);
			genrap.logic.intf.types.Dim docSizeIntf = PDFDrawer.convertToDocDpi(intfSize);
			this.docSize = new zalvoza.ocean.geom.Dim(docSizeIntf.getWidth(),docSizeIntf.getHeight());
			this.ttfsOrNull = ttfPathsOrNull;
			this.drawer = new PDFDrawer(intfSize);
		}
		//-----------------------
		private static genrap.pdfgenerator.errors.PDFError getError(string filePdf, string details)
		{
			// Same mapping as PDFDrawer.getError: access denied carrying details, unless the path
			// exists as a directory or as a file that cannot be written or read; cannot-read takes
			// precedence.
			genrap.pdfgenerator.errors.PDFError result = genrap.pdfgenerator.errors.PDFError.createFileAccessDenied(details);
			java.io.File file = new java.io.File(filePdf);
			if (file.exists())
			{
				if (file.isDirectory())
				{
					result = genrap.pdfgenerator.errors.PDFError.createFileExistIsDir();
				}
				else if (file.isFile())
				{
					if (!file.canWrite())
					{
						result = genrap.pdfgenerator.errors.PDFError.createFileExistCannotWrite();
					}
					if (!file.canRead())
					{
						result = genrap.pdfgenerator.errors.PDFError.createFileExistCannotRead();
					}
				}
			}
			return result;
		}
		//--------------------------
		//-----METHODS-----------------------------------
		public virtual genrap.pdfgenerator.errors.PDFReturnCode generate(string filePdf)
		{
			PDFGenerator _this = this;
			lock (_this.@lock)
			{
				// Opening can yield a stream, or an error, which returns an error code before
				// anything is written; any other outcome throws.
				genrap.pdfgenerator.utils.TextFileWriter pdfFile = null;
				FileOutStreamOption fStreamOpt = FileStreamManager.getFileOutStreamOption(filePdf);
				FileOutputStream fileStream = null;
				if (fStreamOpt.isFileOutputStream())
				{
					fileStream = fStreamOpt.asFileOutputStream();
				}
				else if (fStreamOpt.isError())
				{
					return genrap.pdfgenerator.errors.PDFReturnCode.createError(PDFGenerator.getError(filePdf,fStreamOpt.asError()));
				}
				else
				{
					throw Err.errM(fStreamOpt);
				}
				BufferedOutputStream buffStream = new BufferedOutputStream(fileStream,BUF_SIZE);
				pdfFile = new genrap.pdfgenerator.utils.TextFileWriter(buffStream);
				// A new generator for each run, so object numbering starts afresh and is shared by
				// Encrypt, Info and the Catalog.
				genrap.pdfgenerator.utils.RefNumberGenerator refNumGen = new genrap.pdfgenerator.utils.RefNumberGenerator();
				pdfFile.write(HEADER);
				// This overload has no encryptor, so every writer below receives null.
				genrap.pdfgenerator.utils.Encryptor encrypt = null;
				genrap.pdfgenerator.references.SimpleReference encRef = Encrypt.tryWrite(refNumGen,pdfFile,encrypt);
				genrap.pdfgenerator.references.SimpleReference infoRef = Info.write(refNumGen,pdfFile,encrypt);
				Catalog catalog = new Catalog(refNumGen,_this.docSize.width,_this.docSize.height,_this.ttfsOrNull);
				int pagesSize = _this.rDoc.getPages().size();
				for (int i = 0;i < pagesSize;i++)
				{
					// addPage opens a new page before the drawer adds content, so the commands of
					// page i land on the i-th page.
					catalog.addPage();
					genrap.renderschema.PrintDocPage page = _this.rDoc.getPages().@get(i);
					_this.drawer.generatePage(page,catalog);
				}
				// The catalog is written only after all pages are drawn, and the trailer after the
				// catalog, because the trailer needs the catalog reference and the final object
				// count.
				genrap.pdfgenerator.references.CatalogReference catRef = catalog.write(pdfFile,encrypt);
				XRefTrailer.write(refNumGen,pdfFile,catRef,infoRef,encRef,encrypt);
				pdfFile.write(FOOTER);
				// Only close is guarded. An IOException there becomes a file-writing error
				// carrying its message, or an empty string when the exception has none.
				try
				{
					pdfFile.close();
				}
				catch (IOException e)
				{
					string eMsg = e.getMessage();
					eMsg = eMsg != null?eMsg:"";
					return genrap.pdfgenerator.errors.PDFReturnCode.createError(genrap.pdfgenerator.errors.PDFError.createFileWritingError(eMsg));
				}
				return genrap.pdfgenerator.errors.PDFReturnCode.createOk();
			}
		}
		//----------------------------------
		public virtual genrap.pdfgenerator.errors.PDFReturnCode generate(string filePdf, string ownerPasswd, string userPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
		{
			// Same sequence as the plain generate, except that the Encryptor built from the
			// passwords and flags is passed to every writer.
			PDFGenerator _this = this;
			lock (_this.@lock)
			{
				genrap.pdfgenerator.utils.TextFileWriter pdfFile = null;
				FileOutStreamOption fStreamOpt = FileStreamManager.getFileOutStreamOption(filePdf);
				FileOutputStream fileStream = null;
				if (fStreamOpt.isFileOutputStream())
				{
					fileStream = fStreamOpt.asFileOutputStream();
				}
				else if (fStreamOpt.isError())
				{
					return genrap.pdfgenerator.errors.PDFReturnCode.createError(PDFGenerator.getError(filePdf,fStreamOpt.asError()));
				}
				else
				{
					throw Err.errM(fStreamOpt);
				}
				BufferedOutputStream buffStream = new BufferedOutputStream(fileStream,BUF_SIZE);
				pdfFile = new genrap.pdfgenerator.utils.TextFileWriter(buffStream);
				genrap.pdfgenerator.utils.RefNumberGenerator refNumGen = new genrap.pdfgenerator.utils.RefNumberGenerator();
				pdfFile.write(HEADER);
				// The tryCreate result goes straight into Encrypt.tryWrite; the trailer writes
				// /Encrypt only if that call returned a reference, and /ID whenever the encryptor
				// is non-null.
				genrap.pdfgenerator.utils.Encryptor encrypt = genrap.pdfgenerator.utils.Encryptor.tryCreate(ownerPasswd,userPasswd,flPrint,flModifyCont,flCopy,flModifyAnnot);
				genrap.pdfgenerator.references.SimpleReference encRef = Encrypt.tryWrite(refNumGen,pdfFile,encrypt);
				genrap.pdfgenerator.references.SimpleReference infoRef = Info.write(refNumGen,pdfFile,encrypt);
				Catalog catalog = new Catalog(refNumGen,_this.docSize.width,_this.docSize.height,_this.ttfsOrNull);
				int pagesSize = _this.rDoc.getPages().size();
				for (int i = 0;i < pagesSize;i++)
				{
					catalog.addPage();
					genrap.renderschema.PrintDocPage page = _this.rDoc.getPages().@get(i);
					_this.drawer.generatePage(page,catalog);
				}
				genrap.pdfgenerator.references.CatalogReference catRef = catalog.write(pdfFile,encrypt);
				XRefTrailer.write(refNumGen,pdfFile,catRef,infoRef,encRef,encrypt);
				pdfFile.write(FOOTER);
				try
				{
					pdfFile.close();
				}
				catch (IOException e)
				{
					string eMsg = e.getMessage();
					eMsg = eMsg != null?eMsg:"";
					return genrap.pdfgenerator.errors.PDFReturnCode.createError(genrap.pdfgenerator.errors.PDFError.createFileWritingError(eMsg));
				}
				return genrap.pdfgenerator.errors.PDFReturnCode.createOk();
			}
		}
		//----------------------------------
		public virtual sbyte[] getData()
		{
			PDFGenerator _this = this;
			lock (_this.@lock)
			{
				// Same unencrypted sequence as generate(string), but into an in-memory buffer, so
				// there is no open step and no file error to report.
				genrap.pdfgenerator.utils.ByteArrayWriter buff = genrap.pdfgenerator.utils.ByteArrayWriter.create();
				genrap.pdfgenerator.utils.RefNumberGenerator refNumGen = new genrap.pdfgenerator.utils.RefNumberGenerator();
				buff.write(HEADER);
				genrap.pdfgenerator.utils.Encryptor encrypt = null;
				genrap.pdfgenerator.references.SimpleReference encRef = Encrypt.tryWrite(refNumGen,buff,encrypt);
				genrap.pdfgenerator.references.SimpleReference infoRef = Info.write(refNumGen,buff,encrypt);
				Catalog catalog = new Catalog(refNumGen,_this.docSize.width,_this.docSize.height,_this.ttfsOrNull);
				int pagesSize = _this.rDoc.getPages().size();
				for (int i = 0;i < pagesSize;i++)
				{
					catalog.addPage();
					genrap.renderschema.PrintDocPage page = _this.rDoc.getPages().@get(i);
					_this.drawer.generatePage(page,catalog);
				}
				genrap.pdfgenerator.references.CatalogReference catRef = catalog.write(buff,encrypt);
				XRefTrailer.write(refNumGen,buff,catRef,infoRef,encRef,encrypt);
				buff.write(FOOTER);
				// A close failure is only logged through Err.info, and the bytes collected are
				// still returned.
				_this.closeWriter(buff);
				return buff.getByteArray();
			}
		}
		//----------------------------------
		private void closeWriter(genrap.pdfgenerator.utils.ByteArrayWriter writer)
		{
			try
			{
				writer.close();
			}
			catch (IOException e)
			{
				Err.info(e);
			}
		}
		//-----------------------------------------
	}

	/// <summary>
	/// Writes the cross-reference table, the trailer dictionary and the startxref line that end the
	/// PDF, using the object offsets the references recorded.
	/// </summary>
	public class XRefTrailer
	{
		/// <summary>
		/// Width of each offset field; the xref format uses fixed 10-digit offsets.
		/// </summary>
		private const int OFFSET_SIZE = 10;
		//---fields---
		//-------------------
		//---constructors---
		//-------------------
		//-----STATIC METHODS------------------------------
		public static void write(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.references.CatalogReference catalogRef, genrap.pdfgenerator.references.SimpleReference infoRef, genrap.pdfgenerator.references.SimpleReference encRefOrNull, genrap.pdfgenerator.utils.Encryptor encrOrNull)
		{
			// Encryption counts as used only when the Encrypt object received a reference; /ID
			// depends separately on the encryptor.
			bool encryptUsed;
			if (encRefOrNull !=  null)
			{
				encryptUsed = true;
			}
			else
			{
				encryptUsed = false;
			}
			int lastRefNumber = refNumGen.getLastNumber();
			//---------------
			StringBuilder xRefStr = new StringBuilder(128);
			xRefStr.Append("xref\n");
			// The object count plus one for reserved entry 0: with a last number of 12, the
			// subsection header is 0 13 and /Size is 13.
			xRefStr.Append("0 ").Append(lastRefNumber + 1).Append("\n");
			// Entry 0 is the fixed head of the free list, with generation 65535.
			xRefStr.Append("0000000000 65535 f \n");
			// One slot per object. Each reference writes its objects' offsets into the array
			// through processRefs, and a slot that no reference fills keeps its default of 0.
			int[] refsOff = new int[lastRefNumber];
			catalogRef.processRefs(refsOff);
			infoRef.processRefs(refsOff);
			if (encryptUsed)
			{
				encRefOrNull.processRefs(refsOff);
			}
			// Slots are written in array order after entry 0, so slot i becomes the entry for
			// object i+1, with generation 00000 and the in-use flag n.
			for (int i = 0;i < refsOff.Length;i++)
			{
				string refStr = genrap.pdfgenerator.utils.TextUtils.prefaceNumber(refsOff[i],OFFSET_SIZE);
				xRefStr.Append(refStr).Append(" 00000 n \n");
			}
			xRefStr.Append("trailer\n");
			xRefStr.Append("<</Root ").Append(catalogRef.mainRef.refNumber).Append(" 0 R\n");
			xRefStr.Append("/Size ").Append(lastRefNumber + 1).Append("\n");
			xRefStr.Append("/Info ").Append(infoRef.refNumber).Append(" 0 R\n");
			if (encryptUsed)
			{
				xRefStr.Append("/Encrypt ").Append(encRefOrNull.refNumber).Append(" 0 R\n");
			}
			if (encrOrNull !=  null)
			{
				xRefStr.Append("/ID ").Append(encrOrNull.printFullId()).Append("\n");
			}
			xRefStr.Append(">>\n");
			// The value writer.write returns for the xref text is what startxref reports as the
			// table's position.
			int xRefOffset = writer.write(xRefStr.ToString());
			//---------------
			StringBuilder footStr = new StringBuilder();
			footStr.Append("startxref\n");
			footStr.Append("" + xRefOffset + "\n");
			writer.write(footStr.ToString());
		}
		//-----------------------------------------
	}
}

namespace genrap.pdfgenerator.fonts
{
	using genrap.log.fact;
	using genrap.log.types;

	/// <summary>
	/// Immutable record holding the six values given to the constructor; every field is readonly
	/// and set once.
	/// </summary>
	public class FontItem
	{
		public readonly int uCode;
		public readonly bool isByteCode;
		public readonly int byteCode;
		public readonly int glyphIndex;
		public readonly int width;
		public readonly int refNumber;
		//-------------------
		public FontItem(int uCode, bool isByteCode, int byteCode, int glyphIndex, int width, int refNumber)
		{
			this.uCode = uCode;
			this.isByteCode = isByteCode;
			this.byteCode = byteCode;
			this.glyphIndex = glyphIndex;
			this.width = width;
			this.refNumber = refNumber;
		}
	}

	/// <summary>
	/// Resolves FontEntry requests against fontsT1 and fontsTT and collects descriptors of fonts
	/// that had no exact match.
	/// </summary>
	public class Fonts
	{
		//---fields---
		private readonly TTFonts fontsTT;
		private readonly T1Fonts fontsT1;
		/// <summary>
		/// Replaced by the result of each add, since add returns a new collection; checkFonts
		/// reports its contents.
		/// </summary>
		private genrap.pdfgenerator.errors.PDFFontDescs wrongFonts;
		//-------------------
		//---constructors---
		public Fonts(genrap.pdfgenerator.utils.RefNumberGenerator refNumGen, string[] ttfsOrNull)
		{
			// Given paths, fontsTT is built from them; given null, TTFonts receives only the
			// generator.
			wrongFonts = genrap.pdfgenerator.errors.PDFFontDescs.EMPTY;
			if (ttfsOrNull !=  null)
			{
				string[] ttfs = ttfsOrNull;
				this.fontsTT = new TTFonts(refNumGen,ttfs);
			}
			else
			{
				this.fontsTT = new TTFonts(refNumGen);
			}
			this.fontsT1 = new T1Fonts(refNumGen);
		}
		//-------------------
		//-----METHODS------------------------------
		public virtual Font tryGetFont(genrap.pdfgenerator.utils.FontEntry fe)
		{
			// Lookup order: an exact match in fontsT1, then in fontsTT. On a miss the descriptor
			// is recorded once, with find < 0 preventing duplicates, and fontsT1 substitution is
			// tried. Only if that also fails is a warning logged and the fontsTT default, then the
			// fontsT1 default, tried for the same bold and italic. The result can still be null.
			Font font = fontsT1.tryGetFont(fe);
			if (font == null)
			{
				font = fontsTT.tryGetFont(fe);
				if (font == null)
				{
					genrap.pdfgenerator.errors.PDFFontDesc wngFont = genrap.pdfgenerator.errors.PDFFontDesc.create(fe.sourceName,fe.isBold,fe.isItalic);
					if (wrongFonts.find(wngFont) < 0)
					{
						wrongFonts = wrongFonts.@add(wngFont);
					}
					font = fontsT1.trySubstituteFont(fe);
					if (font == null)
					{
						GenrapLogFact.getInstance().log(WarningMsgType.createPdfGeneration(),"Font " + fe.sourceName + " cannot be used and will be substituted.");
						font = fontsTT.tryGetDefaultFont(fe.isBold,fe.isItalic);
						if (font == null)
						{
							font = fontsT1.tryGetDefaultFont(fe.isBold,fe.isItalic);
						}
					}
				}
			}
			return font;
		}
		//-----------------------
		public virtual genrap.pdfgenerator.references.FontReference[] getFontReferences(genrap.pdfgenerator.utils.TextFileWriter writer, genrap.pdfgenerator.utils.Encryptor encrOrNull)
		{
			// fontsTT references fill the front of the array and fontsT1 references follow, so 2
			// and 3 references give an array of 5 with the T1 ones at indexes 2 to 4.
			genrap.pdfgenerator.references.FontReference[] refsTT = fontsTT.write(writer,encrOrNull);
			genrap.pdfgenerator.references.FontReference[] refsT1 = fontsT1.write(writer,encrOrNull);
			genrap.pdfgenerator.references.FontReference[] refs;
			int refsLength = refsTT.Length + refsT1.Length;
			refs = new genrap.pdfgenerator.references.FontReference[refsLength];
			System.Array.Copy(refsTT,0,refs,0,refsTT.Length);
			System.Array.Copy(refsT1,0,refs,refsTT.Length,refsT1.Length);
			return refs;
		}
		//-----------------------
		public virtual string[] getNames()
		{
			// Only fontsTT family names are returned.
			return fontsTT.getFontFamNames();
		}
		//-----------------------
		public virtual genrap.pdfgenerator.errors.PDFFontsCheckRes checkFonts()
		{
			genrap.pdfgenerator.errors.PDFFontsCheckRes res;
			// Wrong as soon as tryGetFont has recorded at least one unmatched font, carrying that
			// list; otherwise ok.
			if (wrongFonts.size() > 0)
			{
				res = genrap.pdfgenerator.errors.PDFFontsCheckRes.createWrong(wrongFonts);
			}
			else
			{
				res = genrap.pdfgenerator.errors.PDFFontsCheckRes.createOk();
			}
			return res;
		}
		//-----------------------
		//-----------------------------------------
	}
}
