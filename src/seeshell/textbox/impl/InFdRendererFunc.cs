/*
 * Builds the list of draw commands for a single-line input field. It adds a background rect first,
 * then the text and a right-edge inset strip only while the field is enabled, and the four border
 * lines last. Text drawing branches on the caret: a plain caret or an unfocused selection draws
 * the text unhighlighted, while a focused selection adds a highlight rect behind white text. Fonts
 * with density above 1 are placed one character at a time at the x coordinate
 * CursorParserHelperFunc gives for the next index; other fonts draw whole substrings.
 * createCursorRect uses the same x-coordinate helper to build the caret rectangle.
 */
using System;

using seeshell.types;
using seeshell.textbox.intf.types;
using seeshell.textbox.resources;
using seeshell.intf;
using seeshell.helpers;


namespace seeshell.textbox.impl
{
 public class InFdRendererFunc
 {
  /// <summary>
  /// Each add returns a command list that is reassigned to cmds. The borders are appended after the
  /// text and inset, so if commands are painted in list order, the border sits on top of both.
  /// </summary>
  public virtual SSDrawCmds draw(InputFieldState state, FontMSFunc fonts)
  {
   SSDrawCmds cmds = SSDrawCmds.EMPTY;
   cmds = drawField(state, cmds);
   if (state.getEnabled())
   {
    cmds = drawText(state, cmds, fonts);
    cmds = drawLeftInset(state, cmds);
   }
   cmds = drawBorders(state, cmds);
   return cmds;
  }

  private SSDrawCmds drawBorders(InputFieldState state, SSDrawCmds cmds)
  {
   DrawColor col;
   // Subtracting 1 puts the lines on the last pixel column and row. For example, size 100x20 at
   // (10,10) gives a top edge from x 10 to 109 and a right edge from y 10 to 29.
   int w = state.getSize().getW() - 1;
   int h = state.getSize().getH() - 1;
   Point p = state.getLocation();
   if (state.getEnabled())
   {
    col = InFdStyleFunc.FIELD_BORDER;
   }
   else
   {
    col = InFdStyleFunc.FIELD_BORDER_DISABLED;
   }
   // The four 1-pixel lines run clockwise from the top-left corner, each starting where the
   // previous one ended.
   DrawLine top = DrawLine.create(p.getX(), p.getY(), w + p.getX(), p.getY(), InFdStyleFunc.BORDER_STYLE, 1, col);
   DrawLine right = DrawLine.create(w + p.getX(), p.getY(), w + p.getX(), h + p.getY(), InFdStyleFunc.BORDER_STYLE, 1, col);
   DrawLine bottom = DrawLine.create(w + p.getX(), h + p.getY(), p.getX(), h + p.getY(), InFdStyleFunc.BORDER_STYLE, 1, col);
   DrawLine left = DrawLine.create(p.getX(), h + p.getY(), p.getX(), p.getY(), InFdStyleFunc.BORDER_STYLE, 1, col);
   cmds = cmds.add(SSDrawCmd.createLine(top));
   cmds = cmds.add(SSDrawCmd.createLine(right));
   cmds = cmds.add(SSDrawCmd.createLine(bottom));
   cmds = cmds.add(SSDrawCmd.createLine(left));
   return cmds;
  }

  private SSDrawCmds drawLeftInset(InputFieldState state, SSDrawCmds cmds)
  {
   // Covers a 4-pixel-wide strip that starts 5 pixels from the right edge and sits 1 pixel inside
   // the top and bottom. For width 100 at x 0 it fills columns 95 to 98 and leaves column 99 to
   // the border, so text running past the field is hidden under the field colour.
   int x = state.getLocation().getX() + state.getSize().getW() - 5;
   int y = state.getLocation().getY() + 1;
   Rect r = Rect.create(x, y, 4, state.getSize().getH() - 2);
   return cmds.add(SSDrawCmd.createBgRect(DrawBgRect.create(r, InFdStyleFunc.FIELD_ENABLED)));
  }

