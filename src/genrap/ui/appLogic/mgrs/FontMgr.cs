/*
 * Connects a font-formatting UI to two things. The first is a model, fontM, that holds the current
 * FontOption. Nested Filter classes read it to get what each control shows: on/off states, the
 * font name, the size in whole points, the colours and the underline. The second is a FontModifyMM
 * that receives one FontModifyCmd for each user change, sent by nested Proc or ArgProc classes.
 * The constructor builds the seven style toggle actions at once. List actions, colour selectors
 * and the underline selector are built only when their create methods are called, and each call
 * builds new instances. A foreground or background colour pick first stores the chooser's user
 * colours through configMM and then modifies the font.
 */
namespace genrap.ui.appLogic.mgrs
{
    using System;

    using ocean.common;
    using ocean.models;
    using com.ms.vjsharp.util;
    using genrap.lang.helpers;
    using genrap.logic.intf.types;
    using genrap.reportschema.@base;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.ui.appLogic.resources;
    using genrap.ui.compLib.@base;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.brireRelmpLib.@base;
    using genrap.ui.lang;
    using RGBColor = genrap.ui.compLib.types.RGBColor;
    /// <summary>
    /// Each nested filter and proc gets this instance as its owner. Through it the procs reach
    /// fontMM and configMM, and the size filters reach tryGetFontSizeFromModel.
    /// </summary>
    public class FontMgr
    {
        /// <summary>
        /// Procs exposed for callers that wire their own controls. Each run sends one FontModifyCmd
        /// that carries no value to fontMM.
        /// </summary>
        public readonly Proc boldActionProc;
        public readonly Proc italicActionProc;
        public readonly Proc supActionProc;
        public readonly Proc subActionProc;
        public readonly Proc singleStrikeActionProc;
        public readonly Proc doubleStrikeActionProc;
        public readonly Proc shadeActionProc;
        /// <summary>
        /// One enabled model is passed to every action and control created here, so all of them
        /// follow the same enabled state.
        /// </summary>
        private readonly Model enabled;
        private readonly Model fontNames;
        /// <summary>
        /// Every font filter casts the value of this model to FontOption, so the model must hold a
        /// FontOption for the casts to succeed.
        /// </summary>
        private readonly Model fontM;
        /// <summary>
        /// Where all changes end up: every change proc finishes with fontMM.modify and one
        /// FontModifyCmd.
        /// </summary>
        private readonly FontModifyMM fontMM;
        private readonly ParentComp parentComp;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        private readonly BrireRelmpsFactory gFactory;
        private readonly Proc focusTransfer;
        /// <summary>
        /// The same object as fontNames, because both are set from the same argument. It serves as
        /// the choice list for both font-name list actions.
        /// </summary>
        private readonly Model fontNameValues;
        /// <summary>
        /// The fixed list of sixteen preset point sizes from getFontSizes, shared by both size list
        /// actions.
        /// </summary>
        private readonly Model fontSizeValues;
        private readonly Dictionary dictionary;
        /// <summary>
        /// Receives the chooser's user colours each time a foreground or background colour is
        /// actually picked.
        /// </summary>
        private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
        /// <summary>
        /// Holds the stored user colours. Colour selectors get it through getUserColors, converted
        /// by UserColorsFilter.
        /// </summary>
        private Model userColorM;
        /// <summary>
        /// Ready-made toggle actions. Each pairs a proc with a selected-state model derived from
        /// fontM, so the control reflects whether the current font has that style.
        /// </summary>
        public readonly genrap.ui.compLib.@base.Action boldAction;
        public readonly genrap.ui.compLib.@base.Action italicAction;
        public readonly genrap.ui.compLib.@base.Action supAction;
        public readonly genrap.ui.compLib.@base.Action subAction;
        public readonly genrap.ui.compLib.@base.Action singleStrikeAction;
        public readonly genrap.ui.compLib.@base.Action doubleStrikeAction;
        public readonly genrap.ui.compLib.@base.Action shadeAction;

        /// <summary>
        /// Stores the collaborators and builds the constant size model, the seven public procs and
        /// the seven style actions. The other controls are built later by the create methods, and
        /// every call makes fresh instances.
        /// </summary>
        public FontMgr(ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, BrireRelmpsFactory gFactory, Model fontM, FontModifyMM fontMM, Model fontNames, Model enabled, Proc focusTransfer, Dictionary dictionary, Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM)
        {
            this.enabled = enabled;
            this.fontM = fontM;
            this.fontMM = fontMM;
            this.userColorM = userColorM;
            this.configMM = configMM;
            this.cFactory = cFactory;
            this.gFactory = gFactory;
            this.parentComp = pc;
            this.fontNames = fontNames;
            this.focusTransfer = focusTransfer;
            this.dictionary = dictionary;
            // This is a reference assignment and not a copy, so fontNameValues and fontNames
            // always name the same model.
            this.fontNameValues = fontNames;
            // The preset sizes never change, so they are wrapped once in a ConstModel.
            this.fontSizeValues = new ConstModel(getFontSizes());
            // The public proc fields get their own instances here. The actions below get separate
            // instances from new do...Proc calls, and both kinds send the same commands.
            this.boldActionProc = this.doBoldChangedProc();
            this.italicActionProc = this.doItalicChangedProc();
            this.supActionProc = this.doSupProc();
            this.subActionProc = this.doSubProc();
            this.singleStrikeActionProc = this.doSingleStrikeProc();
            this.doubleStrikeActionProc = this.doDoubleStrikeProc();
            this.shadeActionProc = this.doShadeProc();
            // Bold and italic use the overload that takes an icon and a FontProc. Their selected
            // state comes from BoolOptionHelper applied to the raw bold or italic value, and their
            // labels come from tooltip keys.
            this.boldAction = createAction(this.doBoldChangedProc(), dictionary.get(TooltipDictLabelKeys.getBoldFont()), IconsFunc.BOLD, getBoldFromModel(), fontM, enabled);
            this.italicAction = createAction(this.doItalicChangedProc(), dictionary.get(TooltipDictLabelKeys.getItalicFont()), IconsFunc.ITALIC, getItalicFromModel(), fontM, enabled);
            // The other five use the overload that takes a Filter, so they share the generic
            // FORMAT_FONT icon. Their filters map a FontOption straight to a BoolOption and throw
            // on an unknown state.
            this.supAction = createAction(this.doSupProc(), dictionary.get(OtherlabelDictLabelKeys.getSupName()), fontM, this.createSupF(), enabled);
            this.subAction = createAction(this.doSubProc(), dictionary.get(OtherlabelDictLabelKeys.getSubName()), fontM, this.createSubF(), enabled);
            this.singleStrikeAction = createAction(this.doSingleStrikeProc(), dictionary.get(OtherlabelDictLabelKeys.getSingleStrikeName()), fontM, this.createSingleStrikeF(), enabled);
            this.doubleStrikeAction = createAction(this.doDoubleStrikeProc(), dictionary.get(OtherlabelDictLabelKeys.getDoubleStrikeName()), fontM, this.createDoubleStrikeF(), enabled);
            this.shadeAction = createAction(this.doShadeProc(), dictionary.get(OtherlabelDictLabelKeys.getShadeName()), fontM, this.createShadeF(), enabled);
        }

