/*
 * Prints a rendered document through System.Drawing printing. print builds a PrintDocument from
 * the stored printer settings. It then either queues printing at once or first shows the Windows
 * print dialog so the user can pick a printer and a page range. The printing itself runs later as
 * a Proc on printQueue: invokePrintDlg fetches the document between beginPrinting and endPrinting,
 * reports data or other errors, and otherwise attaches a PagePrinter to PrintPage and calls Print.
 * Finishing, cancelling and each reported failure all run closing. Stored page numbers and
 * PagePrinter indexes are 0-based, while the dialog uses 1-based pages.
 */
using genrap.logic.intf;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using genrap.renderschema;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.dotnet.helpers;
using genrap.lang.helpers;
using genrap.ui.brireRelmpLib.dotnet.image;
using genrap.ui.brireRelmpLib.types;
using java.lang;
using genrap.ui.lang;
using ocean.common;
using PrinterSettings = genrap.ui.brireRelmpLib.types.PrinterSettings;

namespace genrap.ui.brireRelmpLib.dotnet.comps
{
	public class PrintDialog
	{
		private delegate void DoPrintDlg(ParentComp pc, InformMsgBox msgbox, PrintDocument pd, RenderDocDim dim, FontMS fms, PrintDocGetter getter, Dictionary dictionary, Proc closing, Integer pagesCount, ProcDispatcher printQueue);

		/// <summary>
		/// Its signature matches invokePrintDlg, which is bound to its arguments by
		/// DelegateWithArgs and queued.
		/// </summary>
		private delegate void InvokePrint(PrintDocGetter getter, FontMS fms, ParentComp pc, InformMsgBox msgbox, PrintDocument printDocument, Dictionary dictionary, Proc closing);

		/// <summary>
		/// Copies the orientation and paper size that PaperSizesUtil picks for the document
		/// dimensions onto the document defaults. It is called again when the user changes printer,
		/// because the available paper sizes are read from the printer.
		/// </summary>
		private static void updatePageSettings(RenderDocDim dim, PrintDocument printDocument)
		{
			PageSettings settings = PaperSizesUtil.getBestPageSettings(printDocument, dim);
			printDocument.DefaultPageSettings.Landscape = settings.Landscape;
			printDocument.DefaultPageSettings.PaperSize = settings.PaperSize;
		}

		public static void print(ParentComp pc, InformMsgBox msgbox, PrinterSettings settings, PrintDocGetter getter, FontMS fms, Dictionary dictionary, Proc closing, Integer pagesCountOrNull, ProcDispatcher printQueue)
		{
			// Without dimensions nothing can be laid out, so the failure message is shown first
			// and closing runs after it.
			RenderDocDim dim = getter.tryGetDim();
			if (dim == null)
			{
				msgbox.showError(pc, dictionary.get(MessageDictLabelKeys.getFailureCaption()), (string)dictionary.get(MessageDictLabelKeys.getFailure()).get());
				closing.run();
				return;
			}
			PrintDocument printDocument = MyPrintDocument.mkPrintDocument(settings, dim, getter);
			// When a printer name is stored, or there is no valid printer to choose (its own
			// message then follows), the dialog is skipped and printing is queued on printQueue
			// straight away. Otherwise the user chooses the printer and range first.
			if (settings.tryGetDeviceName() != null || !printDocument.PrinterSettings.IsValid)
			{
				Delegate invokePrint = new InvokePrint(invokePrintDlg);
				Delegate delegate2 = invokePrint;
				// The object array must match the InvokePrint parameter order, because the queue
				// calls invokePrintDlg later with exactly these arguments.
				Proc proc = new DelegateWithArgs(delegate2, new Monitor(), new object[] { getter, fms, pc, msgbox, printDocument, dictionary, closing });
				printQueue.postProc(proc);
			}
			else
			{
				doPrint(pc, msgbox, printDocument, dim, fms, getter, dictionary, closing, pagesCountOrNull, printQueue);
			}
		}

