/*
 * BorderMgr connects border-editing controls to a shared border model. Filter classes read the
 * current BdStyle from borderM and turn it into pen styles, thicknesses, colors and flags for
 * controls built by the CompsFactory. Control events become calls on borderMM: toggleBorder,
 * changeBorderLine, toggleAddBorderThickness or modifyBorder. The nested Proc and ArgProc classes
 * keep a reference back to the manager and read its fields only when they run. Each border edge is
 * toggled in two ways: a bare Proc kept as a field, and an Action whose checked state comes from a
 * BorderProc test on the same BdStyle.
 */
using com.ms.vjsharp.util;
using genrap.lang.helpers;
using static genrap.logic.intf.appliers.ConfigCmd;
using genrap.logic.intf.types;
using genrap.reportschema.@base;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using Color = genrap.ui.compLib.types.Color;
using ReportColor = genrap.reportschema.@base.Color;
using RGBColors = genrap.logic.intf.types.RGBColors;
using CompRGBColors = genrap.ui.compLib.types.RGBColors;
using LineStyle = genrap.reportschema.@base.LineStyle;

namespace genrap.ui.appLogic.mgrs
{
	//Źródło: Okienka -> akcje i modele dla okna Obramowanie
	public class BorderMgr
	{
		//Przetwarzanie akcji „Zastosuj do wszystkich” z okna dialogowego.
		public readonly Action allDialogBordersAction;

		//Przetwarzanie akcji „Zastosuj do obramowania zewnętrznego” z okna dialogowego.
		public readonly Action outerDialogBordersAction;

		//Przetwarzanie akcji „Zastosuj do obramowania składowych obiektów (wewnętrznego)” z okna dialogowego.
		public readonly Action innerDialogBordersAction;

		//Przetwarzanie akcji „Wyłącz obramowanie” z okna dialogowego.
		public readonly Action noneDialogBorderAction;

		//Przetwarzanie akcji „Zastosuj do górnej krawędzi bloku” z okna dialogowego.
		public readonly Action topDialogBorderAction;

		//Przetwarzanie akcji „Zastosuj do wewnętrznych krawędzi poziomych” z okna dialogowego.
		public readonly Action horizDialogBorderAction;

		//Przetwarzanie akcji „Zastosuj do dolnej krawędzi bloku” z okna dialogowego.
		public readonly Action bottomDialogBorderAction;

		//Przetwarzanie akcji „Zastosuj do lewej krawędzi bloku” z okna dialogowego.
		public readonly Action leftDialogBorderAction;

		//Przetwarzanie akcji „Zastosuj do wewnętrznych krawędzi pionowych” z okna dialogowego.
		public readonly Action vertDialogBorderAction;

		//Przetwarzanie akcji „Zastosuj do prawej krawędzi bloku” z okna dialogowego.
		public readonly Action rightDialogBorderAction;

		//akcja ustawienia we wszystkich ramkach obramowania i zastosowanie je do wszystkich zaznaczonych bloków
		public readonly ocean.common.Proc allBordersActionProc;

		//akcja ustawienia 4 ramek zewnętrznych obramowania i zastosowanie je do wszystkich zaznaczonych bloków
		public readonly ocean.common.Proc outerBordersActionProc;

		//akcja ustawienia wewnętrz bloków obramowania czyli ustawienie linii wewnętrznych i zastosowanie je do wszystkich zaznaczonych bloków
		public readonly ocean.common.Proc innerBordersActionProc;

		//ustawienie obramowania zerowego i zastosowanie do wszystkich zaznaczonych bloków
		public readonly ocean.common.Proc noneBorderActionProc;

		//Proces akcji: Przetwarzanie akcji „Zastosuj do górnej krawędzi bloku” z okna dialogowego.
		public readonly ocean.common.Proc topBorderActionProc;

		//Proces akcji: Przetwarzanie akcji „Zastosuj do wewnętrznych krawędzi pionowych” z okna dialogowego.
		public readonly ocean.common.Proc vertBorderActionProc;

		//Proces akcji: Przetwarzanie akcji „Zastosuj do dolnej krawędzi bloku” z okna dialogowego.
		public readonly ocean.common.Proc bottomBorderActionProc;

		//Proces akcji: Przetwarzanie akcji „Zastosuj do lewej krawędzi bloku” z okna dialogowego.
		public readonly ocean.common.Proc leftBorderActionProc;

		//Proces akcji: Przetwarzanie akcji „Zastosuj do wewnętrznych krawędzi poziomych” z okna dialogowego.
		public readonly ocean.common.Proc horizBorderActionProc;