        /// <summary>
        /// Wraps styleM so that the action's selected state is selectedGetter applied to the
        /// current font. It then hands construction to the four-argument overload.
        /// </summary>
        private static genrap.ui.compLib.@base.Action createAction(Proc proc, Model stringM, Model styleM, Filter selectedGetter, Model enabled)
        {
            Model selected = new FilterModel(styleM, selectedGetter);
            genrap.ui.compLib.@base.Action result = createAction(proc, stringM, selected, enabled);

            return result;
        }

        /// <summary>
        /// Every action built through this overload gets the FORMAT_FONT image and no keyboard
        /// shortcut, and the selected model is used as given.
        /// </summary>
        private static genrap.ui.compLib.@base.Action createAction(Proc proc, Model labelM, Model selected, Model enabled)
        {
            genrap.ui.framework.types.ImageOption icon = ImageHelper.getImage(IconsFunc.FORMAT_FONT);
            genrap.ui.compLib.@base.Action result;

            result = new genrap.ui.compLib.@base.Action(proc, icon, Shortcut.createNone(), labelM, enabled, selected);

            return result;
        }

        /// <summary>
        /// Follows the same steps as the Filter path, but uses an icon chosen by the caller. The
        /// FontProc is adapted into a Filter by FontFilter before it wraps styleM.
        /// </summary>
        private static genrap.ui.compLib.@base.Action createAction(Proc handle, Model labelM, Image type, FontMgr.FontProc fontProc, Model styleM, Model enabled)
        {
            genrap.ui.framework.types.ImageOption icon = ImageHelper.getImage(type);
            Model selected = new FilterModel(styleM, new FontMgr.FontFilter(fontProc));
            genrap.ui.compLib.@base.Action result = new genrap.ui.compLib.@base.Action(handle, icon, Shortcut.createNone(), labelM, enabled, selected);

            return result;
        }

        /// <summary>
        /// Each call returns a new BoldFontProc, which keeps no state of its own.
        /// </summary>
        private static FontMgr.FontProc getBoldFromModel()
        {
            FontMgr.FontProc result = new FontMgr.BoldFontProc();

            return result;
        }

        /// <summary>
        /// Each call returns a new ItalicFontProc.
        /// </summary>
        private static FontMgr.FontProc getItalicFromModel()
        {
            FontMgr.FontProc result = new FontMgr.ItalicFontProc();

            return result;
        }

        /// <summary>
        /// Each of the five create...F methods returns a new filter bound to this manager. They are
        /// used only by the constructor's Filter-based createAction calls.
        /// </summary>
        private Filter createSupF()
        {
            return new FontMgr.SupFilter(this);
        } // createSupF

        private Filter createSubF()
        {
            return new FontMgr.SubFilter(this);
        } // createSubF

        private Filter createSingleStrikeF()
        {
            return new FontMgr.SingleStrikeFilter(this);
        } // createSingleStrikeF

        private Filter createDoubleStrikeF()
        {
            return new FontMgr.DoubleStrikeFilter(this);
        } // createDoubleStrikeF

        private Filter createShadeF()
        {
            return new FontMgr.ShadeFilter(this);
        } // createShadeF

        /// <summary>
        /// Parser for typed font names: surrounding spaces are trimmed, and blank text gives no
        /// result (see FontNameParser).
        /// </summary>
        public virtual TextInputParser createFontNameParser()
        {
            TextInputParser result = new FontMgr.FontNameParser(this);

            return result;
        }

        /// <summary>
        /// The current value of this name action comes from FontNameFilter, so it is the bare name
        /// string or null. A pick is sent on by FontNameChangedProc as a font-name command.
        /// </summary>
        public virtual genrap.ui.compLib.@base.ListAction createFontNameAction()
        {
            Filter filter = new FontMgr.FontNameFilter(this);
            genrap.ui.compLib.@base.ListAction result;

            // The filtered font model is wrapped in a CachedModel with an equality comparator. The
            // choices are the shared font-name model, shown through the to-string filter.
            result = new genrap.ui.compLib.@base.ListAction(this.doFontNameChangedProc(), this.enabled, new CachedModel(new FilterModel(this.fontM, filter), Comparators.getEqualsComparator()), this.fontNameValues, FilterHelper.getToStringFilter());

            return result;
        } // createFontNameAction

