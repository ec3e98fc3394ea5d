/*
 * Runs a modal dialog for choosing a report background: none, solid fill, gradient fill, or a
 * wallpaper image with a file path and positioning. State lives in a NianioInvoker that starts
 * from the style passed in. Every control derives its value from one cached UI model, uiM, through
 * small Filter classes, and writes back only by posting BackgroundStyleCmd values through doPost.
 * The state function, BackgroundStyleDialogFunc, answers each command with a new state plus
 * external commands. applyExternal carries those out: closing the dialog, storing the result,
 * checking an image file or opening a file browser, some of which post further commands. tryShow
 * builds the dialog, shows it modally and returns the stored result, which stays null unless a
 * create-result command arrived.
 */
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.reportschema.document;
using ocean.models;
using genrap.reportschema.@base;
using genrap.ui.framework.types;
using genrap.ui.framework;
using genrap.ui.compLib.types;
using genrap.ui.compLib.@base;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.appLogic.mgrs.backgrounds.types;
using genrap.ui.appLogic.mgrs.backgrounds.intf;
using genrap.ui.appLogic.layouts;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.mgrs.backgrounds.nianio;
using genrap.ui.appLogic.mgrs.backgrounds.helpers;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.logic.intf;
using genrap.logic.intf.types;
using RGBColors = genrap.logic.intf.types.RGBColors;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.mgrs.backgrounds.dialogs
{
	/// <summary>
	/// A new instance is built for each call to tryShow and is shown once by tryDoShow, which
	/// disposes its content afterwards.
	/// </summary>
	public class BackgroundStyleDialog
	{
		/// <summary>
		/// Turns raw dialog state into the UI value that every other model in the dialog filters.
		/// The preview size goes in so the preview commands it holds match the size of the preview
		/// view.
		/// </summary>
		public class UIFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return BackgroundStyleDialogFunc.getUI((BackgroundStyleState)o, genrap.ui.appLogic.mgrs.backgrounds.helpers.DialogConsts.PREVIEW_SIZE);
			}
			public UIFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Reads the preview drawing commands from the derived UI value, not from raw state, so the
		/// preview follows the same caching as the other controls.
		/// </summary>
		public class PreviewFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return ((BackgroundStyleDialogInputs)o).getPreviewCmds();
			}
			public PreviewFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Installed as the dialog's close handler in the constructor; its close answers true and
		/// posts no command, so the state function is not told about this way of closing.
		/// </summary>
		class MyCloseHandler : CloseHandler
		{
			private BackgroundStyleDialog parent;
			/*synthetic*/ 
			private BackgroundStyleDialog outer;
			public MyCloseHandler(BackgroundStyleDialog a, BackgroundStyleDialog parent)
			{
				outer = a;
				if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
				this.parent = parent;
			}
			public virtual bool close()
			{
				return true;
			}
		}
		/// <summary>
		/// Built by createCloseHandler; sends the close request through the state machine as a
		/// command and returns false. Any actual closing then comes from a close-dialog external
		/// command handled in applyExternal.
		/// </summary>
		public class CloseCmdHandler : CloseHandler
		{
			private BackgroundStyleDialog outer;
			public virtual bool close()
			{
				this.outer.doPost(BackgroundStyleCmd.createCloseCmd());
				return false;
			}
			public CloseCmdHandler(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Header text colour per header case: black for the prompt and no-selection cases, red for
		/// both error cases. Any other variant throws through Err.errM.
		/// </summary>
		public class HeaderColorFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				BackgroundStyleDialogHeader a = ((BackgroundStyleDialogInputs)o).getHeader();
				object b;
				if (a.isDisplPrompt())
				{
					b = ColorHelper.BLACK;
				}
				else
				{
					if (a.isDisplNoSelection())
					{
						b = ColorHelper.BLACK;
					}
					else
					{
						if (a.isDisplErrorImageFilePath())
						{
							b = ColorHelper.RED;
						}
						else
						{
							if (a.isDisplErrorNoImageFilePath())
							{
								b = ColorHelper.RED;
							}
							else
							{
								throw Err.errM((object)a);
							}
						}
					}
				}
				return b;
			}
			public HeaderColorFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Uses the outer dialog's getHeaderMsg, so header colour and header text come from the
		/// same header value.
		/// </summary>
		public class HeaderMsgFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return this.outer.getHeaderMsg(((BackgroundStyleDialogInputs)o).getHeader());
			}
			public HeaderMsgFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Setter for the positioning combo box; the argument is one of the three ImagePositioning
		/// values held in positioningM.
		/// </summary>
		public class SetImagePositioningProc : ArgProc
		{
			private BackgroundStyleDialog outer;
			public void run(object o)
			{
				this.outer.doPost(BackgroundStyleCmd.createSetImagePositioningCmd((ImagePositioning)o));
			}
			public SetImagePositioningProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Gives each positioning value its label from the dictionary. Any variant other than
		/// stretched, centered or tiled throws, so a new variant needs a branch here.
		/// </summary>
		public class ImagePositioningListFilter : ListFilter
		{
			private BackgroundStyleDialog outer;
			public ListItem convert(object o)
			{
				ImagePositioning a = (ImagePositioning)o;
				ListItem b;
				if (a.isStretched())
				{
					b = ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString((object)this.outer.dictionary.get(ControlconstDictLabelKeys.getBackgroundDialogWallpaperPositioningStretched()).get()), (string)null, (string)null, (java.lang.Integer)null);
				}
				else
				{
					if (a.isCentered())
					{
						b = ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString((object)this.outer.dictionary.get(ControlconstDictLabelKeys.getBackgroundDialogWallpaperPositioningCentered()).get()), (string)null, (string)null, (java.lang.Integer)null);
					}
					else
					{
						if (a.isTiled())
						{
							b = ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString((object)this.outer.dictionary.get(ControlconstDictLabelKeys.getBackgroundDialogWallpaperPositioningTiled()).get()), (string)null, (string)null, (java.lang.Integer)null);
						}
						else
						{
							throw Err.errM((object)a);
						}
					}
				}
				return b;
			}
			public ImagePositioningListFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		public class ImagePositioningFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return ((BackgroundStyleDialogInputs)o).getImagePositioning();
			}
			public ImagePositioningFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		public class BrowseButtonPressedProc : Proc
		{
			private BackgroundStyleDialog outer;
			public void run()
			{
				this.outer.doPost(BackgroundStyleCmd.createRequestBrowseImageFilePath());
			}
			public BrowseButtonPressedProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Current image path text shown in the path text box.
		/// </summary>
		public class ImageFilePathFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return ((BackgroundStyleDialogInputs)o).getImageFilePath();
			}
			public ImageFilePathFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Text box setter; the typed value is converted to a string and sent as a set-path
		/// command.
		/// </summary>
		public class SetImageFilePathProc : ArgProc
		{
			private BackgroundStyleDialog outer;
			public void run(object param)
			{
				this.outer.doPost(BackgroundStyleCmd.createSetImageFilePathCmd(com.ms.vjsharp.lang.VerifierFix.genCastToString(param)));
			}
			public SetImageFilePathProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Enables the path box, the browse button and the positioning combo, which all share
		/// wallpaperControlsEnabledM. The result is TRUE only when the wallpaper style is selected;
		/// none, solid and gradient give FALSE.
		/// </summary>
		public class WallpaperControlsEnabledFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				SelectedBackgroundStyle a = ((BackgroundStyleDialogInputs)o).getSelectedStyle();
				object b;
				if (a.isNone())
				{
					b = java.lang.Boolean.FALSE;
				}
				else
				{
					if (a.isSolidFill())
					{
						b = java.lang.Boolean.FALSE;
					}
					else
					{
						if (a.isGradientFill())
						{
							b = java.lang.Boolean.FALSE;
						}
						else
						{
							if (a.isWallpaper())
							{
								b = java.lang.Boolean.TRUE;
							}
							else
							{
								throw Err.errM((object)a);
							}
						}
					}
				}
				return b;
			}
			public WallpaperControlsEnabledFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Converts the shared user colour list (RGBColors) into the form the colour selectors
		/// take.
		/// </summary>
		public class UserColorsFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				RGBColors a = (RGBColors)o;
				return ColorHelper.convertUserColor(a);
			}
			public UserColorsFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		public class SolidFillColorFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return ((BackgroundStyleDialogInputs)o).getSolidFillColor();
			}
			public SolidFillColorFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Handles a pick from the solid fill colour chooser. A "none" choice posts nothing, so the
		/// state keeps its previous colour. A real colour is converted with
		/// ColorHelper.toReportColor, with no RGB option as the second argument, and sent as a
		/// set-solid-fill command.
		/// </summary>
		public class SetSolidFillColorProc : ArgProc
		{
			private BackgroundStyleDialog outer;
			public void run(object param)
			{
				ColorChooserContent a = (ColorChooserContent)param;
				ChoosedColorOption b = a.getColor();
				if (b.isNone())
				{
				}
				else
				{
					if (b.isColor())
					{
						genrap.reportschema.@base.Color c = ColorHelper.toReportColor(b.asColor(), RGBColorOption.createNone());
						this.outer.doPost(BackgroundStyleCmd.createSetSolidFillCmd(c));
					}
					else
					{
						throw Err.errM((object)b);
					}
				}
			}
			public SetSolidFillColorProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// TRUE only while solid fill is the selected style; it enables the solid fill colour
		/// chooser.
		/// </summary>
		public class SolidFillControlsEnabledFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				SelectedBackgroundStyle a = ((BackgroundStyleDialogInputs)o).getSelectedStyle();
				object b;
				if (a.isNone())
				{
					b = java.lang.Boolean.FALSE;
				}
				else
				{
					if (a.isSolidFill())
					{
						b = java.lang.Boolean.TRUE;
					}
					else
					{
						if (a.isGradientFill())
						{
							b = java.lang.Boolean.FALSE;
						}
						else
						{
							if (a.isWallpaper())
							{
								b = java.lang.Boolean.FALSE;
							}
							else
							{
								throw Err.errM((object)a);
							}
						}
					}
				}
				return b;
			}
			public SolidFillControlsEnabledFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		public class GradientFillColor1Filter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return ((BackgroundStyleDialogInputs)o).getGradientFillColor1();
			}
			public GradientFillColor1Filter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Same pattern as SetSolidFillColorProc, but for the first gradient colour: a "none" pick
		/// is ignored and a colour posts a set-gradient-colour-1 command.
		/// </summary>
		public class SetGradientFillColor1Proc : ArgProc
		{
			private BackgroundStyleDialog outer;
			public void run(object param)
			{
				ColorChooserContent a = (ColorChooserContent)param;
				ChoosedColorOption b = a.getColor();
				if (b.isNone())
				{
				}
				else
				{
					if (b.isColor())
					{
						genrap.reportschema.@base.Color c = ColorHelper.toReportColor(b.asColor(), RGBColorOption.createNone());
						this.outer.doPost(BackgroundStyleCmd.createSetGradientColor1Cmd(c));
					}
					else
					{
						throw Err.errM((object)b);
					}
				}
			}
			public SetGradientFillColor1Proc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		public class GradientFillColor2Filter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return ((BackgroundStyleDialogInputs)o).getGradientFillColor2();
			}
			public GradientFillColor2Filter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Second gradient colour setter; same "none is ignored" rule as the other colour setters.
		/// </summary>
		public class SetGradientFillColor2Proc : ArgProc
		{
			private BackgroundStyleDialog outer;
			public void run(object param)
			{
				ColorChooserContent a = (ColorChooserContent)param;
				ChoosedColorOption b = a.getColor();
				if (b.isNone())
				{
				}
				else
				{
					if (b.isColor())
					{
						genrap.reportschema.@base.Color c = ColorHelper.toReportColor(b.asColor(), RGBColorOption.createNone());
						this.outer.doPost(BackgroundStyleCmd.createSetGradientColor2Cmd(c));
					}
					else
					{
						throw Err.errM((object)b);
					}
				}
			}
			public SetGradientFillColor2Proc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// TRUE only for the gradient style; both gradient colour choosers share this model.
		/// </summary>
		public class GradientFillControlsEnabledFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				SelectedBackgroundStyle a = ((BackgroundStyleDialogInputs)o).getSelectedStyle();
				object b;
				if (a.isNone())
				{
					b = java.lang.Boolean.FALSE;
				}
				else
				{
					if (a.isSolidFill())
					{
						b = java.lang.Boolean.FALSE;
					}
					else
					{
						if (a.isGradientFill())
						{
							b = java.lang.Boolean.TRUE;
						}
						else
						{
							if (a.isWallpaper())
							{
								b = java.lang.Boolean.FALSE;
							}
							else
							{
								throw Err.errM((object)a);
							}
						}
					}
				}
				return b;
			}
			public GradientFillControlsEnabledFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Posted when the wallpaper radio button is pressed. The state function decides what
		/// follows, such as header changes or path checks.
		/// </summary>
		public class SelectWallpaperProc : Proc
		{
			private BackgroundStyleDialog outer;
			public void run()
			{
				this.outer.doPost(BackgroundStyleCmd.createSetSelectedStyleCmd(SelectedBackgroundStyle.createWallpaper()));
			}
			public SelectWallpaperProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Selected state of the wallpaper radio button. Unlike the enabled filters it yields a
		/// BoolOption, not a java.lang.Boolean, because it feeds the Action's selection model.
		/// </summary>
		public class WallpaperSelectedFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				SelectedBackgroundStyle a = ((BackgroundStyleDialogInputs)o).getSelectedStyle();
				object b;
				if (a.isNone())
				{
					b = BoolOption.createFalse();
				}
				else
				{
					if (a.isSolidFill())
					{
						b = BoolOption.createFalse();
					}
					else
					{
						if (a.isGradientFill())
						{
							b = BoolOption.createFalse();
						}
						else
						{
							if (a.isWallpaper())
							{
								b = BoolOption.createTrue();
							}
							else
							{
								throw Err.errM((object)a);
							}
						}
					}
				}
				return b;
			}
			public WallpaperSelectedFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Radio-button handler that selects the gradient style.
		/// </summary>
		public class SelectGradientFillProc : Proc
		{
			private BackgroundStyleDialog outer;
			public void run()
			{
				this.outer.doPost(BackgroundStyleCmd.createSetSelectedStyleCmd(SelectedBackgroundStyle.createGradientFill()));
			}
			public SelectGradientFillProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// BoolOption true only when gradient fill is the selected style; every other known variant
		/// gives false.
		/// </summary>
		public class GradientFillSelectedFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				SelectedBackgroundStyle a = ((BackgroundStyleDialogInputs)o).getSelectedStyle();
				object b;
				if (a.isNone())
				{
					b = BoolOption.createFalse();
				}
				else
				{
					if (a.isSolidFill())
					{
						b = BoolOption.createFalse();
					}
					else
					{
						if (a.isGradientFill())
						{
							b = BoolOption.createTrue();
						}
						else
						{
							if (a.isWallpaper())
							{
								b = BoolOption.createFalse();
							}
							else
							{
								throw Err.errM((object)a);
							}
						}
					}
				}
				return b;
			}
			public GradientFillSelectedFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Radio-button handler that selects the solid fill style.
		/// </summary>
		public class SelectSolidFillProc : Proc
		{
			private BackgroundStyleDialog outer;
			public void run()
			{
				this.outer.doPost(BackgroundStyleCmd.createSetSelectedStyleCmd(SelectedBackgroundStyle.createSolidFill()));
			}
			public SelectSolidFillProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// BoolOption true only for the solid fill style.
		/// </summary>
		public class SolidFillSelectedFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				SelectedBackgroundStyle a = ((BackgroundStyleDialogInputs)o).getSelectedStyle();
				object b;
				if (a.isNone())
				{
					b = BoolOption.createFalse();
				}
				else
				{
					if (a.isSolidFill())
					{
						b = BoolOption.createTrue();
					}
					else
					{
						if (a.isGradientFill())
						{
							b = BoolOption.createFalse();
						}
						else
						{
							if (a.isWallpaper())
							{
								b = BoolOption.createFalse();
							}
							else
							{
								throw Err.errM((object)a);
							}
						}
					}
				}
				return b;
			}
			public SolidFillSelectedFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// The cancel button only posts a command. Closing the dialog and whether a result is
		/// stored both depend on the external commands the state function returns.
		/// </summary>
		public class CancelButtonPressedProc : Proc
		{
			private BackgroundStyleDialog outer;
			public void run()
			{
				this.outer.doPost(BackgroundStyleCmd.createCancelPressedCmd());
			}
			public CancelButtonPressedProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Maps the state's OK-enabled flag to a java.lang.Boolean for the OK button's enabled
		/// model.
		/// </summary>
		public class OkEnabledFilter : Filter
		{
			private BackgroundStyleDialog outer;
			public object filter(object o)
			{
				return (!((BackgroundStyleDialogInputs)o).getOkEnabled()) ? (java.lang.Boolean.FALSE) : java.lang.Boolean.TRUE;
			}
			public OkEnabledFilter(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Like cancel, OK only posts a command. The result is stored only if a create-result
		/// external command comes back.
		/// </summary>
		public class OkButtonPressedProc : Proc
		{
			private BackgroundStyleDialog outer;
			public void run()
			{
				this.outer.doPost(BackgroundStyleCmd.createOkPressedCmd());
			}
			public OkButtonPressedProc(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Links the invoker to this dialog's logic: invoke computes new state and external
		/// commands, and applyExternal carries those commands out on the dialog.
		/// </summary>
		public class DialogNianio : NianioInvoker.Nianio
		{
			private BackgroundStyleDialog outer;
			public virtual NianioInvoker.NianioInvResult invoke(object subject, object cmd)
			{
				// A fresh InvokerST is built for each command from the current state and a new
				// BackgroundStyleDialogFunc, so no invoker state is carried between commands.
				BackgroundStyleCmd.InvokerST a = BackgroundStyleCmd.InvokerST.create((BackgroundStyleState)subject, (BackgroundStyleCmd.NianioMMFunc)new BackgroundStyleDialogFunc());
				a.getIntf().invoke((BackgroundStyleCmd)cmd);
				// The pair holds the new subject state and the external commands; the invoker
				// later passes the commands to applyExternal.
				return new NianioInvoker.NianioInvResult((object)a.getResult(), (object)a.getExternalCmds());
			}
			public virtual void applyExternal(object extCmds)
			{
				this.outer.applyExternal((BackgroundStyleExtCmds)extCmds);
			}
			public DialogNianio(BackgroundStyleDialog a)
			{
				outer = a;
			}
		}
		/// <summary>
		/// Set once in the constructor. parentComp is also the owner used for the modal showing and
		/// the warning message box.
		/// </summary>
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly BrireRelmpsFactory gFactory;
		private readonly ImageReader iFactory;
		private readonly Dictionary dictionary;
		private readonly Model userColorM;
		private readonly genrap.logic.intf.FontMS fms;
		/// <summary>
		/// Owns the dialog state. doPost is the only path for changes, and invoker.getModel() is
		/// the root of uiM.
		/// </summary>
		private readonly NianioInvoker invoker;
		private readonly DialogHandle dialog;
		private readonly CompHandle dialogContent;
		/// <summary>
		/// Cached UI value derived from invoker state. Every control model except positioningM and
		/// the user colours is a filter over it.
		/// </summary>
		private readonly Model uiM;
		private readonly Model solidFillControlsEnabledM;
		private readonly Model gradientFillControlsEnabledM;
		private readonly Model wallpaperControlsEnabledM;
		private readonly Model positioningM;
		private readonly Model previewM;
		/// <summary>
		/// The value tryDoShow returns: null until doExtractResult runs for a create-result
		/// external command.
		/// </summary>
		private BackgroundStyleModify resultOrNull;
		
		/// <summary>
		/// The order of the steps matters: the invoker must exist before uiM, which wraps its
		/// model, and uiM must exist before the enabled, preview and other filter models built on
		/// it.
		/// </summary>
		private BackgroundStyleDialog(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, ImageReader iFactory, genrap.logic.intf.FontMS fms, BackgroundStyleModify modify, Dictionary dictionary, ProcDispatcher uiThread, Model userColorM)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.iFactory = iFactory;
			this.fms = fms;
			this.dictionary = dictionary;
			this.userColorM = userColorM;
			resultOrNull = null;
			// With no modification given, the state function gets its default initial state;
			// otherwise it starts from the given style.
			BackgroundStyleState a = this.createInitialBackgroundStyleState(modify);
			invoker = new NianioInvoker((object)a, this.createNianio(), uiThread);
			uiM = this.createUIModel();
			solidFillControlsEnabledM = this.createSolidFillControlsEnabledModel();
			gradientFillControlsEnabledM = this.createGradientFillControlsEnabledModel();
			wallpaperControlsEnabledM = this.createWallpaperControlsEnabledModel();
			positioningM = this.createPositioningListModel();
			previewM = this.createPreviewModel();
			// The OK button is built before the content so that the same handle can go into the
			// buttons panel and be set as the dialog's default button.
			CompHandle b = this.createOKButton();
			this.dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getBackgroundDialog()));
			dialogContent = this.createDialogContent(b);
			this.dialog.setCompWithDefaultButton(dialogContent.getComp(), b.getComp(), (Comp)null);
			// Both arguments are this dialog; MyCloseHandler keeps one as outer and one as parent.
			this.dialog.setCloseHandler((CloseHandler)new BackgroundStyleDialog.MyCloseHandler(this, this));
		}
		/// <summary>
		/// Constant list for the positioning combo, in display order stretched, centered, tiled;
		/// ImagePositioningListFilter turns each entry into its label.
		/// </summary>
		private Model createPositioningListModel()
		{
			int a = 3;
			if (a >= 0)
			{
			}
			else
			{
				throw new java.lang.NegativeArraySizeException();
			}
			object[] c = new object[a];
			c[0] = ImagePositioning.createStretched();
			c[1] = ImagePositioning.createCentered();
			c[2] = ImagePositioning.createTiled();
			return new ConstModel((object)c);
		}
		/// <summary>
		/// Caching with an equals comparator means a new state that yields an equal UI value does
		/// not change this model.
		/// </summary>
		private Model createUIModel()
		{
			return new CachedModel((Model)new FilterModel(invoker.getModel(), (Filter)new BackgroundStyleDialog.UIFilter(this)), Comparators.getEqualsComparator());
		}
		/// <summary>
		/// Built on uiM, so it must be created after createUIModel in the constructor.
		/// </summary>
		private Model createPreviewModel()
		{
			return new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.PreviewFilter(this)), Comparators.getEqualsComparator());
		}
		private CloseHandler createCloseHandler()
		{
			return new BackgroundStyleDialog.CloseCmdHandler(this);
		}
		/// <summary>
		/// Two stacked rows: the header in grid row 0 and an inset content panel in row 1. The
		/// content panel holds the properties, the preview and the buttons.
		/// </summary>
		private CompHandle createDialogContent(CompHandle okButton)
		{
			Panel a = genrap.ui.framework.FrameworkCreator.createPanel((Layout)new NewGridLayout());
			Panel b = this.createHeader();
			a.add(b.getHandle(), NewGridLayout.createConstrain(0, 1, 0, 1));
			Panel c = genrap.ui.framework.FrameworkCreator.createPanelWithInsets(genrap.ui.appLogic.mgrs.backgrounds.helpers.DialogConsts.CONTENT_PANEL_INSETS, (Layout)new NewGridLayout());
			this.createProperties(c);
			this.createPreview(c);
			this.createButtons(okButton, c);
			a.add(c.getHandle(), NewGridLayout.createConstrain(0, 1, 1, 2));
			return a.getHandle();
		}
		private Panel createHeader()
		{
			Panel a = genrap.ui.framework.FrameworkCreator.createHeader((Layout)new NewGridLayout());
			// Fixed white background for the header label; only its text colour and message change
			// with state.
			ConstModel b = new ConstModel((object)genrap.ui.compLib.types.Color.createColor(genrap.ui.compLib.types.RGB.create(255, 255, 255)));
			Model c = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.HeaderColorFilter(this)), Comparators.getEqualsComparator());
			Model d = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.HeaderMsgFilter(this)), Comparators.getEqualsComparator());
			// The -1 and null arguments go to the factory as given. Text colour and message are
			// both cached filters over uiM.
			CompHandle e = cFactory.createRichTextLabel(-1, c, (Model)b, false, d, (CharGraphicUnit)null, false);
			a.add(e, NewGridLayout.createConstrain(0, 1, 0, 1));
			return a;
		}
		/// <summary>
		/// The preview sits in rows 11–13 of the content grid, below the property rows that
		/// createProperties fills up to row 10.
		/// </summary>
		private void createPreview(Panel panel)
		{
			panel.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getBackgroundDialogPreview())), NewGridLayout.createConstrain(0, 4, 11, 12, LayoutConstsFunc.DIVIDER_INSETS));
			// Draws previewM at the same PREVIEW_SIZE that UIFilter used to compute the preview
			// commands.
			CompHandle a = gFactory.createFillStyleView(previewM, genrap.ui.appLogic.mgrs.backgrounds.helpers.DialogConsts.PREVIEW_SIZE, fms);
			panel.add(a, NewGridLayout.createConstrain(0, 4, 12, 13, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS, 0D, 0D, NewGridLayout.CENTER, NewGridLayout.CENTER));
		}
		private CompHandle createSolidFillLabel()
		{
			return cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBackgroundDialogSolidFillColor()));
		}
		private CompHandle createGradientFillColor2Label()
		{
			return cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBackgroundDialogGradientFillColor2()));
		}
		private CompHandle createGradientFillColor1Label()
		{
			return cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBackgroundDialogGradientFillColor1()));
		}
		/// <summary>
		/// Fills grid rows 0 to 10 of the content panel: divider, an empty sub-panel, then a radio
		/// button row followed by indented label-and-control rows for solid fill, gradient fill and
		/// wallpaper. The arguments to createConstrain appear to be start/end column then start/end
		/// row, as seen from the full-width rows spanning columns 0–4.
		/// </summary>
		private void createProperties(Panel panel)
		{
			Panel a = genrap.ui.framework.FrameworkCreator.createPanel((Layout)new NewGridLayout());
			panel.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getBackgroundDialogProperties())), NewGridLayout.createConstrain(0, 4, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS));
			panel.add(a.getHandle(), NewGridLayout.createConstrain(0, 4, 1, 2));
			panel.add(this.createSolidFillRB(), NewGridLayout.createConstrain(0, 4, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
			Insets b = LayoutConstsFunc.INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS;
			// Labels get five extra pixels of left inset so they sit indented under their radio
			// button; the result of setLeft is assigned back to b.
			b = b.setLeft(b.getLeft() + 5);
			panel.add(this.createSolidFillLabel(), NewGridLayout.createConstrain(0, 1, 3, 4, b));
			panel.add(this.createSolidFillColorChooser(), NewGridLayout.createConstrain(1, 2, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS));
			panel.add(this.createGradientFillRB(), NewGridLayout.createConstrain(0, 4, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
			Insets c = LayoutConstsFunc.INDENT_VERT_CONN_HORIZ_GROUP_INSETS;
			c = c.setLeft(c.getLeft() + 5);
			panel.add(this.createGradientFillColor1Label(), NewGridLayout.createConstrain(0, 1, 5, 6, c));
			panel.add(this.createGradientFillColor1Chooser(), NewGridLayout.createConstrain(1, 2, 5, 6, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
			// The second gradient row reuses the solid fill label insets b, not c, so its vertical
			// spacing matches a normal row.
			panel.add(this.createGradientFillColor2Label(), NewGridLayout.createConstrain(0, 1, 6, 7, b));
			panel.add(this.createGradientFillColor2Chooser(), NewGridLayout.createConstrain(1, 2, 6, 7, LayoutConstsFunc.DIVIDER_INDENT_VERT_NORMAL_HORIZ_GROUP_INSETS));
			panel.add(this.createImageFillRB(), NewGridLayout.createConstrain(0, 4, 7, 8, LayoutConstsFunc.DIVIDER_INDENT_VERT_CONN_HORIZ_GROUP_INSETS));
			Insets d = LayoutConstsFunc.INDENT_VERT_GROUP_HORIZ_CONN_INSETS;
			d = d.setLeft(d.getLeft() + 5);
			panel.add(this.createWallpaperFileLabel(), NewGridLayout.createConstrain(0, 1, 8, 9, d));
			// The path box spans columns 1–3 and the browse button takes column 3–4, so the
			// wallpaper row is the only one using the last column for a control.
			panel.add(this.createImageFilePathTextBox(), NewGridLayout.createConstrain(1, 3, 8, 9, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
			panel.add(this.createImageFilePathBrowseButton(), NewGridLayout.createConstrain(3, 4, 8, 9, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_GROUP_INSETS));
			Insets e = LayoutConstsFunc.INDENT_VERT_ZERO_HORIZ_CONN_INSETS;
			e = e.setLeft(e.getLeft() + 5);
			panel.add(this.createWallpaperPositioningLabel(), NewGridLayout.createConstrain(0, 1, 9, 10, e));
			panel.add(this.createImageFilePositionComboBox(), NewGridLayout.createConstrain(1, 2, 9, 10, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_GROUP_INSETS));
		}
		private CompHandle createWallpaperPositioningLabel()
		{
			return cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBackgroundDialogWallpaperPositioning()));
		}
		private CompHandle createWallpaperFileLabel()
		{
			return cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBackgroundDialogWallpaperFile()));
		}
		/// <summary>
		/// The combo box uses the same enabled model as the other wallpaper controls. Its list
		/// comes from positioningM, its current value is filtered from uiM, and a choice posts a
		/// positioning command.
		/// </summary>
		private CompHandle createImageFilePositionComboBox()
		{
			ArgProc a = new BackgroundStyleDialog.SetImagePositioningProc(this);
			ListFilter b = new BackgroundStyleDialog.ImagePositioningListFilter(this);
			Model c = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.ImagePositioningFilter(this)), Comparators.getEqualsComparator());
			ListAction d = new ListAction(a, wallpaperControlsEnabledM, c, positioningM, b);
			return cFactory.createComboBox(d, CompsHelper.EMPTY_PROC);
		}
		private CompHandle createImageFilePathBrowseButton()
		{
			// The browse button is enabled only for the wallpaper style; pressing it posts a
			// request, and the file dialog opens only when the state function answers with a
			// browse external command.
			Action a = new Action(this.createBrowseButtonPressedProc(), ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getBackgroundDialogWallpaperBrowse()), wallpaperControlsEnabledM, (Model)null);
			return cFactory.createButton(a, CompsHelper.EMPTY_PROC);
		}
		private Proc createBrowseButtonPressedProc()
		{
			return new BackgroundStyleDialog.BrowseButtonPressedProc(this);
		}
		private CompHandle createImageFilePathTextBox()
		{
			Model a = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.ImageFilePathFilter(this)), Comparators.getEqualsComparator());
			ArgProc b = new BackgroundStyleDialog.SetImageFilePathProc(this);
			// One-row text box, 20 characters wide. Edits go to SetImageFilePathProc and it is
			// enabled with the other wallpaper controls.
			return cFactory.createRichTextBox(UnitHelper.ROW_1, CharGraphicUnit.create(20), a, b, wallpaperControlsEnabledM, (Proc)null, true).getHandle();
		}
		private Model createWallpaperControlsEnabledModel()
		{
			return new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.WallpaperControlsEnabledFilter(this)), Comparators.getEqualsComparator());
		}
		/// <summary>
		/// Not cached: each colour chooser gets its own new filter over the shared user colour
		/// model.
		/// </summary>
		private Model getUserColors()
		{
			return new FilterModel(userColorM, (Filter)new BackgroundStyleDialog.UserColorsFilter(this));
		}
		private CompHandle createSolidFillColorChooser()
		{
			Model a = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.SolidFillColorFilter(this)), Comparators.getEqualsComparator());
			ArgProc b = new BackgroundStyleDialog.SetSolidFillColorProc(this);
			return this.createColorChooser(a, b, solidFillControlsEnabledM, dictionary.get(OtherlabelDictLabelKeys.getTransparent()));
		}
		private Model createSolidFillControlsEnabledModel()
		{
			return new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.SolidFillControlsEnabledFilter(this)), Comparators.getEqualsComparator());
		}
		private CompHandle createGradientFillColor1Chooser()
		{
			Model a = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.GradientFillColor1Filter(this)), Comparators.getEqualsComparator());
			ArgProc b = new BackgroundStyleDialog.SetGradientFillColor1Proc(this);
			return this.createColorChooser(a, b, gradientFillControlsEnabledM, dictionary.get(OtherlabelDictLabelKeys.getDefaultColours()));
		}
		private CompHandle createGradientFillColor2Chooser()
		{
			Model a = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.GradientFillColor2Filter(this)), Comparators.getEqualsComparator());
			ArgProc b = new BackgroundStyleDialog.SetGradientFillColor2Proc(this);
			return this.createColorChooser(a, b, gradientFillControlsEnabledM, dictionary.get(OtherlabelDictLabelKeys.getDefaultColours()));
		}
		private Model createGradientFillControlsEnabledModel()
		{
			return new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.GradientFillControlsEnabledFilter(this)), Comparators.getEqualsComparator());
		}
		/// <summary>
		/// Shared builder for the three colour selectors; white is passed as the default RGB, and
		/// the base colours and dictionary come from the same helpers for each.
		/// </summary>
		private CompHandle createColorChooser(Model colorM, ArgProc setter, Model enabledM, Model colorOpt)
		{
			return cFactory.createColorSel(parentComp, colorM, this.getUserColors(), setter, enabledM, RGBColorOption.createRgb(genrap.ui.compLib.types.RGBColor.create(255, 255, 255)), ColorHelper.getBaseRGBColors(), CompsHelper.EMPTY_PROC, colorOpt, dictionary, '\u004c');
		}
		/// <summary>
		/// Radio buttons are always enabled (MODEL_TRUE); only their selected state follows uiM.
		/// </summary>
		private CompHandle createImageFillRB()
		{
			Proc a = new BackgroundStyleDialog.SelectWallpaperProc(this);
			Model b = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.WallpaperSelectedFilter(this)), Comparators.getEqualsComparator());
			Action c = new Action(a, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(LabelDictLabelKeys.getBackgroundDialogWallpaper()), CompsHelper.MODEL_TRUE, b);
			return cFactory.createRadioButton(c, CompsHelper.EMPTY_PROC);
		}
		private CompHandle createGradientFillRB()
		{
			Proc a = new BackgroundStyleDialog.SelectGradientFillProc(this);
			Model b = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.GradientFillSelectedFilter(this)), Comparators.getEqualsComparator());
			Action c = new Action(a, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(LabelDictLabelKeys.getBackgroundDialogGradientFill()), CompsHelper.MODEL_TRUE, b);
			return cFactory.createRadioButton(c, CompsHelper.EMPTY_PROC);
		}
		private CompHandle createSolidFillRB()
		{
			Proc a = new BackgroundStyleDialog.SelectSolidFillProc(this);
			Model b = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.SolidFillSelectedFilter(this)), Comparators.getEqualsComparator());
			Action c = new Action(a, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(LabelDictLabelKeys.getBackgroundDialogSolidFill()), CompsHelper.MODEL_TRUE, b);
			return cFactory.createRadioButton(c, CompsHelper.EMPTY_PROC);
		}
		private void createButtons(CompHandle okButton, Panel panel)
		{
			panel.add(this.createButtons(okButton), NewGridLayout.createConstrain(0, 4, 13, 14));
		}
		/// <summary>
		/// OK goes first, then cancel, in a ButtonsLayout panel with 12 pixels of top inset.
		/// </summary>
		private CompHandle createButtons(CompHandle okButton)
		{
			Panel a = genrap.ui.framework.FrameworkCreator.createPanelWithInsets(Insets.create(12, 0, 0, 0), (Layout)new ButtonsLayout(false));
			a.add(okButton, ImmOption.createNone());
			Action b = new Action(this.createCancelButtonPressedProc(), ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getCancel()), CompsHelper.MODEL_TRUE, (Model)null);
			CompHandle c = cFactory.createButton(b, CompsHelper.EMPTY_PROC);
			a.add(c, ImmOption.createNone());
			return a.getHandle();
		}
		private Proc createCancelButtonPressedProc()
		{
			return new BackgroundStyleDialog.CancelButtonPressedProc(this);
		}
		/// <summary>
		/// Header text per header case. The prompt and no-selection cases share the same prompt
		/// label, and each error case has its own label. Any other variant throws.
		/// </summary>
		private object getHeaderMsg(BackgroundStyleDialogHeader header)
		{
			object a;
			if (header.isDisplPrompt())
			{
				a = dictionary.get(HeaderDictLabelKeys.getBackgroundDialogPrompt()).get();
			}
			else
			{
				if (header.isDisplNoSelection())
				{
					a = dictionary.get(HeaderDictLabelKeys.getBackgroundDialogPrompt()).get();
				}
				else
				{
					if (header.isDisplErrorImageFilePath())
					{
						a = dictionary.get(HeaderDictLabelKeys.getBackgroundDialogImageLoadErr()).get();
					}
					else
					{
						if (header.isDisplErrorNoImageFilePath())
						{
							a = dictionary.get(HeaderDictLabelKeys.getBackgroundDialogSetImagePathErr()).get();
						}
						else
						{
							throw Err.errM((object)header);
						}
					}
				}
			}
			return a;
		}
		/// <summary>
		/// OK's enabled state comes from the state function through OkEnabledFilter, so the state
		/// function alone decides when OK can be pressed.
		/// </summary>
		private CompHandle createOKButton()
		{
			Model a = new CachedModel((Model)new FilterModel(uiM, (Filter)new BackgroundStyleDialog.OkEnabledFilter(this)), Comparators.getEqualsComparator());
			Action b = new Action(this.createOkButtonPressedProc(), ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getOk()), a, (Model)null);
			return cFactory.createButton(b, CompsHelper.EMPTY_PROC);
		}
		private Proc createOkButtonPressedProc()
		{
			return new BackgroundStyleDialog.OkButtonPressedProc(this);
		}
		private NianioInvoker.Nianio createNianio()
		{
			return new BackgroundStyleDialog.DialogNianio(this);
		}
		/// <summary>
		/// Carries out external commands in list order; an unknown kind throws and skips the rest.
		/// A create-result command therefore takes effect before a close that follows it in the
		/// same list.
		/// </summary>
		private void applyExternal(BackgroundStyleExtCmds extCmds)
		{
			for (int a = 0; a < extCmds.size(); a++)
			{
				BackgroundStyleExtCmd b = extCmds.get(a);
				if (b.isCloseDialogExtCmd())
				{
					doClose();
				}
				else
				{
					if (b.isCreateResultExtCmd())
					{
						doExtractResult(b.asCreateResultExtCmd());
					}
					else
					{
						if (b.isCheckImageFilePathCorrectExtCmd())
						{
							doCheckFilePath(b.asCheckImageFilePathCorrectExtCmd());
						}
						else
						{
							if (b.isBrowseImageFilePathExtCmd())
							{
								doBrowseFile();
							}
							else
							{
								throw Err.errM((object)b);
							}
						}
					}
				}
			}
		}
		private void doExtractResult(BackgroundStyle style)
		{
			// Overwrites any earlier result, so the last create-result command before the modal
			// loop ends is what tryDoShow returns.
			resultOrNull = BackgroundStyleModify.create(style);
		}
		/// <summary>
		/// Loads the image immediately. A non-null image marks the path correct and travels inside
		/// the result; a null image marks it incorrect. The outcome goes back to the state function
		/// as a new command.
		/// </summary>
		private void doCheckFilePath(string path)
		{
			RSImage a = iFactory.tryCreateImage(path);
			VerifyImageFilePathResult b;
			if ((object)a != null)
			{
				CorrectImageFilePathVerificationResult c = CorrectImageFilePathVerificationResult.create(path, a);
				b = VerifyImageFilePathResult.createCorrect(c);
			}
			else
			{
				b = VerifyImageFilePathResult.createIncorrect(path);
			}
			this.doPost(BackgroundStyleCmd.createSetVerifyImageFilePathResultCmd(b));
		}
		/// <summary>
		/// Opens a file dialog starting at "./" and filtered to supported image types, then reports
		/// the outcome to the state function. A security exception shows a warning box and is then
		/// reported as a cancel, so the state sees it the same way.
		/// </summary>
		private void doBrowseFile()
		{
			ExtensionFilter a = this.createExtensionFilter();
			FileDialogResult b = cFactory.showOpenFileDialog(new ParentComp(), FSPath.create("./"), a, dictionary);
			if (b.isOK())
			{
				BrowseImageFilePathResult c = BrowseImageFilePathResult.createSelectedPath(b.asOK().getPath());
				this.doPost(BackgroundStyleCmd.createSetBrowseImageFilePathResult(c));
			}
			else
			{
				if (b.isCANCEL())
				{
					BrowseImageFilePathResult d = BrowseImageFilePathResult.createCanceled();
					this.doPost(BackgroundStyleCmd.createSetBrowseImageFilePathResult(d));
				}
				else
				{
					if (b.isSecurityException())
					{
						MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
						BrowseImageFilePathResult e = BrowseImageFilePathResult.createCanceled();
						this.doPost(BackgroundStyleCmd.createSetBrowseImageFilePathResult(e));
					}
					else
					{
						throw Err.errM((object)b);
					}
				}
			}
		}
		/// <summary>
		/// A single filter entry: the dictionary's image-file description paired with every
		/// extension the image reader reports as supported.
		/// </summary>
		private ExtensionFilter createExtensionFilter()
		{
			Extensions a = ExtensionsHelper.convert(iFactory.getSupportedExts());
			ExtensionFilterEntry b = ExtensionFilterEntry.create(com.ms.vjsharp.lang.VerifierFix.genCastToString((object)dictionary.get(OtherlabelDictLabelKeys.getImageFileFilterDescr()).get()), a);
			return ExtensionFilter.EMPTY.add(b);
		}
		private void doClose()
		{
			this.dialog.close();
		}
		/// <summary>
		/// tryGetMod returning null selects the default initial state.
		/// </summary>
		private BackgroundStyleState createInitialBackgroundStyleState(BackgroundStyleModify modify)
		{
			BackgroundStyle a = modify.tryGetMod();
			BackgroundStyleState b;
			if ((object)a != null)
			{
				b = BackgroundStyleStateFactoryFunc.createInitialState(a);
			}
			else
			{
				b = BackgroundStyleStateFactoryFunc.createInitialState();
			}
			return b;
		}
		/// <summary>
		/// Entry point: builds the dialog with the given factories and state, then blocks in
		/// tryDoShow until the modal dialog ends.
		/// </summary>
		public static BackgroundStyleModify tryShow(ParentComp parentComp, CompsFactory cFactory, BrireRelmpsFactory gFactory, ImageReader iFactory, genrap.logic.intf.FontMS fms, ErrorDialog errDialog, BackgroundStyleModify modify, LogicBackgroundStyle backgroundStyle, BackgroundStyleMM backgroundStyleMM, Dictionary dictionary, ProcDispatcher uiThread, Model userColorM)
		{
			BackgroundStyleDialog b = new BackgroundStyleDialog(parentComp, cFactory, gFactory, iFactory, fms, modify, dictionary, uiThread, userColorM);
			return b.tryDoShow();
		}
		private BackgroundStyleModify tryDoShow()
		{
			// The open command is posted before the modal loop begins, so the state function can
			// set up its initial header and UI.
			this.doPost(BackgroundStyleCmd.createOpenCmd());
			this.dialog.showModal(parentComp, true);
			// Content is disposed once showModal returns; the instance should not be shown again
			// after this.
			dialogContent.dispose();
			return resultOrNull;
		}
		/// <summary>
		/// The only route for changing dialog state; every control handler and external command
		/// handler comes through here.
		/// </summary>
		private void doPost(BackgroundStyleCmd cmd)
		{
			invoker.post((object)cmd);
		}
	}
}