		//Proces akcji: Przetwarzanie akcji „Zastosuj do prawej krawędzi bloku” z okna dialogowego.
		public readonly ocean.common.Proc rightBorderActionProc;

		//Przetwarzanie akcji „Więcej opcji” z okna dialogowego.
		public readonly Proc showBorderDialogActionProc;

		/// <summary>
		/// Shared enabled state, passed unchanged to every control and Action created here.
		/// </summary>
		private readonly Model enabled;

		/// <summary>
		/// Holds the current BdStyle. Every FilterModel built here, except the user-color one,
		/// reads from it.
		/// </summary>
		private readonly Model borderM;

		/// <summary>
		/// Receives every edit made through this manager: border toggles, line changes, the
		/// add-thickness toggle and whole-dialog modifications.
		/// </summary>
		private readonly BorderMM borderMM;

		/// <summary>
		/// Passed to every control the factory creates.
		/// </summary>
		private readonly Proc focusTransfer;

		private readonly ParentComp parentComp;

		private readonly CompsFactory cFactory;

		private readonly BrireRelmpsFactory gFactory;

		//Modele kresek obramowania
		private readonly Model thickValues;

		/// <summary>
		/// May be null. ShowBorderDialogProc then reports a failed operation instead of opening the
		/// dialog.
		/// </summary>
		private readonly StyleIntf borderGetterOrNull;

		/// <summary>
		/// Shows the failure message in ShowBorderDialogProc and is also handed to
		/// BorderStyleDialog.
		/// </summary>
		private readonly ErrorDialog dialog;

		//Ciąg do słownika tłumaczeń.
		public readonly Dictionary dictionary;

		/// <summary>
		/// Holds the user's custom colors as RGBColors. UserColorsFilter converts them for the
		/// color choosers.
		/// </summary>
		private Model userColorM;

		/// <summary>
		/// Stores the user palette whenever a color is picked in ColorChangedProc. It is also
		/// passed on to BorderStyleDialog.
		/// </summary>
		private MMIntf configMM;

		/// <summary>
		/// Opaque color built from 255,255,255. convertColor uses it in place of a transparent line
		/// when the caller asks for no real transparency.
		/// </summary>
		private static readonly Color FAKE_TRANSPARENT = Color.mkColor(255, 255, 255);


		/// <summary>
		/// Stores every dependency first. The nested procs read them through the manager only when
		/// run, so assignment order inside the constructor does not matter as long as it finishes
		/// first. Each dialog Action gets a fresh Proc from doXChanged() rather than reusing the
		/// matching field, but both forms call the same borderMM method.
		/// </summary>
		public BorderMgr(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, StyleIntf borderGetterOrNull, Model borderM, BorderMM borderMM, Model enabled, Proc focusTransfer, ErrorDialog dialog, Dictionary dictionary, Model userColorM, MMIntf configMM)
		{
			this.borderM = borderM;
			this.borderMM = borderMM;
			this.userColorM = userColorM;
			this.configMM = configMM;
			this.enabled = enabled;
			this.focusTransfer = focusTransfer;
			parentComp = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.borderGetterOrNull = borderGetterOrNull;
			this.dialog = dialog;
			this.dictionary = dictionary;
			// The nine thickness choices are built once and shared by every thickness combo this
			// manager creates.
			thickValues = new ConstModel(getThickness());
			allBordersActionProc = doAllChanged();
			outerBordersActionProc = doOuterChanged();
			innerBordersActionProc = doInnerChanged();
			noneBorderActionProc = doNoneChanged();
			topBorderActionProc = doTopChanged();
			horizBorderActionProc = doHorizontalChanged();
			bottomBorderActionProc = doBottomChanged();
			leftBorderActionProc = doLeftChanged();
			vertBorderActionProc = doVerticalChanged();
			rightBorderActionProc = doRightChanged();
			// Each dialog Action pairs a test that tells whether its edges are already drawn with
			// the toggle that changes them. It also gets its own icon.
			allDialogBordersAction = createBorderAction(borderM, enabled, getAllBorderForDialog(), doAllChanged(), IconsFunc.BORDER_ALL);
			outerDialogBordersAction = createBorderAction(borderM, enabled, getOuterBorderForDialog(), doOuterChanged(), IconsFunc.BORDER_OUTER);
			innerDialogBordersAction = createBorderAction(borderM, enabled, getInnerBorderForDialog(), doInnerChanged(), IconsFunc.BORDER_INNER);
			noneDialogBorderAction = createBorderAction(borderM, enabled, getNoneBorderForDialog(), doNoneChanged(), IconsFunc.BORDER_NONE);
			topDialogBorderAction = createBorderAction(borderM, enabled, getTopBorderForDialog(), doTopChanged(), IconsFunc.BORDER_TOP);
			horizDialogBorderAction = createBorderAction(borderM, enabled, getHorizBorderForDialog(), doHorizontalChanged(), IconsFunc.BORDER_HORIZ_INNER);
			bottomDialogBorderAction = createBorderAction(borderM, enabled, getBottomBorderForDialog(), doBottomChanged(), IconsFunc.BORDER_BOTTOM);
			leftDialogBorderAction = createBorderAction(borderM, enabled, getLeftBorderForDialog(), doLeftChanged(), IconsFunc.BORDER_LEFT);
			vertDialogBorderAction = createBorderAction(borderM, enabled, getVertBorderForDialog(), doVerticalChanged(), IconsFunc.BORDER_VERT_INNER);
			rightDialogBorderAction = createBorderAction(borderM, enabled, getRightBorderForDialog(), doRightChanged(), IconsFunc.BORDER_RIGHT);
			showBorderDialogActionProc = doShowBorderDialogProc();
		}


