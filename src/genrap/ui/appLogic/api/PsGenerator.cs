/*
 * Writes a print document to an output file, either on the calling thread or on a new thread.
 * generate first narrows and repeats the pages according to the printer settings through
 * preparePrintDoc. It then builds a generator from a fixed configuration, writes the prepared
 * document to outFile and finally runs the closing callback. GenerateRunnable only carries the
 * five arguments of generateAsync over to the new thread and calls generate there.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.psgenerator.conf;
using genrap.psgenerator.factory;
using genrap.psgenerator.intf;
using genrap.renderschema;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.types;
using java.lang;
using ocean.common;

namespace genrap.ui.appLogic.api
{
	public class PsGenerator
	{
		/// <summary>
		/// Holds the arguments of one generateAsync call so that generate can run with them on
		/// another thread.
		/// </summary>
		[JavaFlags(32)]
		[JavaInterfaces("1;java/lang/Runnable;")]
		[Inner]
		public class GenerateRunnable : Runnable
		{
			[JavaFlags(16)]
			public readonly ChartFactory chartFactory;

			[JavaFlags(16)]
			public readonly Proc closing;

			[JavaFlags(16)]
			public readonly string outFile;

			[JavaFlags(16)]
			public readonly PrintDoc printDoc;

			[JavaFlags(16)]
			public readonly PrinterSettings settings;

			public virtual void run()
			{
				// Runs on the thread started by generateAsync. An exception from generate stays on
				// that thread, and closing is not run in that case.
				PsGenerator.generate(this.outFile, this.settings, this.printDoc, this.chartFactory, this.closing);
			}

			public GenerateRunnable(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing)
			{
				this.outFile = outFile;
				this.settings = settings;
				this.printDoc = pdoc;
				this.chartFactory = cf;
				this.closing = closing;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		public static void generateAsync(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing)
		{
			Runnable runnable = new GenerateRunnable(outFile, settings, pdoc, cf, closing);
			// The thread is started but not joined, so this returns before the file is written;
			// the caller learns that the work is done only through closing.
			new Thread(runnable).start();
		}

		public static void generate(string outFile, PrinterSettings settings, PrintDoc pdoc, ChartFactory cf, Proc closing)
		{
			// Page range, copies and collation are resolved before the generator sees the
			// document.
			PrintDoc pdocPrepared = PsGenerator.preparePrintDoc(settings, pdoc);
			PSGenConfig config = PSGenConfig.create(false, false, PSGradientType.createShades());
			PSGenerator generator = PSGeneratorFactory.create(config);
			generator.generateTo(pdocPrepared, outFile);
			// Reached only after generateTo returns normally.
			closing.run();
		}

		private static PrintDoc preparePrintDoc(PrinterSettings settings, PrintDoc pdoc)
		{
			int pageCount = pdoc.getPages().size();
			// The helpers return one-based page numbers, and subtracting one gives list indices.
			// For an empty document fromIx is 0 and toIx is -1, so no pages are added.
			int fromIx = PsGenerator.getFromPage(pageCount, settings) - 1;
			int toIx = PsGenerator.getToPage(pageCount, settings) - 1;
			// With no copies setting one copy is made. A count of zero or less leaves the page
			// list empty.
			int copies = PsGenerator.getLong(settings.tryGetCopies(), 1);
			bool sortCopies = PsGenerator.getBoolean(settings.tryGetSortCopies(), true);
			PrintDocPages printDocPages = PrintDocPages.EMPTY;
			// Collated output repeats the whole range: copies 2 over pages 0..2 gives 0,1,2,0,1,2.
			// The else branch repeats each page in place instead, giving 0,0,1,1,2,2.
			if (sortCopies)
			{
				for (int copy = 0; copy < copies; copy++)
				{
					for (int pageIx = fromIx; pageIx <= toIx; pageIx++)
					{
						printDocPages = printDocPages.add(pdoc.getPages().get(pageIx));
					}
				}
			}
			else
			{
				for (int pageIx = fromIx; pageIx <= toIx; pageIx++)
				{
					for (int copy = 0; copy < copies; copy++)
					{
						printDocPages = printDocPages.add(pdoc.getPages().get(pageIx));
					}
				}
			}
			return pdoc.setPages(printDocPages);
		}

		private static int getFromPage(int pageCount, PrinterSettings settings)
		{
			// The stored from-page is zero-based, hence the +1. With no setting the range starts
			// at page 1, and an out-of-range value also falls back to page 1 instead of failing.
			int page = PsGenerator.getLong(settings.tryGetPrintFromPage(), 0) + 1;
			bool flag = page < 1 || page > pageCount;
			if (flag)
			{
				page = 1;
			}
			int result = page;
			return result;
		}

		private static int getToPage(int pageCount, PrinterSettings settings)
		{
			// With no setting, the default pageCount - 1 becomes pageCount, the last page, and an
			// out-of-range value falls back to it too. From and to are checked separately, so a
			// from after to gives an empty range.
			int page = PsGenerator.getLong(settings.tryGetPrintToPage(), pageCount - 1) + 1;
			bool flag = page < 1 || page > pageCount;
			if (flag)
			{
				page = pageCount;
			}
			int result = page;
			return result;
		}

		private static int getLong(Long valueOrNull, int defaultValue)
		{
			// intValue narrows the Long, so a value outside the int range does not keep its value.
			int result = ((object)valueOrNull != null) ? valueOrNull.intValue() : defaultValue;
			return result;
		}

		private static bool getBoolean(Boolean valueOrNull, bool defaultValue)
		{
			// A null Boolean means the setting is absent, and the default is used.
			return ((object)valueOrNull != null) ? valueOrNull.booleanValue() : defaultValue;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