        /// <summary>
        /// Option-based variant. Its current value is an ObjectOption, which is none when the font
        /// has no name, and FontNameListChangedProc handles the ObjectOption that a change
        /// delivers.
        /// </summary>
        public virtual genrap.ui.compLib.@base.ListAction createFontNameListAction()
        {
            Filter filter = new FontMgr.FontNameListFilter(this);
            genrap.ui.compLib.@base.ListAction result;

            // Apart from the filter and the change proc, this is built exactly like
            // createFontNameAction.
            result = new genrap.ui.compLib.@base.ListAction(this.doFontNameListChangedProc(), this.enabled, new CachedModel(new FilterModel(this.fontM, filter), Comparators.getEqualsComparator()), this.fontNameValues, FilterHelper.getToStringFilter());

            return result;
        } // createFontNameListAction


        /// <summary>
        /// Parser for typed sizes. It yields a positive Integer, which FontSizeChangedProc later
        /// turns into a point Length.
        /// </summary>
        public virtual TextInputParser createFontSizeParser()
        {
            TextInputParser result = new FontMgr.FontSizeParser(this);

            return result;
        }

        /// <summary>
        /// Size action whose current value is the font size in whole points, or null when the font
        /// has none. The sixteen presets are its choices.
        /// </summary>
        public virtual genrap.ui.compLib.@base.ListAction createFontSizeAction()
        {
            Filter filter = new FontMgr.FontSizeFilter(this);
            genrap.ui.compLib.@base.ListAction result;
            // Here the choices are fontSizeValues instead of the font names. Otherwise it is wired
            // like the name action.
            result = new genrap.ui.compLib.@base.ListAction(this.doFontSizeChangedProc(), this.enabled, new CachedModel(new FilterModel(this.fontM, filter), Comparators.getEqualsComparator()), this.fontSizeValues, FilterHelper.getToStringFilter());

            return result;
        } // createFontSizeAction

        /// <summary>
        /// Option-based size variant. Unlike the name list variant, choosing none still sends a
        /// size command (see FontSizeListChangedProc).
        /// </summary>
        public virtual genrap.ui.compLib.@base.ListAction createFontSizeListAction()
        {
            Filter filter = new FontMgr.FontSizeListFilter(this);
            genrap.ui.compLib.@base.ListAction result = new genrap.ui.compLib.@base.ListAction(this.doFontSizeListChangedProc(), this.enabled, new CachedModel(new FilterModel(this.fontM, filter), Comparators.getEqualsComparator()), this.fontSizeValues, FilterHelper.getToStringFilter());
            return result;
        } // createFontSizeListAction

        /// <summary>
        /// Builds a new FilterModel on every call. It converts the stored user colours into the
        /// form the colour selectors take.
        /// </summary>
        public virtual Model getUserColors()
        {
            return new FilterModel(this.userColorM, new FontMgr.UserColorsFilter(this));
        }

        /// <summary>
        /// Background colour selector. Its default option is none rather than a colour, it uses the
        /// transparent label, and it passes CompsHelper.EMPTY_PROC where the toolbar version passes
        /// a focus-transfer proc.
        /// </summary>
        public virtual CompHandle createFontBgColorControlWithMenu(genrap.ui.compLib.@base.Menu menuOrNull)
        {
            // The selector's current colour is the font's background, converted by
            // FontBgColorFilter.
            Model color = new FilterModel(this.fontM, new FontMgr.FontBgColorFilter(this));
            // Changes from this selector go to FontBgColorChangedProc. The user-colour model and
            // the base RGB colours fill the palette.
            CompHandle result = this.cFactory.createColorSel(this.parentComp,
                                                        color,
                                                        this.getUserColors(),
                                                        this.doFontBgColorChangedProc(),
                                                        this.enabled,

                                                        RGBColorOption.createNone(),

                                                        ColorHelper.getBaseRGBColors(),
                                                        CompsHelper.EMPTY_PROC,

                                                        this.dictionary.get(OtherlabelDictLabelKeys.getTransparent()),

                                                        this.dictionary,

                                                        90
                                                       );

            return result;
        }

        /// <summary>
        /// Convenience form that passes a null menu.
        /// </summary>
        public virtual CompHandle createFontBgColorControl()
        {
            return this.createFontBgColorControlWithMenu(null);
        }

        /// <summary>
        /// Toolbar version. It takes focusTransfer as a parameter instead of using the field of the
        /// same name, and it adds an icon and a tooltip.
        /// </summary>
        public virtual CompHandle createFontBgColorControlToolbar(Proc focusTransfer)
        {
            Model color = new FilterModel(this.fontM, new FontMgr.ToolbarFontBgColorFilter(this));
            // The tooltip is the toolbar colour-chooser text looked up with the font-background
            // label as its argument, and both come from dictionary.
            CompHandle result = this.cFactory.createToolbarColorSel(this.parentComp,
                                                               color,
                                                               this.getUserColors(),
                                                               this.doFontBgColorChangedProc(),
                                                               this.enabled,

                                                               RGBColorOption.createNone(),

                                                               ColorHelper.getBaseRGBColors(),
                                                               focusTransfer,
                                                               this.dictionary.get(OtherlabelDictLabelKeys.getTransparent()),

                                                               this.dictionary,

                                                               ImageHelper.getImage(IconsFunc.TOOLBAR_FONT_BACKGROUND_COLOR_CHOOSER_ICON),
                                                               this.dictionary.get(TooltipDictLabelKeys.getToolbarColorChooser(), this.dictionary.get(TooltipDictLabelKeys.getToolberFontBg()))
                                                              );

            return result;
        }

