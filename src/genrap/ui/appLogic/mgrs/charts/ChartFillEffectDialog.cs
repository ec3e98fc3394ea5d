/*
 * Runs a modal chart background editor. The user picks a gradient with two colours or an image
 * file, and a preview updates as they edit. On OK the edited background is returned, and on Cancel
 * null is returned. All editing state lives in one immutable state value in stateSM, which holds
 * the background plus the gradient and image draw commands for the preview. Every widget reads
 * through a FilterModel over bgM or stateSM and writes through a nested setter class that builds a
 * new state and stores it back. The static tryShow must construct the dialog, build the panel and
 * then show it, in that order, because the panel's models depend on stateSM and bgM already
 * existing.
 */
using com.ms.vjsharp.lang;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.comps.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.images.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.ui.lang;
using genrap.config;
using genrap.reportschema.document;
using genrap.lang.helpers;
using genrap.renderschema;

using ocean.common;
using ocean.models;
using Dim = genrap.renderschema.Dim;
using RGBColor = genrap.ui.compLib.types.RGBColor;
using RGBColors = genrap.ui.compLib.types.RGBColors;

namespace genrap.ui.appLogic.mgrs.charts
{

    /// <summary>
    /// One instance lives for a single call to the static tryShow; the constructor is private, and
    /// all nested classes keep a back reference to read and replace the shared models.
    /// </summary>
    public class ChartFillEffectDialog
    {
        private readonly ParentComp pc;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly ImageReader iFactory;
        /// <summary>
        /// Derived from stateSM and never set directly; to change it, call setBg, which replaces
        /// the whole state.
        /// </summary>
        private readonly Model bgM;
        /// <summary>
        /// Constant true model given to both radio buttons, so both choices are selectable whatever
        /// the current kind.
        /// </summary>
        private readonly Model enabled;
        /// <summary>
        /// Holds a ChartFillEffectDialogState; the setters read it, derive a new state through its
        /// set methods, and store the result back.
        /// </summary>
        private readonly SimpleModel stateSM;
        /// <summary>
        /// Holds an InputChartImage: valid with the loaded image after a successful check, invalid
        /// otherwise. The constructor, setBrowseActionResult and ImageValidator write it;
        /// tryGetImage() reads it.
        /// </summary>
        private readonly SimpleModel imageSM;
        private readonly BrireRelmpsFactory gFactory;
        private readonly FontMS fms;
        /// <summary>
        /// When both gradient ends equal this exact string, the colour setters clear the background
        /// colour to "".
        /// </summary>
        private const string WHITE = "#ffffff";
        /// <summary>
        /// Preview size from ChartDialogHelper.FILL_VIEW_SIZE; every draw-command generation and
        /// the preview component use it.
        /// </summary>
        private readonly Dim dim;
        private Model userColorM;
        /// <summary>
        /// Receives the user colour palette from the colour setters and the last image path from a
        /// successful browse.
        /// </summary>
        private ConfigCmd.MMIntf configMM;
        /// <summary>
        /// No-op callback passed to both radio-button subcomponents.
        /// </summary>
        private readonly ArgProc EMPTY_ARG_PROC;
        /// <summary>
        /// Holds a FullConfig; getImagePath reads it to choose where the open-file dialog starts.
        /// </summary>
        private readonly Model configM;