		/// <summary>
		/// Builds a dialog Action. Its selection model maps the current BdStyle through
		/// BorderFilter to a BoolOption taken from the getter test. The tooltip is a constant empty
		/// string and there is no shortcut.
		/// </summary>
		private Action createBorderAction(Model logic, Model enabled, BorderMgr.BorderProc getter, Proc setter, Image image)
		{
			// Recomputed from logic on each read, so the Action's checked state follows the model
			// without any explicit update.
			FilterModel model = new FilterModel(logic, new BorderMgr.BorderFilter(getter));
			ImageOption icon = ImageHelper.getImage(image);
			ConstModel tip = new ConstModel("");
			return new Action(setter, icon, Shortcut.createNone(), tip, enabled, model);
		}


		//Zmienia wszystkie linie obramowania na obramowanie jednolitej czarnej linii o grubości 1pkt.
		//(odtwarzanie pierwotnego stanu dla formatki „Właściwości obramowania”).
		public static BdStyle createInitBorder()
		{
			LineStyle borderLineStyle = LineStyle.createSolid();
			Length borderThickness = LengthHelper.createPt(1.0);
			string colorHelper = ColorHelper.toString(RGB.create(0, 0, 0));
			ReportColor blackColor = ReportColor.createColor(colorHelper);
			BorderLine borderLine = BorderLine.create(borderLineStyle, borderThickness, blackColor);
			// The same solid one-point black line is passed to all seven line positions. The last
			// argument is null.
			return BdStyle.create(borderLine, borderLine, borderLine, borderLine, borderLine, borderLine, borderLine, null);
		}


		//Informuje, czy obiekt dodaje do obramowania grubość obramowania (pt)
		public static BoolOption createInitAddBorderThickness()
		{
			// The initial add-thickness flag is "none", meaning no value is set, rather than true
			// or false.
			return BoolOption.createNone();
		}


		/// <summary>
		/// The combo form always shows real transparency. The list form lets the caller choose.
		/// </summary>
		public virtual CompHandle createLineStyleComboControl()
		{
			return createLineStyleControl(true, true);
		}


		public virtual CompHandle createLineStyleListControl(bool realTransparent)
		{
			return createLineStyleControl(false, realTransparent);
		}


		/// <summary>
		/// The combo and list pickers report changes in different shapes. The combo sends a bare
		/// DashStyle to DashStyleChangedProc. The list sends an ObjectOption wrapping a PenStyle to
		/// ListDashStyleChangedProc. That is why each gets its own ArgProc.
		/// </summary>
		private CompHandle createLineStyleControl(bool combo, bool realTransparent)
		{
			Filter getter = new BorderMgr.PenStyleFilter(this, realTransparent);
			Model model = new FilterModel(borderM, getter);
			CompHandle result;
			if (combo)
			{
				result = cFactory.createComboPenSel(model, doDashStyleChanged(), enabled, focusTransfer);
			}
			else
			{
				result = cFactory.createListPenSel(model, doListDashStyleChanged(), enabled, focusTransfer);
			}
			return result;
		}


		/// <summary>
		/// The combo shows the current thickness through ThicknessFilter, offers the nine lengths
		/// in thickValues, and labels each one with ThicknessListFilter. A pick arrives as a Length
		/// in ThicknessChangedProc.
		/// </summary>
		public virtual CompHandle createThicknessControl()
		{
			Filter model = new BorderMgr.ThicknessFilter(this);
			ListFilter getter = new BorderMgr.ThicknessListFilter(this);
			ListAction action = new ListAction(doThicknessChanged(), enabled, new FilterModel(borderM, model), thickValues, getter);
			return cFactory.createComboBox(action, focusTransfer);
		}


