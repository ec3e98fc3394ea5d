/*
 * Writes a print document to a PDF file after expanding it to the page range and copy count in the
 * printer settings. The synchronous generate overloads rebuild the page list, run the PDF
 * generator on the output path (one overload also passes passwords and permission flags), and then
 * run the closing callback. The async overloads wrap the same call in a task and start a new
 * thread for each request, so closing runs on that thread.
 */
using ocean.common;
using genrap.ui.brireRelmpLib.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.renderschema;
using genrap.pdfgenerator.types;

namespace genrap.ui.appLogic.api
{
	public class PdfGenerator
	{
		#region Class Members
		#endregion
		#region Constructors
		public PdfGenerator()
		{
		}
		#endregion
		#region Methods
		public static void generateAsync(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing)
		{
			java.lang.Runnable command = new GenerateTask(outFile, settings, pdoc, cf, closing);
			new java.lang.Thread(command).start();
		}

		public static void generateAsync(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing, PDFOptions options)
		{
			java.lang.Runnable command = new GenerateWithOptionsTask(outFile, settings, pdoc, cf, closing, options);
			new java.lang.Thread(command).start();
		}

		public static void generate(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing)
		{
			genrap.pdfgenerator.elements.PDFGenerator generator;
			generator = new genrap.pdfgenerator.elements.PDFGenerator(preparePrintDoc(settings, pdoc), null);
			generator.generate(outFile);
			// closing runs only after generate returns, so it marks completion; if generation
			// throws, closing is not called.
			closing.run();
		}

		public static void generate(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing, PDFOptions options)
		{
			genrap.pdfgenerator.elements.PDFGenerator generator;
			generator = new genrap.pdfgenerator.elements.PDFGenerator(preparePrintDoc(settings, pdoc), null);
			// The owner and user passwords and the print, modify-contents, copy and
			// modify-annotations flags come straight from the options.
			generator.generate(outFile, options.getOwnerPasswd(), options.getUserPasswd(), options.getFlPrint(), options.getFlModifyCont(), options.getFlCopy(), options.getFlModifyAnnot());
			closing.run();
		}

		/// <summary>
		/// Page numbers in the settings are zero-based, while getFromPage and getToPage return
		/// one-based numbers, so one is subtracted again. Example: 5 pages, print-from page 1,
		/// print-to unset and 2 copies give indices 1 to 4. Sorted copies give 1,2,3,4,1,2,3,4 and
		/// unsorted copies give 1,1,2,2,3,3,4,4. A start after the end, zero copies or an empty
		/// document give no pages.
		/// </summary>
		private static PrintDoc preparePrintDoc(PrinterSettings settings, PrintDoc pdoc)
		{
			int pageCount = pdoc.getPages().size();
			int fromPage = getFromPage(pageCount, settings) - 1;
			int toPage = getToPage(pageCount, settings) - 1;
			int copies = getLong(settings.tryGetCopies(), 1);
			bool sortCopies = getBoolean(settings.tryGetSortCopies(), true);
			PrintDocPages pages = PrintDocPages.EMPTY;
			if (sortCopies)
			{
				for (int copy = 0; copy < copies; copy++)
				{
					for (int page = fromPage; page <= toPage; page++)
					{
						pages = pages.add(pdoc.getPages().get(page));
					}
				}
			}
			else
			{
				for (int page = fromPage; page <= toPage; page++)
				{
					for (int copy = 0; copy < copies; copy++)
					{
						pages = pages.add(pdoc.getPages().get(page));
					}
				}
			}
			return pdoc.setPages(pages);
		}

		private static int getFromPage(int pageCount, PrinterSettings settings)
		{
			// An unset or out-of-range start falls back to page 1 rather than failing.
			int from = getLong(settings.tryGetPrintFromPage(), 0) + 1;
			if (from < 1 || from > pageCount)
			{
				from = 1;
			}
			return from;
		}

		private static int getToPage(int pageCount, PrinterSettings settings)
		{
			// An unset end defaults to the last page, and an out-of-range end is replaced by
			// pageCount.
			int to = getLong(settings.tryGetPrintToPage(), (pageCount - 1)) + 1;
			if (to < 1 || to > pageCount)
			{
				to = pageCount;
			}
			return to;
		}

		/// <summary>
		/// The Long is narrowed with intValue, so values outside the int range wrap.
		/// </summary>
		private static int getLong(java.lang.Long valueOrNull, int defaultValue)
		{
			int value = valueOrNull != null ? valueOrNull.intValue() : defaultValue;
			return value;
		}

		private static bool getBoolean(java.lang.Boolean valueOrNull, bool defaultValue)
		{
			return valueOrNull != null ? valueOrNull.booleanValue() : defaultValue;
		}

		#endregion
		#region Nested Types
		/// <summary>
		/// Carries the arguments for one background generate call; the fields are readonly and are
		/// set once in the constructor.
		/// </summary>
		public class GenerateTask : java.lang.Runnable
		{
			#region Class Members
			public readonly ChartFactory cf;
			public readonly Proc closing;
			public readonly string outFile;
			public readonly PrintDoc pdoc;
			public readonly PrinterSettings settings;
			#endregion
			#region Methods
			public virtual void run()
			{
				PdfGenerator.generate(this.outFile, this.settings, this.pdoc, this.cf, this.closing);
			}

			#endregion
			#region Constructors
			public GenerateTask(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing) : base()
			{
				this.outFile = outFile;
				this.settings = settings;
				this.pdoc = pdoc;
				this.cf = cf;
				this.closing = closing;
			}

			#endregion
		}

		public class GenerateWithOptionsTask : java.lang.Runnable
		{
			#region Class Members
			public readonly ChartFactory cf;
			public readonly Proc closing;
			public readonly PDFOptions options;
			public readonly string outFile;
			public readonly PrintDoc pdoc;
			public readonly PrinterSettings settings;
			#endregion
			#region Methods
			public virtual void run()
			{
				PdfGenerator.generate(this.outFile, this.settings, this.pdoc, this.cf, this.closing, this.options);
			}

			#endregion
			#region Constructors
			public GenerateWithOptionsTask(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing, PDFOptions options) : base()
			{
				this.outFile = outFile;
				this.settings = settings;
				this.pdoc = pdoc;
				this.cf = cf;
				this.closing = closing;
				this.options = options;
			}

			#endregion
		}

		#endregion
	}
}