        /// <summary>
        /// Foreground selector. It differs from the background one in its filter, its change proc,
        /// a black default given as RGB 0, 0, 0, and the default-colours label in place of the
        /// transparent one.
        /// </summary>
        public virtual CompHandle createFontFgColorControlWithMenu(genrap.ui.compLib.@base.Menu menuOrNull)
        {
            Model color = new FilterModel(this.fontM, new FontMgr.FontFgColorFilter(this));
            // As with the background selector, no focus transfer is passed here;
            // CompsHelper.EMPTY_PROC stands in its place.
            CompHandle result = this.cFactory.createColorSel(this.parentComp,
                                                        color,
                                                        this.getUserColors(),
                                                        this.doFontFgColorChangedProc(),
                                                        this.enabled,
                                                        RGBColorOption.createRgb(RGBColor.create(0, 0,
                                                                                                 0)), // black
                                                        ColorHelper.getBaseRGBColors(),
                                                        CompsHelper.EMPTY_PROC,

                                                        this.dictionary.get(OtherlabelDictLabelKeys.getDefaultColours()),

                                                        this.dictionary,
                                                        90
                                                       );

            return result;
        }

        public virtual CompHandle createFontFgColorControl()
        {
            return this.createFontFgColorControlWithMenu(null);
        }

        /// <summary>
        /// Toolbar foreground selector. It is built like the background toolbar selector but uses
        /// the foreground filter, the black default, the font-colour icon and the font-colour
        /// tooltip.
        /// </summary>
        public virtual CompHandle createFontFgColorControlToolbar(Proc focusTransfer)
        {
            Model color = new FilterModel(this.fontM, new FontMgr.ToolbarFontFgColorFilter(this));
            CompHandle result = this.cFactory.createToolbarColorSel(this.parentComp,
                                                               color,
                                                               this.getUserColors(),
                                                               this.doFontFgColorChangedProc(),
                                                               this.enabled,
                                                               RGBColorOption.createRgb(RGBColor.create(0, 0,
                                                                                                        0)), // black
                                                               ColorHelper.getBaseRGBColors(),
                                                               focusTransfer,

                                                               this.dictionary.get(OtherlabelDictLabelKeys.getDefaultColours()),

                                                               this.dictionary,

                                                               ImageHelper.getImage(IconsFunc.TOOLBAR_FONT_COLOR_CHOOSER_ICON),
                                                               this.dictionary.get(TooltipDictLabelKeys.getToolbarColorChooser(), this.dictionary.get(TooltipDictLabelKeys.getToolbarFontFg()))
                                                              );

            return result;
        }

        /// <summary>
        /// The underline selector comes from gFactory instead of cFactory. It reads the raw
        /// underline value and, unlike the colour controls, receives the menu and the focusTransfer
        /// field.
        /// </summary>
        public virtual CompHandle createUnderlineControlWithMenu(genrap.ui.compLib.@base.Menu menu)
        {
            Filter filter = new FontMgr.UnderlineFilter(this);
            CompHandle result = this.gFactory.createUnderlineSel(new FilterModel(this.fontM, filter),
                                                            this.doUnderlineChangedProc(),
                                                            this.enabled,
                                                            this.focusTransfer,
                                                            menu,
                                                            this.dictionary
                                                           );

            return result;
        }

        /// <summary>
        /// Passes a null menu to createUnderlineControlWithMenu.
        /// </summary>
        public virtual CompHandle createUnderlineControl()
        {
            return this.createUnderlineControlWithMenu(null);
        }

        // procs

        private ArgProc doUnderlineChangedProc()
        {
            // Each proc factory in this section returns a new nested instance that holds this
            // manager as owner. The ArgProc ones receive the control's new value, and the Proc
            // ones take no argument.
            return new FontMgr.UnderlineChangedProc(this);
        } // doUnderlineChangedProc

        private ArgProc doFontNameChangedProc()
        {
            return new FontMgr.FontNameChangedProc(this);
        } // doFontNameChangedProc

        private ArgProc doFontNameListChangedProc()
        {
            return new FontMgr.FontNameListChangedProc(this);
        } // doFontNameListChangedProc

        private ArgProc doFontSizeChangedProc()
        {
            return new FontMgr.FontSizeChangedProc(this);
        } // doFontSizeChangedProc

        private ArgProc doFontSizeListChangedProc()
        {
            return new FontMgr.FontSizeListChangedProc(this);
        } // doFontSizeListChangedProc

        private ArgProc doFontBgColorChangedProc()
        {
            return new FontMgr.FontBgColorChangedProc(this);
        } // doFontBgColorChangedProc

        private ArgProc doFontFgColorChangedProc()
        {
            return new FontMgr.FontFgColorChangedProc(this);
        } // doFontFgColorChangedProc

        /// <summary>
        /// These are the same classes the constructor uses for the public proc fields; every call
        /// yields a separate instance.
        /// </summary>
        private Proc doBoldChangedProc()
        {
            return new FontMgr.BoldChangedProc(this);
        } // doBoldChangedProc

        private Proc doItalicChangedProc()
        {
            return new FontMgr.ItalicChangedProc(this);
        } // doItalicChangedProc

        private Proc doDoubleStrikeProc()
        {
            Proc result = new FontMgr.DoubleStrikeProc(this);

            return result;
        } // doDoubleStrikeProc

        private Proc doSingleStrikeProc()
        {
            Proc result = new FontMgr.SingleStrikeProc(this);

            return result;
        } // doSingleStrikeProc

        private Proc doSubProc()
        {
            Proc result = new FontMgr.SubProc(this);

            return result;
        } // doSubProc

        private Proc doSupProc()
        {
            Proc result = new FontMgr.SupProc(this);

            return result;
        } // doSupProc

        private Proc doShadeProc()
        {
            Proc result = new FontMgr.ShadeProc(this);

            return result;
        } // doShadeProc

