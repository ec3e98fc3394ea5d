/*
 * Hands out a new ParserPPrinterImplFunc on each call, typed as the ParserPPrinterFunc interface.
 */
using ParserPPrinterImplFunc = genrap.logic.impl.ParserPPrinterImplFunc;
using ParserPPrinterFunc = genrap.logic.intf.ParserPPrinterFunc;

namespace genrap.logic.factory
{
	public class LogicFunc
	{
		public static ParserPPrinterFunc createParserPPrinterFunc()
		{
			return new ParserPPrinterImplFunc();
		}
	}
}