		private static void doPrint(ParentComp pc, InformMsgBox msgbox, PrintDocument pd, RenderDocDim dim, FontMS fms, PrintDocGetter getter, Dictionary dictionary, Proc closing, Integer pagesCountOrNull, ProcDispatcher printQueue)
		{
			using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog())
			{
				dialog.Document = pd;
				// These values replace the range that mkPrintDocument set. With an unknown count
				// the dialog allows pages 1–64000 and presets 1–1. With a count of 5, it allows
				// and presets pages 1–5.
				int min = 1;
				int max = 1;
				if (pagesCountOrNull == null)
				{
					max = 64000;
				}
				else
				{
					min = ((Number)pagesCountOrNull).intValue();
					max = ((Number)pagesCountOrNull).intValue();
				}
				dialog.Document.PrinterSettings.FromPage = 1;
				dialog.Document.PrinterSettings.ToPage = min;

				dialog.Document.PrinterSettings.MinimumPage = 1;
				dialog.Document.PrinterSettings.MaximumPage = max;
				dialog.AllowSomePages = true;
				// Saved so that page settings are recomputed only when the user really switched
				// printer.
				string oldPrinter = pd.PrinterSettings.PrinterName;
				if (PrintDialog.showDialog(pc, dialog) == DialogResult.OK)
				{
					string newPrinter = pd.PrinterSettings.PrinterName;
					if (oldPrinter != newPrinter)
					{
						updatePageSettings(dim, dialog.Document);
					}

					Delegate invokePrint = new InvokePrint(invokePrintDlg);
					Delegate delegate2 = invokePrint;
					Proc proc = new DelegateWithArgs(delegate2, new Monitor(), new object[] { getter, fms, pc, msgbox, dialog.Document, dictionary, closing });
					printQueue.postProc(proc);
				}
				else
				{
					closing.run();
				}
			}
		}

		private static DialogResult showDialog(ParentComp pc, System.Windows.Forms.PrintDialog dialog)
		{
			Control control = CompHelper.tryGetParentControl(pc);
			if (control == null)
			{
				return dialog.ShowDialog();
			}
			return dialog.ShowDialog(control);
		}