        /// <summary>
        /// Builds the first state from oldBg: gradient commands from its gradient settings, and
        /// image commands from the image it refers to, if that image can be loaded.
        /// </summary>
        private ChartFillEffectDialog(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ImageReader iFactory, InputChartBackground oldBg, Dictionary dictionary, FontMS fms, Model userColorM, ConfigCmd.MMIntf configMM, Model configM)
        {
            // Assigned first because the draw-command helpers below need it.
            dim = ChartDialogHelper.FILL_VIEW_SIZE;
            EMPTY_ARG_PROC = new ChartFillEffectDialog.EmptyArgProc(this);
            this.pc = pc;
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.iFactory = iFactory;
            this.gFactory = gFactory;
            this.userColorM = userColorM;
            this.configMM = configMM;
            this.configM = configM;
            enabled = new ConstModel((object)java.lang.Boolean.TRUE);
            this.fms = fms;
            InputChartBackground bg = oldBg;

            DrawCmds gradient = ChartDialogHelper.generateDrawGradientCmds(oldBg, dim);
            RSChartImage oldImage = tryGetImage(oldBg);
            DrawCmds image = ChartDialogHelper.tryGenerateDrawImageCmds(dim, oldImage);
            // If oldBg yields no loadable image, the image slot gets no-fill commands, so the
            // state never holds null image commands.
            if (image == null)
                image = ChartDialogHelper.getNoFill(dim);
            stateSM = new SimpleModel((object)createState(bg, gradient, image));

            // Must come after stateSM is assigned, because bgM filters stateSM's model.
            bgM = getBgM();
            // Uses the same image the preview was built from, so imageSM and the image commands
            // agree at the start.
            imageSM = new SimpleModel((object)setImageSM(oldImage));
        }
        /// <summary>
        /// Maps a possibly null image to an InputChartImage: non-null becomes valid and null
        /// becomes invalid.
        /// </summary>
        private InputChartImage setImageSM(RSChartImage imageOrNull)
        {
            InputChartImage img;
            if (imageOrNull != null)
                img = InputChartImage.createValid(imageOrNull);
            else
                img = InputChartImage.createInvalid();
            return img;
        }
        private ChartFillEffectDialogState createState(InputChartBackground bgd, DrawCmds gradient, DrawCmds image)
        {
            return ChartFillEffectDialogState.create(bgd, gradient, image);
        }
        /// <summary>
        /// The CachedModel uses an equality comparator on the background that BackgroundFilter
        /// extracts from the state.
        /// </summary>
        private Model getBgM()
        {
            return new CachedModel((Model)new FilterModel(stateSM.getModel(), (Filter)new ChartFillEffectDialog.BackgroundFilter(this)), Comparators.getEqualsComparator());
        }
        /// <summary>
        /// The next three methods do the same read, derive and store on stateSM, each for one part
        /// of the state. A caller that changes two parts makes two separate stateSM.set calls.
        /// </summary>
        private void setBg(InputChartBackground bg)
        {
            ChartFillEffectDialogState cfeds = (ChartFillEffectDialogState)stateSM.get();
            cfeds = cfeds.setBackground(bg);
            stateSM.set((object)cfeds);
        }
        private void setGradient(DrawCmds cmds)
        {
            ChartFillEffectDialogState cfeds = (ChartFillEffectDialogState)stateSM.get();
            cfeds = cfeds.setGradient(cmds);
            stateSM.set((object)cfeds);
        }
        private void setImage(DrawCmds cmds)
        {
            ChartFillEffectDialogState cfeds = (ChartFillEffectDialogState)stateSM.get();
            cfeds = cfeds.setImage(cmds);
            stateSM.set((object)cfeds);
        }
        /// <summary>
        /// The result may be null; setImageSM and the draw-command helper both receive it as is.
        /// </summary>
        private RSChartImage tryGetImage(InputChartBackground oldBg)
        {
            return ChartDialogHelper.tryGetImage(oldBg, iFactory);
        }
        /// <summary>
        /// Entry point. Returns the edited background on OK and null on Cancel; any other dialog
        /// result throws the error built by Err.errM.
        /// </summary>
        public static InputChartBackground tryShow(ParentComp pc, CompsFactory cFactory, ImageReader iFactory, BrireRelmpsFactory gFactory, InputChartBackground oldBg, Dictionary dictionary, FontMS fms, Model userColorM, ConfigCmd.MMIntf configMM, Model configM)
        {
            ChartFillEffectDialog cfed = new ChartFillEffectDialog(pc, cFactory, gFactory, iFactory, oldBg, dictionary, fms, userColorM, configMM, configM);
            DialogContent content = cfed.createMainPanel();
            return cfed.tryShow(content);
        }
        /// <summary>
        /// bgM is read only after the dialog closes, so the result is whatever background the last
        /// setter stored, including its kind.
        /// </summary>
        private InputChartBackground tryShow(DialogContent content)
        {
            DialogResult r = OkCancelDialog.show(pc, cFactory, dictionary.get(TitleDictLabelKeys.getChartFillDialogName()), content, dictionary);
            InputChartBackground bg;
            if (r.isOK())
                bg = (InputChartBackground)bgM.get();
            else if (r.isCANCEL())
                bg = null;
            else
                throw Err.errM((object)r);
            return bg;
        }

        /// <summary>
        /// Builds the image path field with a Browse button beside it. A typed path goes through
        /// ImageValidator and ImagePathSetter. A browsed path goes through setBrowseActionResult,
        /// which then calls the same ImagePathSetter. imageEnabledM enables both the field and the
        /// button only while the kind is image.
        /// </summary>
        private Panel createImageSelPanel(Model imageEnabledM, DialogContent content)
        {
            ChartFillEffectDialog fillBgDialog = this;

            Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 5, 0), (Layout)new UniLayout(2, 1));

