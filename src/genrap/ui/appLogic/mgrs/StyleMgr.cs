/*
 * StyleMgr turns the current style in a model into font and paragraph editing actions and sends
 * each change through logicMM. It builds a font-only view of the style model with FontFilter. It
 * passes that view, plus a MyFontMM that maps font commands to style changes, to a FontMgr that
 * creates the font controls. Each toolbar action is a Proc built once in the constructor; when
 * run, it reads the current style, works out the new value (often a toggle) and sends it on.
 * Alignment passes through tryGetProperAlign, which swaps left and right for right-to-left
 * paragraphs, so the style model must hold an ELStyle whenever a proc runs.
 */
namespace genrap.ui.appLogic.mgrs {
   using System;
   
   using genrap.logic.intf.appliers;
   using genrap.logic.intf.types;
   using genrap.reportschema.@base;
   using genrap.reportschema.document;
   using genrap.ui.appLogic.mgrs.types;
   using genrap.ui.compLib.@base;
   using genrap.ui.framework;
   using genrap.ui.framework.types;
   using genrap.ui.brireRelmpLib.@base;
   using genrap.ui.lang;
   using String=System.String;
   
   public class StyleMgr {
      
      /// <summary>
      /// Holds the current ELStyle; each reader casts what get returns, so any other content fails
      /// at run time.
      /// </summary>
      private readonly ocean.models.Model styleM;
      
      /// <summary>
      /// Derived from styleM through FontFilter, so reading it yields the style's font option
      /// rather than the whole style.
      /// </summary>
      private readonly ocean.models.Model fontM;
      
      /// <summary>
      /// Constant model over the font names given to the constructor, shared by FontMgr and the
      /// font dialog.
      /// </summary>
      private readonly ocean.models.Model fontNamesM;
      
      /// <summary>
      /// Receives every font, alignment and direction change made here.
      /// </summary>
      private readonly LogicCmd.MMIntf logicMM;
      
      private readonly ParentComp parentComp;
      
      private readonly CompsFactory cFactory;
      
      private readonly BrireRelmpsFactory gFactory;
      
      private readonly Dictionary dictionary;
      
      /// <summary>
      /// The public procs are built once in the constructor and read the style only when run, so
      /// they can be bound to controls before a style is present.
      /// </summary>
      public readonly ocean.common.Proc leftActionProc;
      
      public readonly ocean.common.Proc centerActionProc;
      
      public readonly ocean.common.Proc rightActionProc;
      
      public readonly ocean.common.Proc justifyActionProc;
      
      public readonly ocean.common.Proc leftToRightParActionProc;
      
      public readonly ocean.common.Proc rightToLeftParActionProc;
      
      public readonly ocean.common.Proc showFontDialogActionProc;
      
      public readonly ocean.common.Proc singleUnderlineActionProc;
      
      public readonly FontMgr fontMgr;
      
      private ocean.models.Model userColorM;
      
      private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
      
      /// <summary>
      /// fontM must be assigned before fontMgr is built, because FontMgr takes it as an argument.
      /// </summary>
      public StyleMgr(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, String[] fontNames, ocean.models.Model styleModel, LogicCmd.MMIntf logicMM, ocean.models.Model enabled, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, Dictionary dictionary) {
         this.logicMM = logicMM;
         this.parentComp = pc;
         this.cFactory = cFactory;
         this.gFactory = gFactory;
         this.styleM = styleModel;
         this.fontNamesM = new ocean.models.ConstModel(fontNames);
         this.dictionary = dictionary;
         this.userColorM = userColorM;
         this.configMM = configMM;

         ocean.models.Filter filter = ( new StyleMgr.FontFilter(this)
         );
         fontM = new ocean.models.FilterModel(this.styleM, filter
         );
         // MyFontMM gets the raw style model rather than fontM, so its toggles read the font from
         // the full style at the time each command arrives.
         fontMgr = new FontMgr(pc, cFactory, gFactory, this.fontM, new StyleMgr.MyFontMM(styleModel, logicMM)
                                                                                    , fontNamesM, enabled, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, dictionary, this.userColorM, configMM);
         
         singleUnderlineActionProc = doUnderlineChangedProc();
         leftActionProc = doLeftAlignChangedProc();
         centerActionProc = doCenterAlignChangedProc();
         rightActionProc = doRightAlignChangedProc();
         justifyActionProc = doJustifyAlignChangedProc();
         // Both direction procs use one class and differ only in the direction each one captures.
         leftToRightParActionProc = doChangeParDirectionProc(genrap.reportschema.document.RSDirection.createLeftToRight());
         rightToLeftParActionProc = doChangeParDirectionProc(genrap.reportschema.document.RSDirection.createRightToLeft());
         showFontDialogActionProc = doShowFontDialogProc();
      }
      
