/*
 * Declares scrollbar setup, which builds an initial state from orientation and look settings and
 * builds look settings from a scrollbar width.
 */
using java.util;
using seeshell.helpers;
using seeshell.scrollbar.intf.types;
using seeshell.types;
using java.io;
using seeshell.intf;
namespace seeshell.scrollbar.intf
{
  public interface ScrollBarFunctionsIntfFunc {

    ScrollBarState createInitState(Orientation orientation,
        ScrollBarLookSettings laf);

    ScrollBarLookSettings getLookAndFeel(int scrollbarWidth);


  }
}
