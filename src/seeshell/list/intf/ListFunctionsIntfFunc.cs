/*
 * Declares the list component's setup operations. One builds an initial list state from content,
 * enabled flag, preferred rows and characters, selection kind, icons and a fixed-cell-size flag.
 * The other assembles look settings from colors, font, border thickness, icon size, label offset
 * and resolution.
 */
using java.util;
using seeshell.helpers;
using seeshell.list.intf.types;
using seeshell.types;
using java.io;
using seeshell.intf;
namespace seeshell.list.intf
{
  public interface ListFunctionsIntfFunc {


    ListState createInitState(ListContent content, bool enabled, int prefRows,
        int prefChars, ListLookSettings laf, SelectionKind selKind, Icons icons, bool hasFixedCellSize);

    ListLookSettings getLookSettings(RGBAColor selColor,
        RGBColor selTextColor, RGBColor disabledTextColor,
        RGBAColor unfocusedSelColor, RGBAColor focusColor,
        RGBAColor focusSelColor, SSFont font, RGBAColor bgColor,
        RGBAColor disabledBgColor, int borderThickness, int iconDim,
        int labelXOffset, int resolution);

  }
}