        /// <summary>
        /// Converts the font's optional Length into whole points, or returns null when the font
        /// carries no size. calcPt returns a double, and Utilities.doubleToInt decides which whole
        /// number a non-integral value becomes.
        /// </summary>
        private java.lang.Integer tryGetFontSizeFromModel(FontOption fo)
        {
            double hundreadthsOfPtPerInch = 65536;
            Length fotSize = fo.tryGetFontSize();
            java.lang.Integer result = null;

            if (fotSize != null)
            {
                // The boxed Integer is the type the size list values and FontSizeParser also use,
                // so the size controls can compare a current value against the choices.
                result = new java.lang.Integer(Utilities.doubleToInt(LengthHelper.calcPt(fotSize, hundreadthsOfPtPerInch)));
            }

            return result;
        } // tryGetFontSizeFromModel

        /// <summary>
        /// The presets go from 8 to 12 in steps of one, then in steps of two up to 28, then 36, 48
        /// and 72. That gives sixteen entries, returned in this order.
        /// </summary>
        private static java.lang.Integer[] getFontSizes()
        {
            int[] sizes = {
                    8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72
                };
            // One boxed Integer per entry, in the same order as sizes.
            java.lang.Integer[] results = new java.lang.Integer[sizes.Length];
            int i;

            for (i = 0; i < sizes.Length; i++)
            {
                results[i] = new java.lang.Integer(sizes[i]);
            }

            return results;
        } // getFontSizes

        /// <summary>
        /// Maps a FontOption to a BoolOption. Within this class it is used only through FontFilter,
        /// for bold and italic.
        /// </summary>
        private interface FontProc
        {
            BoolOption run(FontOption style);
        } // FontProc

        /// <summary>
        /// Adapts a FontProc to the Filter interface that FilterModel takes.
        /// </summary>
        private class FontFilter : Filter
        {
            private readonly FontProc proc;

            public FontFilter(FontProc proc)
            {
                Err.errN(proc);

                this.proc = proc;
            }

            /// <summary>
            /// The model value must be a FontOption. Any other non-null object fails the cast with
            /// an InvalidCastException.
            /// </summary>
            public virtual object filter(object o)
            {
                // #cast
                FontOption fo = (FontOption)o;
                object result = this.proc.run(fo);

                return result;
            }
        } // FontFilter

        /// <summary>
        /// Passes the font's possibly absent bold value to BoolOptionHelper.getOption and returns
        /// the option it builds.
        /// </summary>
        public class BoldFontProc : FontProc
        {
            public virtual BoolOption run(FontOption fo)
            {
                BoolOption result = BoolOptionHelper.getOption(fo.tryGetBold());
                
                return result;
            }
        } // BoldFontProc

        /// <summary>
        /// Same as BoldFontProc, but for the italic value.
        /// </summary>
        public class ItalicFontProc : FontProc
        {
            public virtual BoolOption run(FontOption fo)
            {
                return BoolOptionHelper.getOption(fo.tryGetItalic());
            } // run
        } // ItalicFontProc

        /// <summary>
        /// Three-way state for the superscript toggle. It is none when the font has no SubSup
        /// value, true for superscript, and false for subscript or an explicit none.
        /// </summary>
        public class SupFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                // #cast
                SubSup ss = ((FontOption)o).tryGetSubSup();
                object result;

                // A missing SubSup is reported as BoolOption none, which is kept separate from
                // false.
                if (ss == null)
                {
                    result = BoolOption.createNone();
                }
                else if (((SubSup)ss).isSup())
                {
                    result = BoolOption.createTrue();
                }
                else if (((SubSup)ss).isSub())
                {
                    result = BoolOption.createFalse();
                }
                else if (((SubSup)ss).isNone())
                {
                    result = BoolOption.createFalse();
                }
                else
                {
                    // A SubSup that is neither sup, sub nor none raises Err.err().
                    throw Err.err();
                }

                return result;
            }
            
            /// <summary>
            /// The nested constructors from here on all store owner first and then throw
            /// NullReferenceException if the enclosing instance was null.
            /// </summary>
            public SupFilter(FontMgr enclosing_instance)
            {
                owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // SupFilter

        /// <summary>
        /// Mirror of SupFilter: true only for subscript, false for superscript or an explicit none,
        /// and none when there is no value.
        /// </summary>
        public class SubFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                // #cast
                SubSup ss = ((FontOption)o).tryGetSubSup();
                object result;

                if (ss == null)
                {
                    result = BoolOption.createNone();
                }
                else if (((SubSup)ss).isSub())
                {
                    result = BoolOption.createTrue();
                }
                else if (((SubSup)ss).isSup())
                {
                    result = BoolOption.createFalse();
                }
                else if (((SubSup)ss).isNone())
                {
                    result = BoolOption.createFalse();
                }
                else
                {
                    // As in SupFilter, an unrecognised SubSup state throws instead of being
                    // treated as false.
                    throw Err.err();
                }

                return result;
            }
            
            public SubFilter(FontMgr enclosing_instance)
            {
                owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // SubFilter

        /// <summary>
        /// Single-strike state: true for single, false for double or an explicit none, and
        /// BoolOption none when the font has no strike value.
        /// </summary>
        public class SingleStrikeFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                // #cast
                Strike s = ((FontOption)o).tryGetStrike();
                object result;

                if (s == null)
                {
                    result = BoolOption.createNone();
                }
                else if (((Strike)s).isSingle())
                {
                    result = BoolOption.createTrue();
                }
                else if (((Strike)s).isDouble())
                {
                    result = BoolOption.createFalse();
                }
                else if (((Strike)s).isNone())
                {
                    result = BoolOption.createFalse();
                }
                else
                {
                    // Any Strike that is neither single, double nor none raises Err.err().
                    throw Err.err();
                }

                return result;
            }
            