            Model pathM = new FilterModel(bgM, (Filter)new ChartFillEffectDialog.ImagePathFilter(this));
            ArgProc pathSetter = new ChartFillEffectDialog.ImagePathSetter(this);

            // The button's own Proc does nothing; the browse work is done by the Action from
            // getBrowseAction.
            CompHandle tmpHandle = cFactory.createButton(fillBgDialog.getBrowseAction(pathSetter, imageEnabledM), (Proc)new ChartFillEffectDialog.EmptyProc(this));
            InputField imagePath = InputField.createStrWithNeighbour(pathM, pathSetter, new ConstModel((object)""), this.getImageValidator(), CharGraphicUnit.create(18), imageEnabledM, ToStringFilterHelper.getFromAny(), content, tmpHandle);

            CompsHelper.addToPanel(panel, EditBox.create(cFactory, imagePath));

            return panel;
        }

        /// <summary>
        /// Turns imageSM into an image or null; an InputChartImage that is neither valid nor
        /// invalid throws.
        /// </summary>
        private RSChartImage tryGetImage()
        {
            InputChartImage oldImage = (InputChartImage)imageSM.get();

            RSChartImage image;
            if (oldImage.isValid())
                image = oldImage.asValid();
            else if (oldImage.isInvalid())
                image = null;
            else
                throw Err.errM((object)oldImage);
            return image;
        }
        /// <summary>
        /// An empty path gets the dictionary's chart-image-empty-path message; other paths are
        /// checked by ImageValidator.
        /// </summary>
        private StringValidator getImageValidator()
        {
            Validator validator = new ChartFillEffectDialog.ImageValidator(this);

            return ValidatorHelper.getStringValidator(validator, dictionary.get(OtherlabelDictLabelKeys.getChartImageEmptyPath()), dictionary);
        }

        /// <summary>
        /// The left side is a radio group bound to the background kind through KindFilter and
        /// KindSetter, and each button carries its own settings panel. The right side is the
        /// preview inside a titled divider. Initial focus goes to the radio group.
        /// </summary>
        private DialogContent createMainPanel()
        {
            ChartFillEffectDialog thisfillBgDialog = this;
            Model curM = new FilterModel(bgM, (Filter)new ChartFillEffectDialog.KindFilter(this));
            ArgProc r = new ChartFillEffectDialog.KindSetter(this);

            Panel overall = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 25), (Layout)new UniLayout(0, 2, 0, 5));
            DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getChartBg()), overall.getHandle());

            // The entries are built before the group because the image entry's field needs the
            // dialog content.
            NewRadioButtonGroup.RadioButton[] effects = thisfillBgDialog.getEffectEntries(content);
            CompHandle tmpHandle = NewRadioButtonGroup.create(cFactory, dictionary.get(LabelDictLabelKeys.getChartBackgroundDivider()), curM, r, effects);

            CompsHelper.addToPanel(overall, tmpHandle);

            Panel viewR = FrameworkCreator.createPanelWithBorder(BorderHelper.createDivider(dictionary.get(OtherlabelDictLabelKeys.getPreviewName())), (Layout)new UniLayout(1, 0));

            CompsHelper.addToPanel(viewR, thisfillBgDialog.createViewPanel().getHandle());
            CompsHelper.addToPanel(overall, viewR.getHandle());

            content.setInitialFocusTransfer(tmpHandle.getFocusTransfer());

            return content;
        }

        /// <summary>
        /// Returns the gradient entry first and the image entry second; the radio group shows them
        /// in this order.
        /// </summary>
        private NewRadioButtonGroup.RadioButton[] getEffectEntries(DialogContent content)
        {
            ChartFillEffectDialog itemsCreator = this;

            NewRadioButtonGroup.RadioButton gradientItem = itemsCreator.getGradientRadioButton();
            NewRadioButtonGroup.RadioButton imageItem = itemsCreator.getImageRadioButton(content);

            NewRadioButtonGroup.RadioButton[] tmp=new NewRadioButtonGroup.RadioButton[2];
        tmp[0]= 
                    gradientItem;
        tmp[1]= 
                    imageItem;NewRadioButtonGroup.RadioButton[] items =tmp;
            return items;
        }

        /// <summary>
        /// The gradient settings panel is enabled only while the current kind is gradient, as
        /// GradientEnabledFilter reports.
        /// </summary>
        private NewRadioButtonGroup.RadioButton getGradientRadioButton()
        {
            ChartFillEffectDialog fillbgdialog = this;

            Model gradientEnabledM = new FilterModel(bgM, (Filter)new ChartFillEffectDialog.GradientEnabledFilter(this));

            return new NewRadioButtonGroup.RadioButton(InputChartBackgroundKind.createGradient(), dictionary.get(LabelDictLabelKeys.getChartGradient()), enabled, new SubComponent(fillbgdialog.createGradientPanel(gradientEnabledM).getHandle(), EMPTY_ARG_PROC, Align.createBOTTOM()));
        }

        private NewRadioButtonGroup.RadioButton getImageRadioButton(DialogContent content)
        {
            ChartFillEffectDialog thisImageWidget = this;

            Model imageEnabledM = new FilterModel(bgM, (Filter)new ChartFillEffectDialog.ImageEnabledFilter(this));

            return new NewRadioButtonGroup.RadioButton(InputChartBackgroundKind.createImage(), dictionary.get(LabelDictLabelKeys.getChartImage()), enabled, new SubComponent(thisImageWidget.createImageSelPanel(imageEnabledM, content).getHandle(), EMPTY_ARG_PROC, Align.createBOTTOM()));
        }
        /// <summary>
        /// Makes one filter entry whose extensions are exactly those that iFactory reports as
        /// supported.
        /// </summary>
        private ExtensionFilter createExtensionFilter()
        {
            Extensions ms = ExtensionsHelper.convert(iFactory.getSupportedExts());

            ExtensionFilterEntry eMS = ExtensionFilterEntry.create((string)dictionary.get(OtherlabelDictLabelKeys.getImageFileFilterDescr()).get(), ms);

            ExtensionFilter filter =ExtensionFilter.EMPTY.add(eMS);
            return filter;
        }
        /// <summary>
        /// The action is enabled by imageEnabledM and runs BrowseProc, which sends the chosen path
        /// to backgroundImageSetter.
        /// </summary>
        private Action getBrowseAction(ArgProc backgroundImageSetter, Model imageEnabledM)
        {
            Proc runnable = new ChartFillEffectDialog.BrowseProc(this, backgroundImageSetter);

            return new Action(runnable, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getImportWizardView()), (Model)imageEnabledM, (Model)null);
        }
        /// <summary>
        /// Picks the open dialog's start path in this order: the first entry of the image path
        /// history, then the file path of the first grs history entry, then "./". For example, an
        /// empty image history and an empty grs history give "./".
        /// </summary>
        private genrap.ui.compLib.types.FSPath getImagePath()
        {
            FullConfig fullconfig = (FullConfig)configM.get();

            FSPathHistory history = fullconfig.getConfig().getExportPaths().getImagesPathHistory();

            genrap.ui.compLib.types.FSPath retPath;
            if (history.size() == 0)
            {
                GrsHistory grsHistory = fullconfig.getConfig().getGrsHistory();
                if (grsHistory.size() == 0)
                    retPath = genrap.ui.compLib.types.FSPath.create("./");
                else
                    retPath = genrap.ui.compLib.types.FSPath.create(grsHistory.get(0).getFileName().getPath());
            }
            else
                retPath = genrap.ui.compLib.types.FSPath.create(history.get(0).getPath());
            return retPath;
        }
        /// <summary>
        /// Checks the trimmed path. Success stores the loaded image in imageSM, marks the path
        /// valid and records it in the config. A missing file or unreadable image stores an invalid
        /// image and a path marked invalid with a matching message. Any other check result throws.
        /// The untrimmed path is what gets stored, so " a.png " is checked as "a.png" but kept with
        /// its spaces.
        /// </summary>
        private void setBrowseActionResult(ArgProc backgroundImageSetter, string path)
        {
            CheckImageResult checkResult = iFactory.checkImage(StringImpl.trim(path));

            StringInput newPath;
            if (checkResult.isOk())
            {
                global::genrap.reportschema.@base.RSImage image = checkResult.asOk();
                imageSM.set((object)InputChartImage.createValid(RSChartImage.create(image.getWidth(), image.getHeigth(), image.getData())));
                newPath = StringInput.createValid(path);
                configMM.setImagesPath(global::genrap.logic.intf.appliers.FSPath.create(path));
            }
            else if (checkResult.isFileNotExists())
            {
                imageSM.set((object)InputChartImage.createInvalid());
                newPath = StringInput.createSynInvalid(Invalid.create((string)dictionary.get(OtherlabelDictLabelKeys.getChartImageInvalidPath()).get(), path));
            }
            else if (checkResult.isWrongImage())
            {
                imageSM.set((object)InputChartImage.createInvalid());
                newPath = StringInput.createSynInvalid(Invalid.create((string)dictionary.get(OtherlabelDictLabelKeys.getChartImageInvalidImage()).get(), path));
            }
            else
                throw Err.errM((object)checkResult);
            // Runs on both success and failure, so the field shows the chosen path together with
            // its error state.
            backgroundImageSetter.run((object)newPath);
        }
        /// <summary>
        /// The preview filters the whole state, not bgM, so it follows changes to the draw commands
        /// as well as changes to the kind.
        /// </summary>
        private Panel createViewPanel()
        {
            Model imageM = new FilterModel(stateSM.getModel(), (Filter)new ChartFillEffectDialog.PreviewFilter(this));
            Panel panel = FrameworkCreator.createPanel((Layout)new UniLayout(1, 0));

            CompHandle viewContainer = gFactory.createFillStyleView(imageM, genrap.ui.framework.types.Dim.create((int)dim.getW(), (int)dim.getH()), fms);

            CompsHelper.addToPanel(panel, viewContainer);
            return panel;
        }

        /// <summary>
        /// Lays out a 2 by 2 grid: a label and a colour picker for each gradient end.
        /// </summary>
        private Panel createGradientPanel(Model gradientEnabledM)
        {
            ChartFillEffectDialog fillBgDialog1 = this;

            Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 5, 0), (Layout)new UniLayout(2, 2, 5, 5));

            CompsHelper.addToPanel(panel, cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartGradientColor1())));
            CompsHelper.addToPanel(panel, fillBgDialog1.createColor1(gradientEnabledM));

            CompsHelper.addToPanel(panel, cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartGradientColor2())));
            CompsHelper.addToPanel(panel, fillBgDialog1.createColor2(gradientEnabledM));

            return panel;
        }

        /// <summary>
        /// Each read converts the logic-layer colour list held in userColorM into the UI colour
        /// type the pickers take.
        /// </summary>
        private Model getUserColors()
        {
            return new FilterModel(userColorM, (Filter)new ChartFillEffectDialog.UserColorsFilter(this));
        }
        /// <summary>
        /// The picker's default option is white; its value comes from Color1Filter and its changes
        /// go to Color1Setter.
        /// </summary>
        private CompHandle createColor1(Model gradientEnabledM)
        {
            ChartFillEffectDialog thisfillBgDialog = this;

            Model colorM = new FilterModel(bgM, (Filter)new ChartFillEffectDialog.Color1Filter(this));
            ArgProc setter = new ChartFillEffectDialog.Color1Setter(this);

            return cFactory.createColorSel(pc, colorM, thisfillBgDialog.getUserColors(), setter, gradientEnabledM, RGBColorOption.createRgb(RGBColor.create(255, 255, 255)), ColorHelper.getBaseRGBColors(), CompsHelper.EMPTY_PROC, dictionary.get(OtherlabelDictLabelKeys.getDefaultColours()), dictionary, 76);
        }
        /// <summary>
        /// Same as createColor1 but bound to the second gradient colour.
        /// </summary>
        private CompHandle createColor2(Model gradientEnabledM)
        {
            ChartFillEffectDialog thisfillBgDialog = this;

            ArgProc setter = new ChartFillEffectDialog.Color2Setter(this);
            Model colorM = new FilterModel(bgM, (Filter)new ChartFillEffectDialog.Color2Filter(this));

            return cFactory.createColorSel(pc, colorM, thisfillBgDialog.getUserColors(), setter, gradientEnabledM, RGBColorOption.createRgb(RGBColor.create(255, 255, 255)), ColorHelper.getBaseRGBColors(), CompsHelper.EMPTY_PROC, dictionary.get(OtherlabelDictLabelKeys.getDefaultColours()), dictionary, 76);
        }
        /// <summary>
        /// An empty colour string becomes a transparent colour; any other string goes through
        /// ColorHelper.toColor.
        /// </summary>
        private static Color convertColor(string color)
        {
            Color newColor;
            if (color.Equals(""))
                newColor = Color.createTransparent();
            else
                newColor = ColorHelper.toColor(color);
            return newColor;
        }

        #region Nested type: anonymous class helper
        /// <summary>
        /// Ignores its argument; used where a callback is required but nothing should happen.
        /// </summary>
        public class EmptyArgProc : ArgProc
        {
            internal ChartFillEffectDialog fillBgDialog;

            public EmptyArgProc(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual void run(object o)
            {
            }
        }
        /// <summary>
        /// Ignores the call; used as the Browse button's own Proc.
        /// </summary>
        public class EmptyProc : Proc
        {
            internal ChartFillEffectDialog fillBgDialog;

            public EmptyProc(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual void run()
            {
            }
        }
        /// <summary>
        /// Receives the kind chosen in the radio group and stores the current background with that
        /// kind. The gradient and image draw commands in the state are left as they are, so the
        /// preview switches between commands already built.
        /// </summary>
        public class KindSetter : ArgProc
        {
            internal ChartFillEffectDialog fillBgDialog;

            public KindSetter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual void run(object o)
            {
                InputChartBackground bg = (InputChartBackground)fillBgDialog.bgM.get();
                InputChartBackgroundKind kind = (InputChartBackgroundKind)o;
                fillBgDialog.setBg(bg.setKind(kind));
            }
        }
        /// <summary>
        /// Runs on every path change. It forces the kind to image and stores the path input.
        /// </summary>
        public class ImagePathSetter : ArgProc
        {
            internal ChartFillEffectDialog fillBgDialog;

            public ImagePathSetter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual void run(object o)
            {
                InputChartBackground bg = (InputChartBackground)fillBgDialog.bgM.get();
                InputChartBackgroundKind kind = InputChartBackgroundKind.createImage();
                bg = bg.setKind(kind);
                bg = bg.setImage((StringInput)o);
                fillBgDialog.setBg(bg);
                // The image preview is reset to no-fill first, so a path that yields no image
                // shows nothing rather than the previous picture.
                fillBgDialog.setImage(ChartDialogHelper.getNoFill(fillBgDialog.dim));
                // Uses whatever imageSM holds at this moment, which ImageValidator or
                // setBrowseActionResult has updated for the path.
                DrawCmds cmds = ChartDialogHelper.tryGenerateDrawImageCmds(fillBgDialog.dim, fillBgDialog.tryGetImage());
                if (cmds != null)
                    fillBgDialog.setImage(cmds);
            }
        }
        /// <summary>
        /// Opens the file dialog with a new ParentComp rather than pc. OK passes the path to
        /// setBrowseActionResult, Cancel does nothing, a security exception shows a warning box,
        /// and any other result throws.
        /// </summary>
        public class BrowseProc : Proc
        {
            internal ChartFillEffectDialog fillBgDialog;
            public readonly ArgProc backgroundImageSetter;

            public BrowseProc(ChartFillEffectDialog fillBgDialog, ArgProc backgroundImageSetter)
            {
                this.fillBgDialog = fillBgDialog;
                this.backgroundImageSetter = backgroundImageSetter;
            }

            public virtual void run()
            {
                ExtensionFilter filter = fillBgDialog.createExtensionFilter();
                FileDialogResult fileDialogResult = fillBgDialog.cFactory.showOpenFileDialog(new ParentComp(), fillBgDialog.getImagePath(), filter, fillBgDialog.dictionary);
                if (fileDialogResult.isOK())
                {
                    fillBgDialog.setBrowseActionResult(backgroundImageSetter, fileDialogResult.asOK().getPath());
                }
                else if (!fileDialogResult.isCANCEL())
                {
                    if (fileDialogResult.isSecurityException())
                    {
                        MsgBox.show(fillBgDialog.pc, fillBgDialog.cFactory, MsgBoxIcon.createWARNING(), fillBgDialog.dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), fillBgDialog.dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), fillBgDialog.dictionary);
                    }
                    else
                    {
                        throw Err.errM((object)fileDialogResult);
                    }
                }
            }
        }
        /// <summary>
        /// Does the same image check as setBrowseActionResult but returns a ValidationResult.
        /// Validating also updates imageSM, which changes the image the preview will use. Unlike
        /// browsing, it does not record the path in the config.
        /// </summary>
        public class ImageValidator : Validator
        {
            internal ChartFillEffectDialog fillBgDialog;

            public ImageValidator(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual ValidationResult validate(object o)
            {
                string @string = (string)o;

                CheckImageResult checkResult = fillBgDialog.iFactory.checkImage(StringImpl.trim(@string));

                ValidationResult ret;
                if (checkResult.isOk())
                {
                    global::genrap.reportschema.@base.RSImage image = checkResult.asOk();
                    fillBgDialog.imageSM.set((object)InputChartImage.createValid(RSChartImage.create(image.getWidth(), image.getHeigth(), image.getData())));
                    ret = ValidationResult.createValid(o);
                }
                else if (checkResult.isFileNotExists())
                {
                    fillBgDialog.imageSM.set((object)InputChartImage.createInvalid());
                    ret = ValidationResult.createSynInvalid(Invalid.create((string)fillBgDialog.dictionary.get(OtherlabelDictLabelKeys.getChartImageInvalidPath()).get(), @string));
                }
                else if (checkResult.isWrongImage())
                {
                    fillBgDialog.imageSM.set((object)InputChartImage.createInvalid());
                    ret = ValidationResult.createSynInvalid(Invalid.create((string)fillBgDialog.dictionary.get(OtherlabelDictLabelKeys.getChartImageInvalidImage()).get(), @string));
                }
                else
                    throw Err.errM((object)checkResult);
                return ret;
            }
        }
        /// <summary>
        /// Gives the path field the background's stored StringInput.
        /// </summary>
        public class ImagePathFilter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public ImagePathFilter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                InputChartBackground bg = (InputChartBackground)o;
                return bg.getImage();
            }
        }
        /// <summary>
        /// Gives bgM the background part of the state.
        /// </summary>
        public class BackgroundFilter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public BackgroundFilter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                ChartFillEffectDialogState cfeds = (ChartFillEffectDialogState)o;
                object background = cfeds.getBackground();

                return background;
            }
        }
        /// <summary>
        /// Ignores its input and reads bgM directly; it is also built on bgM, so both hold the same
        /// background.
        /// </summary>
        public class KindFilter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public KindFilter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                InputChartBackground bg = (InputChartBackground)fillBgDialog.bgM.get();
                return bg.getKind();
            }
        }
        /// <summary>
        /// Returns TRUE for a gradient kind and FALSE for a colour or image kind; any other kind
        /// throws.
        /// </summary>
        public class GradientEnabledFilter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public GradientEnabledFilter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                InputChartBackground bg = (InputChartBackground)fillBgDialog.bgM.get();
                InputChartBackgroundKind kind = bg.getKind();

                object isEnabled;
                if (kind.isGradient())
                    isEnabled = java.lang.Boolean.TRUE;
                else if (kind.isColor() || kind.isImage())
                    isEnabled = java.lang.Boolean.FALSE;
                else
                    throw Err.errM((object)kind);
                return isEnabled;
            }
        }
        /// <summary>
        /// Mirror of GradientEnabledFilter: TRUE only for an image kind, FALSE for colour or
        /// gradient, and any other kind throws.
        /// </summary>
        public class ImageEnabledFilter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public ImageEnabledFilter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                InputChartBackground bg = (InputChartBackground)fillBgDialog.bgM.get();
                InputChartBackgroundKind kind = bg.getKind();

                object isEnabled;
                if (kind.isImage())
                    isEnabled = java.lang.Boolean.TRUE;
                else if (kind.isColor() || kind.isGradient())
                    isEnabled = java.lang.Boolean.FALSE;
                else
                    throw Err.errM((object)kind);
                return isEnabled;
            }
        }
        /// <summary>
        /// Picks the preview commands by kind: colour gives DrawCmds.EMPTY, image gives the stored
        /// image commands, gradient gives the stored gradient commands, and any other kind throws.
        /// </summary>
        public class PreviewFilter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public PreviewFilter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                ChartFillEffectDialogState cfeds = (ChartFillEffectDialogState)o;

                InputChartBackgroundKind kind = cfeds.getBackground().getKind();

                object img;
                if (kind.isColor())
                    img = DrawCmds.EMPTY;
                else if (kind.isImage())
                    img = cfeds.getImage();
                else if (kind.isGradient())
                    img = cfeds.getGradient();
                else
                    throw Err.errM((object)kind);
                return img;
            }
        }
        /// <summary>
        /// Converts the logic-layer user colours into the UI colour list the pickers show.
        /// </summary>
        public class UserColorsFilter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public UserColorsFilter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                genrap.logic.intf.types.RGBColors rgbColors = (genrap.logic.intf.types.RGBColors)o;
                object colors = ColorHelper.convertUserColor(rgbColors);

                return colors;
            }
        }
        /// <summary>
        /// Turns the first gradient colour string into the picker's chosen-colour value; for
        /// example, "" shows as transparent through convertColor.
        /// </summary>
        public class Color1Filter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public Color1Filter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                InputChartBackground bg = (InputChartBackground)o;
                InputChartGradient gradient = bg.getGradient();
                string color1 = gradient.getColor1();
                object convertedColor1 = ColorHelper.convertColorToChoosedColor(convertColor(color1));

                return convertedColor1;
            }
        }
        /// <summary>
        /// A None choice changes nothing. A colour choice saves the picker's user palette to the
        /// config, sets the first gradient colour and switches the kind to gradient.
        /// </summary>
        public class Color1Setter : ArgProc
        {
            internal ChartFillEffectDialog fillBgDialog;

            public Color1Setter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual void run(object o)
            {
                ColorChooserContent newContents = (ColorChooserContent)o;
                ChoosedColorOption chosenColor = newContents.getColor();
                if (chosenColor.isNone())
                {
                }
                else if (chosenColor.isColor())
                {
                    RGBColors colors = newContents.getUserColors();
                    fillBgDialog.configMM.setUserColors(ColorHelper.convertUserColor(colors));

                    string color = ColorHelper.convertColor(chosenColor.asColor());
                    InputChartBackground bg = (InputChartBackground)fillBgDialog.bgM.get();
                    InputChartBackgroundKind kind = InputChartBackgroundKind.createGradient();
                    InputChartGradient gradient = bg.getGradient();
                    gradient = gradient.setColor1(color);
                    bg = bg.setGradient(gradient);
                    // Exact, case-sensitive string match. For example, if the second colour is
                    // "#ffffff" and "#ffffff" is picked, the background colour becomes ""; picking
                    // any other colour makes the background colour that colour.
                    if (gradient.getColor2().Equals(WHITE) && color.Equals(WHITE))
                        bg = bg.setColor("");
                    else
                        bg = bg.setColor(color);
                    bg = bg.setKind(kind);
                    fillBgDialog.setBg(bg);
                    // If no commands are generated, the previous gradient commands stay in the
                    // state and in the preview.
                    DrawCmds cmds = ChartDialogHelper.tryGenerateDrawCmds(bg, null, fillBgDialog.dim, fillBgDialog.iFactory, null);
                    if (cmds != null)
                        fillBgDialog.setGradient(cmds);
                }
                else
                    throw Err.errM((object)chosenColor);
            }
        }
        /// <summary>
        /// Same flow as Color1Setter for the second colour. The background colour is changed only
        /// when both ends are WHITE, and is then set to ""; otherwise it keeps its previous value.
        /// </summary>
        public class Color2Setter : ArgProc
        {
            internal ChartFillEffectDialog fillBgDialog;

            public Color2Setter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual void run(object o)
            {
                ColorChooserContent newContents = (ColorChooserContent)o;
                ChoosedColorOption chosenColor = newContents.getColor();
                if (chosenColor.isNone())
                {
                }
                else if (chosenColor.isColor())
                {
                    RGBColors colors = newContents.getUserColors();
                    fillBgDialog.configMM.setUserColors(ColorHelper.convertUserColor(colors));

                    string color = ColorHelper.convertColor(chosenColor.asColor());
                    InputChartBackground bg = (InputChartBackground)fillBgDialog.bgM.get();
                    InputChartBackgroundKind kind = InputChartBackgroundKind.createGradient();
                    InputChartGradient gradient = bg.getGradient();
                    gradient = gradient.setColor2(color);
                    bg = bg.setGradient(gradient);
                    bg = bg.setKind(kind);
                    if (gradient.getColor1().Equals(WHITE) && color.Equals(WHITE))
                        bg = bg.setColor("");

                    fillBgDialog.setBg(bg);
                    // A null result leaves the previous gradient commands in place.
                    DrawCmds cmds = ChartDialogHelper.tryGenerateDrawCmds(bg, null, fillBgDialog.dim, fillBgDialog.iFactory, null);
                    if (cmds != null)
                        fillBgDialog.setGradient(cmds);
                }
                else
                    throw Err.errM((object)chosenColor);
            }
        }
        /// <summary>
        /// Same conversion as Color1Filter, applied to the second gradient colour.
        /// </summary>
        public class Color2Filter : Filter
        {
            internal ChartFillEffectDialog fillBgDialog;

            public Color2Filter(ChartFillEffectDialog fillBgDialog)
            {
                this.fillBgDialog = fillBgDialog;
            }

            public virtual object filter(object o)
            {
                InputChartBackground bg = (InputChartBackground)o;
                InputChartGradient gradient = bg.getGradient();
                string color2 = gradient.getColor2();
                object convertedColor2 = ColorHelper.convertColorToChoosedColor(convertColor(color2));

                return convertedColor2;
            }
        }
        #endregion
    }
}