  private SSDrawCmds drawField(InputFieldState state, SSDrawCmds cmds)
  {
   int w = state.getSize().getW() - 1;
   int h = state.getSize().getH() - 1;
   Point p = state.getLocation();
   // Uses the same size-minus-1 extent as drawBorders, so the background matches the border
   // outline.
   Rect r = Rect.create(p.getX(), p.getY(), w, h);
   DrawBgRect bg;
   if (state.getEnabled())
   {
    bg = DrawBgRect.create(r, InFdStyleFunc.FIELD_ENABLED);
   }
   else
   {
    bg = DrawBgRect.create(r, InFdStyleFunc.FIELD_DISABLED);
   }
   cmds = cmds.add(SSDrawCmd.createBgRect(bg));
   return cmds;
  }

  private SSDrawCmds drawText(InputFieldState state, SSDrawCmds cmds, FontMSFunc fonts)
  {
   string text = state.getDisplayText().getText();
   SSFont font = state.getLookSettings().getFont();
   Point p = state.getLocation();
   int startIndex = state.getDisplayText().getStartIndex();
   // Dense fonts take the per-character path, which also does its own clamping of the selection.
   if (font.getDensity() > 1)
   {
    return drawTextWithDensity(state, cmds, fonts);
   }
   InFdSel caret = state.getContent().getCaret();
   int h = state.getSize().getH();
   // The text starts 5 pixels right of the field's left edge, with its baseline 5 pixels above the
   // bottom.
   if (caret.isBefore())
   {
    DrawText text1 = DrawText.create(5 + p.getX(), h - 5 + p.getY(), text, font, true);
    cmds = cmds.add(SSDrawCmd.createText(text1));
   }
   else if (caret.isSelection())
   {
    Selection sel = caret.asSelection();
    if (state.getHasFocus())
    {
     double pos0;
     double pos1;
     // A selection dragged backwards has first greater than last, so the ends are sorted. They are
     // then made relative to the visible text: first 8, last 3 and startIndex 2 give pos0 1 and
     // pos1 6.
     if (sel.getFirst() > sel.getLast())
     {
      pos0 = sel.getLast();
      pos1 = sel.getFirst();
     }
     else
     {
      pos0 = sel.getFirst();
      pos1 = sel.getLast();
     }
     cmds = drawSelText(state, cmds, pos0 - startIndex, pos1 - startIndex, text, fonts);
    }
    else
    {
     // Without focus, the selection is not highlighted and the text draws as for a plain caret.
     DrawText text1 = DrawText.create(5 + p.getX(), h - 5 + p.getY(), text, font, true);
     cmds = cmds.add(SSDrawCmd.createText(text1));
    }
   }
   else
   {
    // Any caret that is neither before nor a selection raises an error instead of drawing.
    throw ocean.common.Err.errM((object)caret);
   }
   return cmds;
  }

  private SSDrawCmds drawTextWithDensity(InputFieldState state, SSDrawCmds cmds, FontMSFunc fonts)
  {
   string text = state.getDisplayText().getText();
   SSFont font = state.getLookSettings().getFont();
   Point p = state.getLocation();
   InFdSel caret = state.getContent().getCaret();
   int h = state.getSize().getH();
   // Begins at the 5-pixel left padding. After each character, distance becomes the cursor x for
   // the following index, so glyphs follow the measured positions.
   double distance = 5;
   if (caret.isBefore())
   {
    for (int i = 0; i < text.Length; i++)
    {
     char[] chars = { text[i] };
     DrawText text1 = DrawText.create(((int)(distance)) + p.getX(), h - 5 + p.getY(), new string(chars), font, true);
     cmds = cmds.add(SSDrawCmd.createText(text1));
     distance = CursorParserHelperFunc.getCursorXCoord(state, i + 1, fonts);
    }
   }
   else if (caret.isSelection())
   {
    Selection sel = caret.asSelection();
    int pos0;
    int pos1;
    if (sel.getFirst() > sel.getLast())
    {
     pos1 = sel.getFirst();
     pos0 = sel.getLast();
    }
    else
    {
     pos0 = sel.getFirst();
     pos1 = sel.getLast();
    }
    int startIndex = state.getDisplayText().getStartIndex();
    // Clamps both ends into 0..text.Length. With start 4 and text length 10, a selection 2..20
    // becomes 0..10.
    pos0 = Math.Min(Math.Max(pos0 - startIndex, 0), text.Length);
    pos1 = Math.Min(Math.Max(pos1 - startIndex, 0), text.Length);
    cmds = drawSelTextWithDensity(state, cmds, pos0, pos1, fonts);
   }
   else
   {
    throw ocean.common.Err.errM((object)caret);
   }
   return cmds;
  }