		/// <summary>
		/// The current color is read with real transparency. The caption for the transparent option
		/// comes from the dictionary.
		/// </summary>
		public virtual CompHandle createColorControl(int colorChooserWidth)
		{
			Model selectedColorModel = getSelectedColorModel();
			Model userColorModel = getUserColorsModel();
			return cFactory.createColorSel(parentComp, selectedColorModel, userColorModel, doColorChangedProc(), enabled, RGBColorOption.createNone(), ColorHelper.getBaseRGBColors(), focusTransfer, dictionary.get(OtherlabelDictLabelKeys.getTransparent()), dictionary, colorChooserWidth);
		}


		public virtual CompHandle createToolbarColorControl()
		{
			Model selectedColorModel = getSelectedColorModel();
			Model userColorModel = getUserColorsModel();
			ImageOption icon = ImageHelper.getImage(IconsFunc.TOOLBAR_BORDER_LINE_COLOR_CHOOSER_ICON);
			// The tooltip text is built from the color-chooser key together with the line label
			// from the same dictionary.
			Model tip = dictionary.get(TooltipDictLabelKeys.getToolbarColorChooser(), dictionary.get(TooltipDictLabelKeys.getToolbarLine()));
			return cFactory.createToolbarColorSel(parentComp, selectedColorModel, userColorModel, doColorChangedProc(), enabled, RGBColorOption.createNone(), ColorHelper.getBaseRGBColors(), focusTransfer, dictionary.get(OtherlabelDictLabelKeys.getTransparent()), dictionary, icon, tip);
		}


		private Model getSelectedColorModel()
		{
			return new FilterModel(borderM, new BorderMgr.SelectedColorFilter(this));
		}


		/// <summary>
		/// Reads userColorM, not borderM. The palette therefore changes only when configMM stores
		/// new user colors.
		/// </summary>
		private Model getUserColorsModel()
		{
			return new FilterModel(userColorM, new BorderMgr.UserColorsFilter(this));
		}


		public virtual CompHandle createAddBorderThicknessControl()
		{
			Proc action1 = doChangeAddBorderThickness();
			ImageOption image = ImageOption.createNone();
			Shortcut shortcut = Shortcut.createNone();
			Model tip = dictionary.get(TooltipDictLabelKeys.getAddBorderthickness());
			Filter getter = new BorderMgr.AddBorderThicknessFilter(this);
			Model selection = new FilterModel(borderM, getter);
			Action action = new Action(action1, image, shortcut, tip, enabled, selection);
			return cFactory.createCheckBox(action, focusTransfer);
		}


		public virtual Model getEnabled()
		{
			return enabled;
		}


		private Proc doChangeAddBorderThickness()
		{
			return new BorderMgr.AddBorderThicknessProc(this);
		}


		private Proc doShowBorderDialogProc()
		{
			return new BorderMgr.ShowBorderDialogProc(this);
		}


		private ArgProc doListDashStyleChanged()
		{
			return new BorderMgr.ListDashStyleChangedProc(this);
		}


		private ArgProc doDashStyleChanged()
		{
			return new BorderMgr.DashStyleChangedProc(this);
		}


		private ArgProc doThicknessChanged()
		{
			return new BorderMgr.ThicknessChangedProc(this);
		}


		private ArgProc doColorChangedProc()
		{
			return new BorderMgr.ColorChangedProc(this);
		}


		private Proc doAllChanged()
		{
			return new BorderMgr.AllChangedProc(this);
		}


		private Proc doOuterChanged()
		{
			return new BorderMgr.OuterChangedProc(this);
		}


		private Proc doInnerChanged()
		{
			return new BorderMgr.InnerChangedProc(this);
		}


		private Proc doNoneChanged()
		{
			return new BorderMgr.NoneChangedProc(this);
		}


		private Proc doTopChanged()
		{
			return new BorderMgr.TopChangedProc(this);
		}


		private Proc doVerticalChanged()
		{
			return new BorderMgr.VerticalChangedProc(this);
		}


		private Proc doBottomChanged()
		{
			return new BorderMgr.BottomChangedProc(this);
		}


		private Proc doLeftChanged()
		{
			return new BorderMgr.LeftChangedProc(this);
		}