      /// <summary>
      /// A combo box wired to FontMgr's name action and parser; it differs from the size control
      /// only in the first boolean argument.
      /// </summary>
      public virtual genrap.ui.framework.CompHandle createFontNameControl(ocean.common.Proc focusTransfer) {
         return cFactory.createComboBox(fontMgr.createFontNameAction(), focusTransfer, fontMgr.createFontNameParser(), true, true);
      }
      
      public virtual genrap.ui.framework.CompHandle createFontSizeControl(ocean.common.Proc focusTransfer) {
         return cFactory.createComboBox(fontMgr.createFontSizeAction(), focusTransfer, fontMgr.createFontSizeParser(), false, true);
      }
      
      /// <summary>
      /// Colour controls come straight from FontMgr, unlike the name and size combos, which are
      /// assembled here.
      /// </summary>
      public virtual genrap.ui.framework.CompHandle createFontColorCombo(ocean.common.Proc focusTransfer) {
         return fontMgr.createFontFgColorControlToolbar(focusTransfer);
      }
      
      public virtual genrap.ui.framework.CompHandle createFontBackgroundCombo(ocean.common.Proc focusTransfer) {
         return fontMgr.createFontBgColorControlToolbar(focusTransfer);
      }
      
      /// <summary>
      /// An unchecked cast: if the model holds anything but an ELStyle, this throws
      /// InvalidCastException.
      /// </summary>
      private ELStyle getStyleFromModel() {
         return (ELStyle)this.styleM.get();
      }
      
      /// <summary>
      /// Maps one FontModifyCmd to a StyleModify with a single property filled in. Commands that
      /// carry a value (colours, name, size, underline) must hold one, or Err.ensure fails; the
      /// toggles (bold, italic, strikes, sub/superscript, shade) ignore any value and flip the
      /// current font setting.
      /// </summary>
      private class MyFontMM : FontModifyMM {
         
         private readonly LogicCmd.MMIntf logicMM;
         
         private readonly ocean.models.Model styleM;
         
         public MyFontMM(ocean.models.Model styleM, LogicCmd.MMIntf logicMM) {
            this.styleM = styleM;
            this.logicMM = logicMM;
         }
         
         /// <summary>
         /// Reads the model on each call so that every toggle starts from the latest font.
         /// </summary>
         private genrap.logic.intf.types.FontOption getFontOption() {
            ELStyle style = (ELStyle)styleM.get();
            return style.getFont();
         }
         