  private SSDrawCmds drawSelTextWithDensity(InputFieldState state, SSDrawCmds cmds, int pos0, int pos1, FontMSFunc fonts)
  {
   string text = state.getDisplayText().getText();
   SSFont font = state.getLookSettings().getFont();
   Point p = state.getLocation();
   RGBAColor selCol = state.getLookSettings().getSelectionColor();
   // Forces alpha to 255 for both colours, so the highlight is drawn opaque whatever alpha the
   // settings hold.
   DrawColor col = DrawColor.create(RGBAColor.create(selCol.getR(), selCol.getG(), selCol.getB(), 255), RGBAColor.create(selCol.getR(), selCol.getG(), selCol.getB(), 255));
   string n = "";
   Rect r;
   int h = state.getSize().getH();
   double distance = 5, width;
   if (pos0 > 0)
   {
    n = text.Substring(0, pos0);
    for (int i = 0; i < n.Length; i++)
    {
     char[] chars = { n[i] };
     DrawText text1 = DrawText.create(((int)(distance)) + p.getX(), h - 5 + p.getY(), new string(chars), font, true);
     cmds = cmds.add(SSDrawCmd.createText(text1));
     distance = CursorParserHelperFunc.getCursorXCoord(state, i + 1, fonts);
    }
   }
   double lastPos = distance;
   n = text.Substring(pos0, pos1 - pos0);
   width = CursorParserHelperFunc.getCursorXCoord(state, pos1, fonts);
   // The highlight starts 1 pixel left of the first selected glyph and has a fixed height of 13
   // with its top 16 pixels above the bottom. Its width is the cursor x at pos1 minus the x where
   // the selection starts.
   r = Rect.create(((int)(distance - 1)) + p.getX(), h - 11 - 5 + p.getY(), ((int)(width - lastPos)), 13);
   cmds = cmds.add(SSDrawCmd.createBgRect(DrawBgRect.create(r, col)));
   for (int i = 0; i < n.Length; i++)
   {
    char[] chars = { n[i] };
    DrawText text1 = DrawText.create(((int)(distance)) + p.getX(), h - 5 + p.getY(), new string(chars), font.setColor(RGBColor.create(255, 255, 255)), true);
    cmds = cmds.add(SSDrawCmd.createText(text1));
    // Adding pos0 keeps the index counted from the start of the text, not the selected substring.
    distance = CursorParserHelperFunc.getCursorXCoord(state, i + 1 + pos0, fonts);
   }
   if (pos1 < text.Length)
   {
    n = text.Substring(pos1);
    for (int i = 0; i < n.Length; i++)
    {
     char[] chars = { n[i] };
     DrawText text1 = DrawText.create(((int)(distance)) + p.getX(), h - 5 + p.getY(), new string(chars), font, true);
     cmds = cmds.add(SSDrawCmd.createText(text1));
     // Adding pos1 likewise continues the indices after the selection.
     distance = CursorParserHelperFunc.getCursorXCoord(state, i + 1 + pos1, fonts);
    }
   }
   return cmds;
  }