		private Proc doHorizontalChanged()
		{
			return new BorderMgr.HorizontalChangedProc(this);
		}


		private Proc doRightChanged()
		{
			return new BorderMgr.RightChangedProc(this);
		}


		/// <summary>
		/// Computes the preview pen. The thickness goes to logical pixels and back to pixels, both
		/// at 96 dpi. The color goes through convertColor and the line style through getDashStyle.
		/// </summary>
		private static PenStyle getPenStyleFromModel(BdStyle style, bool realTransparent)
		{
			BorderLine borderLine = style.getBdLine();
			int pixels = LengthHelper.logpx2px(LengthHelper.calcLogPx(borderLine.getThickness(), 96.0), 96.0);
			Color color = BorderMgr.convertColor(borderLine.getColor(), realTransparent);
			DashStyle dash = BorderMgr.getDashStyle(borderLine.getLineStyle());
			return PenStyle.create(dash, pixels, color);
		}


		/// <summary>
		/// Maps the four drawn styles one to one. Any other style, including none, is logged
		/// through Err.info and shown as solid.
		/// </summary>
		private static DashStyle getDashStyle(LineStyle style)
		{
			DashStyle result;
			if (style.isSolid())
			{
				result = DashStyle.createSolid();
			}
			else
			{
				if (style.isDashed())
				{
					result = DashStyle.createDashed();
				}
				else
				{
					if (style.isDotted())
					{
						result = DashStyle.createDotted();
					}
					else
					{
						if (style.isDotdash())
						{
							result = DashStyle.createDotdash();
						}
						else
						{
							Err.info("Cann't recognize style : " + style);
							result = DashStyle.createSolid();
						}
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Inverse of getDashStyle. An unrecognized dash is logged and stored as a solid line.
		/// </summary>
		private static LineStyle getLineStyle(DashStyle dash)
		{
			LineStyle result;
			if (dash.isSolid())
			{
				result = LineStyle.createSolid();
			}
			else
			{
				if (dash.isDashed())
				{
					result = LineStyle.createDashed();
				}
				else
				{
					if (dash.isDotted())
					{
						result = LineStyle.createDotted();
					}
					else
					{
						if (dash.isDotdash())
						{
							result = LineStyle.createDotdash();
						}
						else
						{
							Err.info("Cann't recognize style : " + dash);
							result = LineStyle.createSolid();
						}
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Builds the combo label. The whole part is followed by a space, or replaced by three
		/// spaces when it is zero. Quarter fractions become the symbols ¼, ½ and ¾, and a zero
		/// fraction becomes two spaces. A space and the unit come last. For example 2.25 gives "2
		/// ¼", 0.25 gives "   ¼", and 3.0 gives "3" followed by padding, each then followed by the
		/// unit.
		/// </summary>
		private static string convertThickness(Length l)
		{
			int integerPart = Utilities.doubleToInt(l.getValue());
			double rest = l.getValue() - integerPart;
			string s;
			if (integerPart > 0)
			{
				s = integerPart + " ";
			}
			else
			{
				s = "   ";
			}
			// Exact comparisons work for the listed values because 0.25, 0.5 and 0.75 are exact in
			// binary floating point.
			if (rest != 0.0)
			{
				if (rest == 0.25)
				{
					s += "¼";
				}
				else
				{
					if (rest == 0.5)
					{
						s += "½";
					}
					else
					{
						if (rest == 0.75)
						{
							s += "¾";
						}
						else
						{
							s = s + "." + rest;
						}
					}
				}
			}
			else
			{
				s += "  ";
			}
			s = s + " " + l.getUnit();
			return s;
		}


		/// <summary>
		/// Nine point thicknesses in ascending order. Their fractional parts are all 0, 0.25, 0.5
		/// or 0.75, so convertThickness can render each one with a fraction symbol.
		/// </summary>
		private static Length[] getThickness()
		{
			return new[]
			{
				LengthHelper.createPt(0.25),
				LengthHelper.createPt(0.5),
				LengthHelper.createPt(0.75),
				LengthHelper.createPt(1.0),
				LengthHelper.createPt(1.5),
				LengthHelper.createPt(2.25),
				LengthHelper.createPt(3.0),
				LengthHelper.createPt(4.5),
				LengthHelper.createPt(6.0)
			};
		}


		private static Length getThicknessFromModel(BdStyle style)
		{
			BorderLine borderLine = style.getBdLine();
			return borderLine.getThickness();
		}


		/// <summary>
		/// Turns the nullable Boolean from the style into a BoolOption, so a missing value is kept
		/// distinct from false.
		/// </summary>
		private static BoolOption getAddBorderThickness(BdStyle style)
		{
			java.lang.Boolean addBorderThickness = style.tryGetAddBorderThickness();
			return BoolOptionHelper.getOption(addBorderThickness);
		}


		private static Color getColorFromModel(BdStyle style, bool realTransparent)
		{
			ReportColor reportColor = style.getBdLine().getColor();
			return BorderMgr.convertColor(reportColor, realTransparent);
		}


		/// <summary>
		/// A transparent color becomes either a real transparent color or FAKE_TRANSPARENT,
		/// depending on realTransparent. A defined color is converted by ColorHelper. Any other
		/// kind of report color throws through Err.err().
		/// </summary>
		private static Color convertColor(ReportColor rc, bool realTransparent)
		{
			Color result;
			if (rc.isTransparent())
			{
				if (realTransparent)
				{
					result = Color.createTransparent();
				}
				else
				{
					result = BorderMgr.FAKE_TRANSPARENT;
				}
			}
			else
			{
				if (rc.isColor())
				{
					result = ColorHelper.toColor(rc.asColor());
				}
				else
				{
					throw Err.err();
				}
			}
			return result;
		}


		private static BorderMgr.BorderProc getAllBorderForDialog()
		{
			return new BorderMgr.AllBorderTest();
		}


		private static BorderMgr.BorderProc getOuterBorderForDialog()
		{
			return new BorderMgr.OuterBorderTest();
		}


		private static BorderMgr.BorderProc getInnerBorderForDialog()
		{
			return new BorderMgr.InnerBorderTest();
		}


		private static BorderMgr.BorderProc getNoneBorderForDialog()
		{
			return new BorderMgr.NoneBorderTest();
		}


		private static BorderMgr.BorderProc getTopBorderForDialog()
		{
			return new BorderMgr.TopBorderTest();
		}


		private static BorderMgr.BorderProc getVertBorderForDialog()
		{
			return new BorderMgr.VertBorderTest();
		}


		private static BorderMgr.BorderProc getBottomBorderForDialog()
		{
			return new BorderMgr.BottomBorderTest();
		}


		private static BorderMgr.BorderProc getLeftBorderForDialog()
		{
			return new BorderMgr.LeftBorderTest();
		}


		private static BorderMgr.BorderProc getHorizBorderForDialog()
		{
			return new BorderMgr.HorizBorderTest();
		}


		private static BorderMgr.BorderProc getRightBorderForDialog()
		{
			return new BorderMgr.RightBorderTest();
		}


		/// <summary>
		/// Tells whether a line is drawn. A missing line (null) or the none style counts as not
		/// drawn. The four visible styles count as drawn, and any other style throws.
		/// </summary>
		private static bool notNone(BorderLine bdOrNull)
		{
			if (bdOrNull == null)
			{
				return false;
			}
			LineStyle style = bdOrNull.getLineStyle();
			if (style.isDashed() || style.isDotdash() || style.isDotted() || style.isSolid())
			{
				return true;
			}
			if (style.isNone())
			{
				return false;
			}
			throw Err.err();
		}

		/// <summary>
		/// Adapts a BorderProc test to the Filter interface, so a FilterModel can expose it as the
		/// checked state of a dialog Action.
		/// </summary>
		private class BorderFilter : Filter
		{
			//Metoda sprawdzająca czy zawartość kontrolki spełnia określone kryteria.
			public virtual object filter(object o)
			{
				// The model value is assumed to be a BdStyle. Any other type fails at this cast.
				BdStyle bdStyle = (BdStyle)o;
				bool result = proc.run(bdStyle);
				return BoolOptionHelper.getOption(result);
			}


			public BorderFilter(BorderMgr.BorderProc proc)
			{
				Err.errN(proc);
				this.proc = proc;
			}

			private readonly BorderMgr.BorderProc proc;
		}

		/// <summary>
		/// Turns the current BdStyle into the PenStyle shown by the line-style pickers.
		/// realTransparent decides how a transparent color is previewed.
		/// </summary>
		public class PenStyleFilter : Filter
		{
			private BorderMgr mgr;

			public readonly bool realTransparent;

			public virtual object filter(object o)
			{
				BdStyle style = (BdStyle)o;
				return BorderMgr.getPenStyleFromModel(style, realTransparent);
			}


			public PenStyleFilter(BorderMgr mgr, bool realTransparent)
			{
				this.mgr = mgr;
				this.realTransparent = realTransparent;
			}
		}

		public class ThicknessFilter : Filter
		{
			private BorderMgr mgr;

			public virtual object filter(object o)
			{
				BdStyle style = (BdStyle)o;
				return BorderMgr.getThicknessFromModel(style);
			}


			public ThicknessFilter(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		/// <summary>
		/// Produces only a text label for each thickness choice. The other three ListItem fields
		/// are null.
		/// </summary>
		public class ThicknessListFilter : ListFilter
		{
			private BorderMgr mgr;

			public virtual ListItem convert(object o)
			{
				Length l = (Length)o;
				return ListItem.create(BorderMgr.convertThickness(l), null, null, null);
			}


			public ThicknessListFilter(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		/// <summary>
		/// Always reads the color with real transparency, so the chooser sees a transparent line as
		/// transparent and not as FAKE_TRANSPARENT.
		/// </summary>
		public class SelectedColorFilter : Filter
		{
			private BorderMgr mgr;

			public virtual object filter(object o)
			{
				BdStyle style = (BdStyle)o;
				Color color = BorderMgr.getColorFromModel(style, true);
				return ColorHelper.convertColorToChoosedColor(color);
			}


			public SelectedColorFilter(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class UserColorsFilter : Filter
		{
			private BorderMgr mgr;

			public virtual object filter(object o)
			{
				RGBColors reportRGBColors = (RGBColors)o;
				return ColorHelper.convertUserColor(reportRGBColors);
			}


			public UserColorsFilter(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class AddBorderThicknessFilter : Filter
		{
			private BorderMgr mgr;

			public virtual object filter(object o)
			{
				BdStyle style = (BdStyle)o;
				return BorderMgr.getAddBorderThickness(style);
			}


			public AddBorderThicknessFilter(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class AddBorderThicknessProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleAddBorderThickness();
			}


			public AddBorderThicknessProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class ShowBorderDialogProc : Proc
		{
			private BorderMgr mgr;

			/// <summary>
			/// The current style is read before the dialog opens and passed to it. The dialog also
			/// needs a BorderModify from the style getter. Without a getter, or when the getter
			/// returns null, the user sees a failure message and nothing changes.
			/// </summary>
			public virtual void run()
			{
				BdStyle bdStyle = (BdStyle)mgr.borderM.get();
				BorderModify bdModify = null;
				StyleIntf borderGetterOrNull = mgr.borderGetterOrNull;
				if (borderGetterOrNull != null)
				{
					bdModify = borderGetterOrNull.tryGetBorderStyle();
				}
				if (bdModify == null)
				{
					mgr.dialog.showOperationFailed();
					return;
				}
				bdModify = BorderStyleDialog.tryShow(mgr.parentComp, mgr.cFactory, mgr.gFactory, mgr.dialog, bdModify, bdStyle, mgr.borderMM, mgr.dictionary, mgr.userColorM, mgr.configMM);
				// Only a non-null result from the dialog is applied to borderMM.
				if (bdModify != null)
				{
					mgr.borderMM.modifyBorder(bdModify);
				}
			}


			public ShowBorderDialogProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class ListDashStyleChangedProc : ArgProc
		{
			private BorderMgr mgr;

			/// <summary>
			/// A value option carries a PenStyle, and only its dash is used. Thickness and color
			/// are passed as null, so the change fills only the style slot. A none option does
			/// nothing, and any other option kind throws.
			/// </summary>
			public virtual void run(object o)
			{
				ObjectOption option = (ObjectOption)o;
				if (option.isValue())
				{
					PenStyle penStyle = (PenStyle)option.asValue();
					LineStyle lineStyle = BorderMgr.getLineStyle(penStyle.getDash());
					BorderLineModify borderLine = BorderLineModify.create(lineStyle, null, null);
					mgr.borderMM.changeBorderLine(borderLine);
					return;
				}
				if (!option.isNone())
				{
					throw Err.errM(option);
				}
			}


			public ListDashStyleChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class DashStyleChangedProc : ArgProc
		{
			private BorderMgr mgr;

			public virtual void run(object o)
			{
				DashStyle dash = (DashStyle)o;
				LineStyle lineStyle = BorderMgr.getLineStyle(dash);
				BorderLineModify borderLine = BorderLineModify.create(lineStyle, null, null);
				mgr.borderMM.changeBorderLine(borderLine);
			}


			public DashStyleChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class ThicknessChangedProc : ArgProc
		{
			private BorderMgr mgr;

			/// <summary>
			/// The control passes the picked Length directly. Style and color are left null in the
			/// modification.
			/// </summary>
			public virtual void run(object o)
			{
				BorderLineModify borderLine = BorderLineModify.create(null, (Length)o, null);
				mgr.borderMM.changeBorderLine(borderLine);
			}


			public ThicknessChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class ColorChangedProc : ArgProc
		{
			private BorderMgr mgr;

			/// <summary>
			/// Does nothing when no color was chosen. For a chosen color, the chooser's user
			/// palette is saved to configMM first. The color is then converted with the default
			/// border color option and applied as a color-only line change. Any other option kind
			/// throws.
			/// </summary>
			public virtual void run(object o)
			{
				ColorChooserContent content = (ColorChooserContent)o;
				ChoosedColorOption option = content.getColor();
				if (option.isNone())
				{
					return;
				}
				if (option.isColor())
				{
					CompRGBColors reportUserColors = content.getUserColors();
					RGBColors reportUserColorsIntf = ColorHelper.convertUserColor(reportUserColors);
					mgr.configMM.setUserColors(reportUserColorsIntf);
					ReportColor reportColor = ColorHelper.toReportColor(option.asColor(), ColorHelper.DEFAULT_BORDER_COLOR_OPT);
					BorderLineModify color = BorderLineModify.create(null, null, reportColor);
					mgr.borderMM.changeBorderLine(color);
					return;
				}
				throw Err.errM(option);
			}


			public ColorChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		/// <summary>
		/// This and the following Proc classes differ only in the BorderQualifier they pass to
		/// toggleBorder. The qualifier selects which edges are toggled.
		/// </summary>
		public class AllChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createAll());
			}


			public AllChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class OuterChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createOuter());
			}


			public OuterChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class InnerChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createInner());
			}


			public InnerChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class NoneChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createNone());
			}


			public NoneChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class TopChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createTop());
			}


			public TopChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class VerticalChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createVertInner());
			}


			public VerticalChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class BottomChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createBottom());
			}


			public BottomChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class LeftChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createLeft());
			}


			public LeftChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class HorizontalChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createHorizInner());
			}


			public HorizontalChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		public class RightChangedProc : Proc
		{
			private BorderMgr mgr;

			public virtual void run()
			{
				mgr.borderMM.toggleBorder(BorderQualifier.createRight());
			}


			public RightChangedProc(BorderMgr mgr)
			{
				this.mgr = mgr;
			}
		}

		/// <summary>
		/// True only when all six lines are drawn: the four outer edges and both inner directions.
		/// </summary>
		public class AllBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetLeft()) && BorderMgr.notNone(bdStyle.tryGetRight()) && BorderMgr.notNone(bdStyle.tryGetBottom()) && BorderMgr.notNone(bdStyle.tryGetTop()) && BorderMgr.notNone(bdStyle.tryGetVertInner()) && BorderMgr.notNone(bdStyle.tryGetHorizInner());
			}
		}

		/// <summary>
		/// Checks only the four outer edges. Inner lines do not affect the result.
		/// </summary>
		public class OuterBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetLeft()) && BorderMgr.notNone(bdStyle.tryGetRight()) && BorderMgr.notNone(bdStyle.tryGetBottom()) && BorderMgr.notNone(bdStyle.tryGetTop());
			}
		}

		public class InnerBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetVertInner()) && BorderMgr.notNone(bdStyle.tryGetHorizInner());
			}
		}

		/// <summary>
		/// True only when none of the six lines is drawn. Missing lines count as not drawn.
		/// </summary>
		public class NoneBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return !BorderMgr.notNone(bdStyle.tryGetLeft()) && !BorderMgr.notNone(bdStyle.tryGetRight()) && !BorderMgr.notNone(bdStyle.tryGetBottom()) && !BorderMgr.notNone(bdStyle.tryGetHorizInner()) && !BorderMgr.notNone(bdStyle.tryGetVertInner()) && !BorderMgr.notNone(bdStyle.tryGetTop());
			}
		}

		public class TopBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetTop());
			}
		}

		public class VertBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetVertInner());
			}
		}

		public class BottomBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetBottom());
			}
		}

		public class LeftBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetLeft());
			}
		}

		public class HorizBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetHorizInner());
			}
		}

		public class RightBorderTest : BorderMgr.BorderProc
		{
			public virtual bool run(BdStyle bdStyle)
			{
				return BorderMgr.notNone(bdStyle.tryGetRight());
			}
		}

		/// <summary>
		/// Predicate on the current BdStyle. BorderFilter wraps it to give the checked state of a
		/// dialog Action.
		/// </summary>
		private interface BorderProc
		{
			bool run(BdStyle style);
		}
	}
}