            public SingleStrikeFilter(FontMgr enclosing_instance)
            {
                owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // SingleStrikeFilter

        /// <summary>
        /// Mirror of SingleStrikeFilter with single and double swapped, so a double strike shows as
        /// on and a single strike as off.
        /// </summary>
        public class DoubleStrikeFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                // #cast
                Strike s = ((FontOption)o).tryGetStrike();
                object result;

                if (s == null)
                {
                    result = BoolOption.createNone();
                }
                else if (((Strike)s).isDouble())
                {
                    result = BoolOption.createTrue();
                }
                else if (((Strike)s).isSingle())
                {
                    result = BoolOption.createFalse();
                }
                else if (((Strike)s).isNone())
                {
                    result = BoolOption.createFalse();
                }
                else
                {
                    throw Err.err();
                }

                return result;
            }
            
            public DoubleStrikeFilter(FontMgr enclosing_instance)
            {
                owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // DoubleStrikeFilter

        /// <summary>
        /// Shade has only two known states: some maps to true and none maps to false. A missing
        /// shade gives BoolOption none, and anything else throws.
        /// </summary>
        public class ShadeFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                Shade s = ((FontOption)(o)).tryGetShade();
                object result;

                if (s == null)
                {
                    result = BoolOption.createNone();
                }
                else if (((Shade)s).isSome())
                {
                    result = BoolOption.createTrue();
                }
                else if (((Shade)s).isNone())
                {
                    result = BoolOption.createFalse();
                }
                else
                {
                    throw Err.err();
                }

                return result;
            }
            