  private SSDrawCmds drawSelText(InputFieldState state, SSDrawCmds cmds, double pos0, double pos1, string text, FontMSFunc fonts)
  {
   // Clamps both ends into 0..text.Length so the Substring calls below stay in range.
   pos0 = (pos0 < 0) ? 0 : pos0;
   pos1 = (pos1 < 0) ? 0 : pos1;
   pos0 = (pos0 > text.Length) ? text.Length : pos0;
   pos1 = (pos1 > text.Length) ? text.Length : pos1;

   SSFont font = state.getLookSettings().getFont();
   RGBAColor selCol = state.getLookSettings().getSelectionColor();
   DrawColor col = DrawColor.create(selCol, null);
   Point p = state.getLocation();

   // The highlight's vertical extent comes from the scaled font size. With h 20 and textHeight 12,
   // the rect starts 3 pixels below the field top and is 14 pixels tall.
   int textHeight = LengthHelperFunc.getScaledFontSize(font.getFontSize(), state.getLookSettings().getScreenResolution());
   
   string substring = "";
   Rect r;
   double posX = 0;
   double last = 0;
   int h = state.getSize().getH();
   if (pos0 > 0)
   {
    substring = text.Substring(0, (int)pos0);
    DrawText text1 = DrawText.create(5 + p.getX(), h - 5 + p.getY(), substring, font, true);
    cmds = cmds.add(SSDrawCmd.createText(text1));
   }
   // Whole substrings are drawn here, so the selected and trailing parts are placed at the
   // helper's x for pos0 and pos1 rather than glyph by glyph.
   posX = CursorParserHelperFunc.getCursorXCoord(state, (int)pos0, fonts);
   substring = text.Substring((int)pos0, (int)pos1 - (int)pos0);
   last = CursorParserHelperFunc.getCursorXCoord(state, (int)pos1, fonts);
   r = Rect.create(((int)(posX)) + p.getX(), h - textHeight - 5 + p.getY(), ((int)(last - posX)), textHeight + 2);
   cmds = cmds.add(SSDrawCmd.createBgRect(DrawBgRect.create(r, col)));
   DrawText text2 = DrawText.create(((int)(posX)) + p.getX(), h - 5 + p.getY(), substring, font.setColor(RGBColor.create(255, 255, 255)), true);
   cmds = cmds.add(SSDrawCmd.createText(text2));
   if (pos1 < text.Length)
   {
    substring = text.Substring((int)pos1);
    DrawText text1 = DrawText.create(((int)(last)) + p.getX(), h - 5 + p.getY(), substring, font, true);
    cmds = cmds.add(SSDrawCmd.createText(text1));
   }
   return cmds;
  }

  public virtual Rect createCursorRect(InputFieldState state, FontMSFunc fonts)
  {
   SSFont font = state.getLookSettings().getFont();
   Point p = state.getLocation();
   float position = getCursorPosition(state, fonts);
   int textHeight = LengthHelperFunc.getScaledFontSize(font.getFontSize(), state.getLookSettings().getScreenResolution());
   // Adding 0.5 and flooring rounds the position to the nearest pixel, so 12.6 becomes 13. The
   // caret is 1 pixel wide and spans the same rows as the selection highlight.
   return Rect.create((int)Math.Floor(position + 0.5f) + p.getX(), state.getSize().getH() - 5 - textHeight + p.getY(), 1, textHeight + 2);
  }

  private float getCursorPosition(InputFieldState state, FontMSFunc fonts)
  {
   // The caret index is made relative to the first visible character before it is converted to an
   // x coordinate.
   int ind = DisplayHelperFunc.getCursorIndex(state.getContent().getCaret()) - state.getDisplayText().getStartIndex();
   float xcoord = CursorParserHelperFunc.getCursorXCoord(state, ind, fonts);
   return xcoord;
  }
 }

}
