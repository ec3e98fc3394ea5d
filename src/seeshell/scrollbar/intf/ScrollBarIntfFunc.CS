using seeshell.scrollbar.intf.types;

namespace seeshell.scrollbar.intf
{
	public interface ScrollBarIntfFunc
	{
        ScrollBarState invoke( ScrollBarState state, ScrollBarCmd cmd, ScrollBarExternalCmds.AccIntfFunc externalMM );
	}
}
