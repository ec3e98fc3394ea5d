/*
 * Holds the print document that preparePrintout returns, so that preview, print, generatePDFEx and
 * generatePS can render it later.
 */
namespace com.dalnerix.genrap.api.v1sdk.dotnet
{

	/// <summary>
	/// Content of the printout.
	/// </summary>
	public class Printout
	{
		private readonly global::genrap.renderschema.PrintDoc pdoc;

		public Printout(global::genrap.renderschema.PrintDoc pdoc)
		{
			this.pdoc = pdoc;
		}

		public global::genrap.renderschema.PrintDoc getPrintDoc()
		{
			return pdoc;
		}
	}

}