		/// <summary>
		/// Runs on printQueue. Validity is checked again because the direct path in print also
		/// queues when no valid printer exists. Here closing runs before the message box, unlike in
		/// print.
		/// </summary>
		private static void invokePrintDlg(PrintDocGetter getter, FontMS fms, ParentComp pc, InformMsgBox msgbox, PrintDocument printDocument, Dictionary dictionary, Proc closing)
		{
			if (printDocument.PrinterSettings.IsValid)
			{
				getter.beginPrinting();
				PrintDocOption option = getter.getPrintDoc();
				getter.endPrinting();
				if (option.isDataError())
				{
					closing.run();
					msgbox.showError(pc, dictionary.get(MessageDictLabelKeys.getFailureCaption()), (string)dictionary.get(MessageDictLabelKeys.getErrorRetrievingData()).get());
				}
				else if (option.isOtherError())
				{
					closing.run();
					msgbox.showError(pc, dictionary.get(MessageDictLabelKeys.getFailureCaption()), (string)dictionary.get(ErrorDictLabelKeys.getPrinting()).get());
				}
				else
				{
					if (!option.isDoc())
					{
						throw Err.errM(option);
					}
					PagePrinter pp = new PagePrinter(option.asDoc(), fms);
					// Only SomePages narrows the PagePrinter; otherwise it prints every page from
					// index 0.
					if (printDocument.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
					{
						pp.setPrintRange(printDocument.PrinterSettings.FromPage, printDocument.PrinterSettings.ToPage);
					}
					// The handler must be attached before Print, which raises PrintPage for each
					// page as long as the handler sets HasMorePages.
					printDocument.PrintPage += pp.getPrintHandler();
					invokePrint(pc, msgbox, printDocument, dictionary, closing);
				}
			}
			else
			{
				closing.run();
				msgbox.showError(pc, dictionary.get(OtherlabelDictLabelKeys.getInformation()), (string)dictionary.get(ErrorDictLabelKeys.getPrinterSettings()).get());
			}
		}

		/// <summary>
		/// For an invalid printer, the localized text is shown followed by the exception message
		/// and help link. Other exceptions are only logged. closing runs in finally on every
		/// outcome, including success.
		/// </summary>
		private static void invokePrint(ParentComp pc, InformMsgBox msgbox, PrintDocument printDocument, Dictionary dictionary, Proc closing)
		{
			try
			{
				printDocument.Print();
			}
			catch (InvalidPrinterException e)
			{
				Err.info(e);
				msgbox.showError(pc, dictionary.get(OtherlabelDictLabelKeys.getInformation()), (string)dictionary.get(ErrorDictLabelKeys.getPrinting()).get() + e.Message + " - " + e.HelpLink);
			}
			catch (System.Exception e)
			{
				Err.info(e);
			}
			finally
			{
				closing.run();
			}
		}

		/// <summary>
		/// Walks the document's pages with a 0-based cursor up to lastPageIx; one image cache
		/// serves all pages of a print job.
		/// </summary>
		private class PagePrinter
		{
			private readonly FontMS fms;
            private readonly PrintDoc doc;
			private readonly WinImageCache wic;
			private int pageToPrintIx;
			private int lastPageIx;

            public PagePrinter(PrintDoc doc, FontMS fms)
			{
				this.doc = doc;
				this.fms = fms;
				wic = WinImageCache.create();
				pageToPrintIx = 0;
				lastPageIx = getPagesCount(doc) - 1;
			}

			public PrintPageEventHandler getPrintHandler()
			{
				return new PrintPageEventHandler(doPrintPage);
			}

			/// <summary>
			/// Turns the dialog's 1-based pages into 0-based indexes and caps the last page at the
			/// page count: with 10 pages, the range 3–15 becomes indexes 2–9.
			/// </summary>
			public void setPrintRange(int firstPage, int lastPage)
			{
				if (lastPage > getPagesCount(doc))
				{
					lastPage = getPagesCount(doc);
				}
				pageToPrintIx = firstPage - 1;
				lastPageIx = lastPage - 1;
			}

			private void doPrintPage(object sender, PrintPageEventArgs e)
			{
				if (pageToPrintIx <= lastPageIx)
				{
					Graphics g = e.Graphics;
					float horPpi = g.DpiX;
					float verPpi = g.DpiY;
					// A mismatch is only logged; scaling uses the horizontal DPI alone.
					if (horPpi != verPpi)
					{
						Err.info("Horizontal and vertical resolution differ: " + horPpi + " - " + verPpi);
					}

					// Maps the document's logical-pixel DPI to the printer's DPI, with no offset
					// and a scale of 1.
					DpiTranslator dt = new DpiTranslator((float)doc.getDim().getLogPxDpi(), horPpi);
					PositionTranslator pst = new PositionTranslator(dt, 0, 0, 1);

					GdiPainter.printPage(g, fms, pst, doc.getPages().get(pageToPrintIx), wic);

					pageToPrintIx++;
					if (pageToPrintIx <= lastPageIx)
					{
						e.HasMorePages = true;
					}
					else
					{
						// After the last page the cursor resets to 0, not to the first page of the
						// range.
						pageToPrintIx = 0;
						e.HasMorePages = false;
					}
				}
				else
				{
					e.HasMorePages = false;
				}
			}

		    private static int getPagesCount(PrintDoc doc)
		    {
		        return doc.getPages().size();
		    }
		}

		private class MyPrintDocument
		{
            /// <summary>
            /// Sets the job name, paper for the default printer, any stored printer name, copies
            /// (default 1), duplex, collation and page range.
            /// </summary>
            public static PrintDocument mkPrintDocument(PrinterSettings settings, RenderDocDim dim, PrintDocGetter getter)
			{
				PrintDocument pd = new PrintDocument();
				pd.DocumentName = settings.getJob();

				// Without a valid printer there are no paper sizes to read (InvalidPrinterException).
				if (pd.PrinterSettings.IsValid)
					updatePageSettings(dim, pd);

                System.Drawing.Printing.PrinterSettings ps = pd.PrinterSettings;

				if (settings.tryGetDeviceName() != null)
				{
					ps.PrinterName = settings.tryGetDeviceName();
				}

				ps.Copies = (short)getLong(settings.tryGetCopies(), 1);

				if (isTrue(settings.tryGetDuplex()))
				{
					// Default is requested first. If the value read back is Simplex, Vertical is
					// set so that duplex is still requested.
					ps.Duplex = Duplex.Default;
					if (ps.Duplex == Duplex.Simplex)
					{
						ps.Duplex = Duplex.Vertical;
					}
				}
				if (isFalse(settings.tryGetSortCopies()))
				{
					ps.Collate = false;
				}

				// -1 means the page count is not known yet, and the range then stays open up to
				// 64000.
				int maxPage = tryGetMaxPage(getter);

				ps.MinimumPage = 1;
				ps.MaximumPage = maxPage == -1 ? 64000 : maxPage;

				ps.FromPage = getFromPage(settings, maxPage);
				ps.ToPage = getToPage(settings, maxPage);

				// A partial range is used only when the count is known and the range is narrower
				// than the whole document: stored 0..9 for 10 pages becomes 1–10 and prints all
				// pages.
				if (maxPage != -1 &&
					(ps.MinimumPage != ps.FromPage ||
					ps.MaximumPage != ps.ToPage))
				{
					ps.PrintRange = System.Drawing.Printing.PrintRange.SomePages;
				}

				return pd;
			}
            
			/// <summary>
			/// The stored start is 0-based, so the default 0 gives page 1; the result is clamped to
			/// 1..max when max is known.
			/// </summary>
			private static int getFromPage(PrinterSettings settings, int max)
			{
				int ret = getLong(settings.tryGetPrintFromPage(), 0) + 1;
				if (ret < 1)
				{
					ret = 1;
				}
				else if (ret > max && max != -1)
				{
					ret = max;
				}
				return ret;
			}

			/// <summary>
			/// An unknown max counts as 0, so with no stored value the result is -1+1 = 0, raised
			/// to 1. With 10 pages the default is 9+1 = 10, and a stored 20 gives 21, capped to 10.
			/// </summary>
			private static int getToPage(PrinterSettings settings, int max)
			{
				max = max == -1 ? 0 : max;
				int ret = getLong(settings.tryGetPrintToPage(), max - 1) + 1;
				if (ret < 1)
				{
					ret = 1;
				}
				else if (ret > max && max != -1)
				{
					ret = max;
				}
				return ret;
			}

            private static int getLong(Long valueOrNull, int defaultValue)
			{
				if (valueOrNull != null)
				{
					return ((Number)valueOrNull).intValue();
				}
				return defaultValue;
			}

			private static bool isTrue(java.lang.Boolean valueOrNull)
			{
				return valueOrNull != null && valueOrNull.booleanValue();
			}

			private static bool isFalse(java.lang.Boolean valueOrNull)
			{
				return valueOrNull != null && !valueOrNull.booleanValue();
			}

			/// <summary>
			/// Fetches the document only if the getter reports it available. Returns its page
			/// count, or -1 when it is unavailable or came back as a data or other error. A result
			/// that is none of these raises Err.errM.
			/// </summary>
			private static int tryGetMaxPage(PrintDocGetter getter)
			{
				if (getter.isPrintDocAvailable())
				{
					PrintDocOption option = getter.getPrintDoc();
					if (!option.isDataError() && !option.isOtherError())
					{
						if (!option.isDoc())
						{
							throw Err.errM(option);
						}
						return option.asDoc().getPages().size();
					}
				}
				return -1;
			}
		}
    }
}