            public ShadeFilter(FontMgr enclosing_instance)
            {
                owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // ShadeFilter

        /// <summary>
        /// Cleans up typed font names and treats blank input as no result.
        /// </summary>
        public class FontNameParser : TextInputParser
        {
            private FontMgr owner;

            /// <summary>
            /// item must not be null, because Trim is called on it. For example, "  Arial " yields
            /// "Arial", while "   " trims to empty and yields null.
            /// </summary>
            public virtual object tryGetParserResult(string item)
            {
                item = item.Trim();
                object result;

                if (item.Length == 0)
                {
                    result = null;
                }
                else
                {
                    result = item;
                }

                return result;
            }
            
            public FontNameParser(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // FontNameParser

        /// <summary>
        /// Gives the name action the raw font name, or null when the FontOption has none.
        /// </summary>
        public class FontNameFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;
                return fo.tryGetFontName();
            }
            
            public FontNameFilter(FontMgr enclosing_instance)
            {
                owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontNameFilter

        /// <summary>
        /// Wraps the name for the list variant: a null name becomes ObjectOption none, and any
        /// other name becomes a value holding the string.
        /// </summary>
        public class FontNameListFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;
                string fontName = fo.tryGetFontName();
                object result;

                if (fontName == null)
                {
                    result = ObjectOption.createNone();
                }
                else
                {
                    result = ObjectOption.createValue(fontName);
                }

                return result;
            }
            
            public FontNameListFilter(FontMgr enclosing_instance)
            {
                owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontNameListFilter

        public class FontSizeParser : TextInputParser
        {
            private FontMgr owner;

            /// <summary>
            /// A typed size is read as whole points, like the entries of the size list; text that is
            /// no positive whole number parses to null.
            /// </summary>
            public virtual object tryGetParserResult(string item)
            {
                // Worked cases: " 12 " is trimmed and kept as 12, while "0" and "-3" parse but
                // fail the positive check and give null. item must not be null.
                java.lang.Integer size = IntegerHelper.tryParse(item.Trim());
                object result;

                if (size == null || size.intValue() <= 0)
                {
                    result = null;
                }
                else
                {
                    result = size;
                }

                return result;
            }

            public FontSizeParser(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontSizeParser

        /// <summary>
        /// Font size in whole points, or null when the font has no size.
        /// </summary>
        public class FontSizeFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;
                // Reads the size through owner, which is the reason this filter needs the
                // enclosing instance.
                return this.owner.tryGetFontSizeFromModel(fo);
            }
            
            public FontSizeFilter(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // FontSizeFilter

        /// <summary>
        /// The same size lookup, wrapped as an ObjectOption: a null size becomes none, and any
        /// other size becomes a value holding the Integer.
        /// </summary>
        public class FontSizeListFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;
                java.lang.Integer fontSize = this.owner.tryGetFontSizeFromModel(fo);
                object result;

                if (fontSize == null)
                {
                    result = ObjectOption.createNone();
                }
                else
                {
                    result = ObjectOption.createValue(fontSize);
                }

                return result;
            }
            
            public FontSizeListFilter(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontSizeListFilter

        /// <summary>
        /// Converts the stored user colours for the colour selectors. The colour change procs call
        /// the same-named ColorHelper.convertUserColor on the chooser's RGBColors before storing
        /// them in configMM.
        /// </summary>
        public class UserColorsFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                // The cast requires userColorM to hold genrap.logic.intf.types.RGBColors.
                genrap.logic.intf.types.RGBColors rgb = (genrap.logic.intf.types.RGBColors)o;
                return ColorHelper.convertUserColor(rgb);
            }

            public UserColorsFilter(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // UserColorsFilter

        /// <summary>
        /// Gives the selector the font's background colour, converted to the chooser's form by
        /// ColorHelper.convertColorToChoosedColor.
        /// </summary>
        public class FontBgColorFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;
                genrap.reportschema.@base.Color bgColor = fo.tryGetBgColor();

                return ColorHelper.convertColorToChoosedColor(bgColor);
            }

            public FontBgColorFilter(FontMgr enclosing_instance)
            {
                owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontBgColorFilter

        /// <summary>
        /// Same body as FontBgColorFilter; the toolbar background selector uses this class.
        /// </summary>
        public class ToolbarFontBgColorFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;
                genrap.reportschema.@base.Color bgColor = fo.tryGetBgColor();

                return ColorHelper.convertColorToChoosedColor(bgColor);
            }

            public ToolbarFontBgColorFilter(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // ToolbarFontBgColorFilter

        /// <summary>
        /// Foreground counterpart of FontBgColorFilter; it reads tryGetColor instead of
        /// tryGetBgColor.
        /// </summary>
        public class FontFgColorFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;

                genrap.reportschema.@base.Color color = fo.tryGetColor();
                return ColorHelper.convertColorToChoosedColor(color);
            }

            public FontFgColorFilter(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontFgColorFilter

        /// <summary>
        /// Same body as FontFgColorFilter; the toolbar foreground selector uses this class.
        /// </summary>
        public class ToolbarFontFgColorFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;

                genrap.reportschema.@base.Color color = fo.tryGetColor();
                return ColorHelper.convertColorToChoosedColor(color);
            }

            public ToolbarFontFgColorFilter(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // ToolbarFontFgColorFilter

        /// <summary>
        /// Passes the underline value through unconverted, unlike the colour filters, which convert
        /// theirs.
        /// </summary>
        public class UnderlineFilter : Filter
        {
            private FontMgr owner;

            public virtual object filter(object o)
            {
                FontOption fo = (FontOption)o;
                return fo.tryGetUnderline();
            }

            public UnderlineFilter(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // UnderlineFilter

        /// <summary>
        /// Takes the Underline chosen in the selector and always sends it wrapped as a value, never
        /// as none.
        /// </summary>
        public class UnderlineChangedProc : ArgProc
        {
            private FontMgr owner;

            public virtual void run(object o)
            {
                // The selector must deliver an Underline; any other type fails the cast.
                Underline u = (Underline)o;
                UnderlineOption newU = UnderlineOption.createValue(u);
                this.owner.fontMM.modify(FontModifyCmd.createUnderline(newU));
            }
            
            public UnderlineChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // UnderlineChangedProc

        /// <summary>
        /// Takes the plain string from the font-name action and sends it to fontMM as a font-name
        /// value.
        /// </summary>
        public class FontNameChangedProc : ArgProc
        {
            private FontMgr owner;

            public virtual void run(object o)
            {
                // The argument must be a string; the cast rejects any other type.
                string fn = (string)o;
                genrap.ui.appLogic.mgrs.types.FontNameOption newFn = genrap.ui.appLogic.mgrs.types.FontNameOption.createValue(fn);
                this.owner.fontMM.modify(FontModifyCmd.createFontName(newFn));
            }
            
            public FontNameChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontNameChangedProc

        /// <summary>
        /// Option-based name change. A value sends a font-name command, none sends nothing, and any
        /// other option state throws through Err.errM.
        /// </summary>
        public class FontNameListChangedProc : ArgProc
        {
            private FontMgr owner;

            public virtual void run(object o)
            {
                ObjectOption oo = (ObjectOption)o;
                // newFn starts as none, but it is only used after the value branch replaces it.
                genrap.ui.appLogic.mgrs.types.FontNameOption newFn = genrap.ui.appLogic.mgrs.types.FontNameOption.createNone();

                if (oo.isValue())
                {
                    string value = (string)oo.asValue();
                    newFn = genrap.ui.appLogic.mgrs.types.FontNameOption.createValue(value);
                    this.owner.fontMM.modify(FontModifyCmd.createFontName(newFn));
                }
                else if (oo.isNone())
                {
                    // No command is sent for none, so the font name stays as it is.
                    return;
                }
                else
                {
                    throw Err.errM(oo);
                }
            }

            public FontNameListChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontNameListChangedProc

        /// <summary>
        /// Turns a whole-point Integer into a point Length and sends it as a size value. For
        /// example, 12 becomes LengthHelper.createPt(12.0).
        /// </summary>
        public class FontSizeChangedProc : ArgProc
        {
            private FontMgr owner;

            public virtual void run(object o)
            {
                java.lang.Integer fs = (java.lang.Integer)o;
                Length newFs = LengthHelper.createPt(fs.doubleValue());
                genrap.ui.appLogic.mgrs.types.FontSizeOption newFso = genrap.ui.appLogic.mgrs.types.FontSizeOption.createValue(newFs);
                this.owner.fontMM.modify(FontModifyCmd.createFontSize(newFso));
            }
            
            public FontSizeChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontSizeChangedProc

        /// <summary>
        /// Unlike FontNameListChangedProc, this sends a command in both cases. A value becomes a
        /// point Length, and none is sent as FontSizeOption none.
        /// </summary>
        public class FontSizeListChangedProc : ArgProc
        {
            private FontMgr owner;

            public virtual void run(object o)
            {
                ObjectOption oo = (ObjectOption)o;
                // This default is what gets sent when the option is none.
                genrap.ui.appLogic.mgrs.types.FontSizeOption newFso = genrap.ui.appLogic.mgrs.types.FontSizeOption.createNone();

                if (oo.isValue())
                {
                    // #cast
                    java.lang.Integer fs = (java.lang.Integer)oo.asValue();
                    // Same conversion as FontSizeChangedProc: the Integer's double value is used
                    // as points.
                    Length newFs = LengthHelper.createPt(fs.doubleValue());
                    newFso = genrap.ui.appLogic.mgrs.types.FontSizeOption.createValue(newFs);
                }
                else if (oo.isNone())
                {
                    // keepitasis
                }
                else
                {
                    throw Err.errM(oo);
                }

                // Reached for both a value and none; the throw above keeps any other state from
                // getting here.
                this.owner.fontMM.modify(FontModifyCmd.createFontSize(newFso));
            }

            public FontSizeListChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontSizeListChangedProc

        /// <summary>
        /// Handles a background colour change from a ColorChooserContent. A none choice returns
        /// before anything is stored or modified.
        /// </summary>
        public class FontBgColorChangedProc : ArgProc
        {
            private FontMgr owner;

            public virtual void run(object o)
            {
                ColorChooserContent content = (ColorChooserContent)o;
                ChoosedColorOption cco = content.getColor();

                if (cco.isNone())
                {
                    return;
                } // if
                else if (cco.isColor())
                {
                    // User colours are saved to configMM before the font changes. Because of this
                    // order, they are already stored if the later modify call throws.
                    genrap.ui.compLib.types.RGBColors userColors = content.getUserColors();
                    this.owner.configMM.setUserColors(ColorHelper.convertUserColor(userColors));
                    // The chosen colour becomes a report colour through ColorHelper.toReportColor,
                    // with DEFAULT_BG_COLOR_OPT as its second argument.
                    genrap.reportschema.@base.Color newColor = ColorHelper.toReportColor(cco.asColor(), ColorHelper.DEFAULT_BG_COLOR_OPT);
                    genrap.ui.appLogic.mgrs.types.ColorOption newCo = genrap.ui.appLogic.mgrs.types.ColorOption.createValue(newColor);
                    // The background is always sent as a value, since the none case already
                    // returned.
                    this.owner.fontMM.modify(FontModifyCmd.createBgColor(newCo));
                } // if
                else
                {
                    // Any chooser state other than none or a colour throws through Err.errM.
                    throw Err.errM(cco);
                } // if
            }
            
            public FontBgColorChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontBgColorChangedProc

        /// <summary>
        /// Foreground twin of FontBgColorChangedProc. It saves the user colours first and then
        /// modifies, using DEFAULT_FG_COLOR_OPT and a createColor command.
        /// </summary>
        public class FontFgColorChangedProc : ArgProc
        {
            private FontMgr owner;

            public virtual void run(object o)
            {
                ColorChooserContent content = (ColorChooserContent)o;
                ChoosedColorOption cco = content.getColor();

                if (cco.isNone())
                {
                    return;
                } // if
                else if (cco.isColor())
                {
                    genrap.ui.compLib.types.RGBColors userColors = content.getUserColors();
                    this.owner.configMM.setUserColors(ColorHelper.convertUserColor(userColors));
                    genrap.reportschema.@base.Color newColor = ColorHelper.toReportColor(cco.asColor(), ColorHelper.DEFAULT_FG_COLOR_OPT);
                    genrap.ui.appLogic.mgrs.types.ColorOption newCo = genrap.ui.appLogic.mgrs.types.ColorOption.createValue(newColor);
                    // createColor sets the foreground; the background proc uses createBgColor.
                    this.owner.fontMM.modify(FontModifyCmd.createColor(newCo));
                } // if
                else
                {
                    throw Err.errM(cco);
                } // if
            }
            
            public FontFgColorChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // FontFgColorChangedProc

        /// <summary>
        /// Each run sends FontModifyCmd.createBold() with no value, so fontMM alone decides the
        /// resulting bold state.
        /// </summary>
        public class BoldChangedProc : Proc
        {
            private FontMgr owner;

            public virtual void run()
            {
                this.owner.fontMM.modify(FontModifyCmd.createBold());
            }
            
            public BoldChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // BoldChangedProc

        /// <summary>
        /// Sends createItalic() with no value, in the same way as BoldChangedProc.
        /// </summary>
        public class ItalicChangedProc : Proc
        {
            private FontMgr owner;

            public virtual void run()
            {
                this.owner.fontMM.modify(FontModifyCmd.createItalic());
            }
            
            public ItalicChangedProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // ItalicChangedProc

        /// <summary>
        /// Sends createDoubleStrike() with no value; DoubleStrikeFilter reflects the result through
        /// fontM.
        /// </summary>
        public class DoubleStrikeProc : Proc
        {
            private FontMgr owner;

            public virtual void run()
            {
                this.owner.fontMM.modify(FontModifyCmd.createDoubleStrike());
            }
            
            public DoubleStrikeProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // DoubleStrikeProc

        /// <summary>
        /// Sends createSingleStrike() with no value; SingleStrikeFilter reflects the result.
        /// </summary>
        public class SingleStrikeProc : Proc
        {
            private FontMgr owner;

            public virtual void run()
            {
                this.owner.fontMM.modify(FontModifyCmd.createSingleStrike());
            }
            
            public SingleStrikeProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // SingleStrikeProc

        /// <summary>
        /// Sends createSubscript() with no value; SubFilter reflects the result.
        /// </summary>
        public class SubProc : Proc
        {
            private FontMgr owner;

            public virtual void run()
            {
                this.owner.fontMM.modify(FontModifyCmd.createSubscript());
            }
            
            public SubProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // SubProc

        /// <summary>
        /// Sends createSupscript() with no value; SupFilter reflects the result.
        /// </summary>
        public class SupProc : Proc
        {
            private FontMgr owner;

            public virtual void run()
            {
                this.owner.fontMM.modify(FontModifyCmd.createSupscript());
            }
            
            public SupProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();

                } // if
            }
        } // SupProc

        /// <summary>
        /// Sends createShade() with no value; ShadeFilter reflects the result.
        /// </summary>
        public class ShadeProc : Proc
        {
            private FontMgr owner;

            public virtual void run()
            {
                this.owner.fontMM.modify(FontModifyCmd.createShade());
            }
            
            public ShadeProc(FontMgr enclosing_instance)
            {
                this.owner = enclosing_instance;

                if (enclosing_instance == null)
                {
                    throw new System.NullReferenceException();
                }
            }
        } // ShadeProc
    } // FontMgr
}
