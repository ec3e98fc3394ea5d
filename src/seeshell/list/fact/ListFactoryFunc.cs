/*
 * Static entry point that builds a list implementation from a font metrics source and an optional
 * renderer, delegating to ListImplFunc.create.
 */
using FontMSFunc = seeshell.intf.FontMSFunc;
using ListIntfFunc = seeshell.list.intf.ListIntfFunc;
using RendererIntfFunc = seeshell.list.intf.RendererIntfFunc;
using ListImplFunc = seeshell.list.impl.ListImplFunc;
namespace seeshell
{
	namespace list
	{
		namespace fact
		{
			
			public class ListFactoryFunc
			{
				public static ListIntfFunc createListImpl(FontMSFunc fonts, RendererIntfFunc rendererOrNull)
				{
					return ListImplFunc.create(fonts, rendererOrNull);
				}
			}
		}
	}
}