         /// <summary>
         /// Exactly one branch handles a command; an unrecognised kind throws instead of sending an
         /// empty change.
         /// </summary>
         public virtual void modify(genrap.ui.appLogic.mgrs.types.FontModifyCmd cmd) {
            StyleModify m = mkEmptyStyle();
            if (cmd.isBgColor()) {
               genrap.ui.appLogic.mgrs.types.ColorOption bg = cmd.asBgColor();
               ocean.common.Err.ensure(bg.isValue());
               m = m.setBgColor(bg.asValue());
            } else if (cmd.isBold()) {
               // Bold is a toggle: the current bold value is negated by BoolOptionHelper rather
               // than taken from the command.
               java.lang.Boolean bold = genrap.ui.appLogic.helpers.BoolOptionHelper.negate(this.getFontOption().tryGetBold());
               m = m.setBold(bold);
            } else if (cmd.isColor()) {
               genrap.ui.appLogic.mgrs.types.ColorOption color = cmd.asColor();
               ocean.common.Err.ensure(color.isValue());
               m = m.setColor(color.asValue());
            } else if (cmd.isDoubleStrike()) {
               // Double strike example: no strike or single becomes double, and double becomes
               // none; so pressing it twice clears the strike.
               Strike strike = this.getFontOption().tryGetStrike();
               if (strike == null || !strike.isDouble()) {
                  m = m.setStrike(Strike.createDouble());
               } else {
                  m = m.setStrike(Strike.createNone());
               }
            } else if (cmd.isFontName()) {
               FontNameOption name = cmd.asFontName();
               ocean.common.Err.ensure(name.isValue());
               m = m.setFontName(name.asValue());
            } else if (cmd.isFontSize()) {
               FontSizeOption size = cmd.asFontSize();
               ocean.common.Err.ensure(size.isValue());
               m = m.setFontSize(size.asValue());
            } else if (cmd.isDensity()) {
               // A density of None is rejected; any kind that is neither None nor a value throws
               // with the option attached.
               DensityOption density = cmd.asDensity().getValue();
               if (density.isNone()) {
                  throw ocean.common.Err.err();
               } else if (density.isValue()) {
                  m = m.setDensity(density.asValue());
               } else {
                  throw ocean.common.Err.errM(density);
               }
            } else if (cmd.isItalic()) {
               // Italic toggles the same way as bold.
               java.lang.Boolean italic = genrap.ui.appLogic.helpers.BoolOptionHelper.negate(this.getFontOption().tryGetItalic());
               m = m.setItalic(italic);
            } else if (cmd.isSingleStrike()) {
               // Single strike shares the strike slot with double strike, so it replaces a double
               // strike; a second press clears it.
               Strike strike = this.getFontOption().tryGetStrike();
               if (strike == null || !strike.isSingle()) {
                  m = m.setStrike(Strike.createSingle());
               } else {
                  m = m.setStrike(Strike.createNone());
               }
            } else if (cmd.isSubscript()) {
               // Subscript and superscript share one slot, so subscript replaces a superscript,
               // and pressing it again on a subscript sets none.
               SubSup ss = this.getFontOption().tryGetSubSup();
               if (ss == null || !ss.isSub()) {
                  m = m.setSubSub(SubSup.createSub());
               } else {
                  m = m.setSubSub(SubSup.createNone());
               }
            } else if (cmd.isSupscript()) {
               SubSup ss = this.getFontOption().tryGetSubSup();
               if (ss == null || !ss.isSup()) {
                  m = m.setSubSub(SubSup.createSup());
               } else {
                  m = m.setSubSub(SubSup.createNone());
               }
            } else if (cmd.isUnderline()) {
               UnderlineOption un = cmd.asUnderline();
               ocean.common.Err.ensure(un.isValue());
               m = m.setUnderline(un.asValue());
            } else if (cmd.isShade()) {
               // Shade only switches between none and some; an absent shade counts as none.
               Shade shade = this.getFontOption().tryGetShade();
               if (shade == null || shade.isNone()) {
                  m = m.setShade(Shade.createSome());
               } else {
                  m = m.setShade(Shade.createNone());
               }
               
            } else {
               throw ocean.common.Err.err();
            }
            // Sends exactly one modification per command.
            logicMM.modifyFont(m);
         }
         
         /// <summary>
         /// All eleven slots start null; each branch above fills one slot through a setter.
         /// </summary>
         private static genrap.logic.intf.types.StyleModify mkEmptyStyle() {
            return StyleModify.create(null, null, null, null, null, null, null, null, null, null, null);
         }
      }
      
