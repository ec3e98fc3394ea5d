/*
 * Receives ruler edits as integer positions: start and end margins, and tab stops inserted or
 * removed.
 */
namespace genrap.ui.compLib.@base {
    public interface RulerMM {

        void setStartMargin(int value);

        void setEndMargin(int value);

        void insertTabPos(int value);

        void removeTabPos(int value);
    }
}
