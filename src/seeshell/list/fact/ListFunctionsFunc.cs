/*
 * Static entry point that builds the list helper functions around a font metrics source,
 * delegating to ListFunctionsImplFunc.create.
 */
using FontMSFunc = seeshell.intf.FontMSFunc;
using ListFunctionsIntfFunc = seeshell.list.intf.ListFunctionsIntfFunc;
using ListFunctionsImplFunc = seeshell.list.impl.ListFunctionsImplFunc;
namespace seeshell
{
	namespace list
	{
		
		namespace fact
		{
			
			public class ListFunctionsFunc
			{
				public static ListFunctionsIntfFunc createListFunctions(FontMSFunc fonts)
				{
					return ListFunctionsImplFunc.create(fonts);
				}
			}
		}
	}
}