      private ocean.common.Proc doShowFontDialogProc() {
         ocean.common.Proc proc = ( new StyleMgr.ShowFontDialogProc(this)
         );
         return proc;
      }
      
      private ocean.common.Proc doUnderlineChangedProc() {
         ocean.common.Proc proc = ( new StyleMgr.UnderlineToggleProc(this)
         );
         return proc;
      }
      
      private ocean.common.Proc doLeftAlignChangedProc() {
         ocean.common.Proc proc = ( new StyleMgr.LeftAlignProc(this)
         );
         return proc;
      }
      
      private ocean.common.Proc doCenterAlignChangedProc() {
         ocean.common.Proc proc = ( new StyleMgr.CenterAlignProc(this)
         );
         return proc;
      }
      
      private ocean.common.Proc doRightAlignChangedProc() {
         ocean.common.Proc proc = ( new StyleMgr.RightAlignProc(this)
         );
         return proc;
      }
      
      /// <summary>
      /// Mirrors the requested alignment for the current paragraph direction before sending it; a
      /// null result sends nothing.
      /// </summary>
      private void changeTextAlign(RSTextAlign align) {
         RSTextAlign sa = tryGetProperAlign(align, this.getStyleFromModel().tryGetDirection());
         if (sa != null) {
            logicMM.changeTextAlign(sa);
         }
         
      }
      
      private ocean.common.Proc doJustifyAlignChangedProc() {
         ocean.common.Proc proc = ( new StyleMgr.JustifyAlignProc(this)
         );
         return proc;
      }
      
      /// <summary>
      /// The alignment used when justify is switched off; it is then mirrored for right-to-left
      /// text like any other request.
      /// </summary>
      private static readonly RSTextAlign DEFAULT_JUSTIFY_KIND = RSTextAlign.createLeft();
      
      /// <summary>
      /// Mirrors the style's stored alignment into the user's view of it; the left/right swap is
      /// its own inverse, so the same mapping serves both ways.
      /// </summary>
      private RSTextAlign tryGetProperTextAlign(genrap.logic.intf.types.ELStyle style) {
         return tryGetProperAlign(style.tryGetTextAlign(), style.tryGetDirection());
      }
      
      /// <summary>
      /// Trace: right-to-left with Left gives Right, with Right gives Left, and Center or Justify
      /// stay unchanged. Left-to-right or a null direction returns the input as it is, and a
      /// direction or alignment of any other kind throws.
      /// </summary>
      private static genrap.reportschema.document.RSTextAlign tryGetProperAlign(genrap.reportschema.document.RSTextAlign alignOrNull, genrap.reportschema.document.RSDirection dirOrNull) {
         if (alignOrNull == null || dirOrNull == null) {
            return alignOrNull;
         } else if (dirOrNull.isLeftToRight()) {
            return alignOrNull;
         } else if (dirOrNull.isRightToLeft()) {
            if (alignOrNull.isLeft()) {
               return RSTextAlign.createRight();
            } else if (alignOrNull.isCenter() || alignOrNull.isJustify()) {
               return alignOrNull;
            } else if (alignOrNull.isRight()) {
               return RSTextAlign.createLeft();
            } else {
               throw ocean.common.Err.errM(alignOrNull);
            }
         } else {
            throw ocean.common.Err.errM(dirOrNull);
         }
      }
      
      private ocean.common.Proc doChangeParDirectionProc(RSDirection dir) {
         ocean.common.Proc proc = ( new StyleMgr.ParDirectionProc(this, dir)
         );
         return proc;
      }
      public class FontFilter : ocean.models.Filter {
         private StyleMgr owner;
         /// <summary>
         /// Projects an ELStyle onto its font; used by the FilterModel behind fontM.
         /// </summary>
         public virtual object filter(object o) {
            ELStyle s = (ELStyle)o;
            return s.getFont();
         }
         public FontFilter(StyleMgr owner) {
            this.owner = owner;
         }
         
      }
      /// <summary>
      /// Opens the font dialog on the current font option and applies its result as one font
      /// change; a null result sends nothing.
      /// </summary>
      public class ShowFontDialogProc : ocean.common.Proc {
         private StyleMgr owner;
         public virtual void run() {
            FontOption fa = (FontOption)owner.fontM.get();
            StyleModify modify = FontDialog.tryShow(owner.parentComp, owner.cFactory, owner.gFactory, owner.fontNamesM, fa, owner.dictionary, owner.userColorM, owner.configMM);
            if (modify != null) {
               owner.logicMM.modifyFont(modify);
            }
            
         }
         public ShowFontDialogProc(StyleMgr owner) {
            this.owner = owner;
         }
         
      }
      public class UnderlineToggleProc : ocean.common.Proc {
         private StyleMgr owner;
         /// <summary>
         /// Any underline other than none, not just single, is cleared; an absent or none underline
         /// becomes single. Only the fourth of the eleven slots is set.
         /// </summary>
         public virtual void run() {
            Underline u = owner.getStyleFromModel().getFont().tryGetUnderline();
            if (u != null && !u.isNone()) {
               u = Underline.createNone();
            } else {
               u = Underline.createSingle();
            }
            owner.logicMM.modifyFont(StyleModify.create(null, null, null, u, null, null, null, null, null, null, null));
         }
         public UnderlineToggleProc(StyleMgr owner) {
            this.owner = owner;
         }
         
      }
      public class LeftAlignProc : ocean.common.Proc {
         private StyleMgr owner;
         /// <summary>
         /// The left, center and right procs pass a fixed alignment to changeTextAlign, which
         /// mirrors it for right-to-left paragraphs.
         /// </summary>
         public virtual void run() {
            owner.changeTextAlign(RSTextAlign.createLeft());
         }
         public LeftAlignProc(StyleMgr owner) {
            this.owner = owner;
         }
         
      }
      public class CenterAlignProc : ocean.common.Proc {
         private StyleMgr owner;
         public virtual void run() {
            owner.changeTextAlign(RSTextAlign.createCenter());
         }
         public CenterAlignProc(StyleMgr owner) {
            this.owner = owner;
         }
         
      }
      public class RightAlignProc : ocean.common.Proc {
         private StyleMgr owner;
         public virtual void run() {
            owner.changeTextAlign(RSTextAlign.createRight());
         }
         public RightAlignProc(StyleMgr owner) {
            this.owner = owner;
         }
         
      }
      public class JustifyAlignProc : ocean.common.Proc {
         private StyleMgr owner;
         /// <summary>
         /// Justify toggles. Trace for a justified right-to-left paragraph: the stored alignment
         /// maps to Justify, so the proc picks DEFAULT_JUSTIFY_KIND (Left), and changeTextAlign
         /// then sends Right. Any other alignment, or none, becomes Justify, which mirroring leaves
         /// as it is.
         /// </summary>
         public virtual void run() {
            RSTextAlign align = owner.tryGetProperTextAlign(owner.getStyleFromModel());
            if (align != null && align.isJustify()) {
               align = DEFAULT_JUSTIFY_KIND;
            } else {
               align = RSTextAlign.createJustify();
            }
            owner.changeTextAlign(align);
         }
         public JustifyAlignProc(StyleMgr owner) {
            this.owner = owner;
         }
         
      }
      public class ParDirectionProc : ocean.common.Proc {
         private StyleMgr owner;
         public readonly RSDirection direction;
         /// <summary>
         /// Sends the direction captured at construction without reading the current style.
         /// </summary>
         public virtual void run() {
            owner.logicMM.changeParDirection(direction);
         }
         public ParDirectionProc(StyleMgr owner, RSDirection direction) {
            this.owner = owner;
            this.direction = direction;
         }
         
      }
      /// <summary>
      /// A callback that derives a BoolOption from an ELStyle.
      /// </summary>
      public interface StyleProc {
         genrap.ui.framework.types.BoolOption run(genrap.logic.intf.types.ELStyle style);
      }
   }
   
}
