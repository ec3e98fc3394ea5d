/*
 * Shows a piece of information as a coloured, one-line rich-text label next to a toolbar button
 * that opens the full text in a dialog. The caller's data model holds InfoLabelData, which is read
 * through three filtered models. One gives the label text, one gives its colour (RGB(166,0,0) when
 * the data reports an error, black otherwise), and one, built on the text model, enables the
 * button only while the text is not blank. Pressing the button runs ShowInfoProc, which reads the
 * current text and opens one of two message boxes depending on withDetails. Callers only use the
 * static create overloads, which return the handle of the assembled panel.
 */
namespace genrap.ui.appLogic.comps
{
    using genrap.lang.helpers;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.lang;
    using ocean.models;

    /**
    * @translated INFO LABEL
    */
    public class InfoLabel
    {
        /// <summary>
        /// Label text taken from the data model through LabelFilter; the enabled model and
        /// ShowInfoProc both read it, so it is assigned before the button is built.
        /// </summary>
        private readonly Model text;
/**
* @translated panel
*/
        private readonly Panel panel;
/**
* @translated parent comp
*/
        private readonly ParentComp pc;
/**
* @translated dialogWidth
*/
        private readonly CharGraphicUnit dialogWidth;
/**
* @translated dictionary
*/
        private readonly Dictionary dictionary;
/**
* @translated C factory
*/
        private readonly CompsFactory cFactory;
/**
* @translated withDetails
*/
        private readonly bool withDetails;

/**
* @translated rawdata model
          * @param  dataModel of InfoLabelData
          * @param  dialogWidth
*/
        private InfoLabel(ParentComp pc, Model data, CharGraphicUnit dialogWidth, ocean.common.Proc focusTransfer, CompsFactory cFactory, Dictionary dictionary, bool withDetails)
        {
            // The button goes into the left cell and the rich-text label into the centre cell of
            // this grid.
            panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout(3, 0));
            text = getTextModel(data);
            this.pc = pc;
            this.cFactory = cFactory;
            this.dialogWidth = dialogWidth;
            this.dictionary = dictionary;
            this.withDetails = withDetails;
            // getButtonAction reads this.text and this.dictionary, so those fields have to be
            // assigned above this line.
            CompHandle ch = cFactory.createToolbarButton(this.getButtonAction(), focusTransfer);
            panel.add(ch, this.getLoc(genrap.ui.appLogic.layouts.GridLocation.createLeft()));
            Model color = getTextColor(data);
            Model bgColor = new ocean.models.ConstModel(genrap.ui.compLib.types.Color.createTransparent());
            CompHandle rtl = cFactory.createRichTextLabel(-1, color, bgColor, false, text, CharGraphicUnit.create(1), false);
            panel.add(rtl, this.getLoc(genrap.ui.appLogic.layouts.GridLocation.createCenter()));
        }

        /// <summary>
        /// Turns a grid cell position into the option object that panel.add expects.
        /// </summary>
        private ImmOption getLoc(genrap.ui.appLogic.layouts.GridLocation location)
        {
            return genrap.ui.appLogic.layouts.GridLayout.createLocation(location);
        }

/**
          * @param  dataModel of InfoLabelData
          * @param  dialogWidth
*/

        public static CompHandle create(ParentComp pc, Model data, CharGraphicUnit dialogWidth, ocean.common.Proc focusTransfer, CompsFactory cFactory, Dictionary dictionary, bool withDetails)
        {
            // Builds the panel and returns only its handle, so callers never hold the InfoLabel
            // object itself.
            return new InfoLabel(pc, data, dialogWidth, focusTransfer, cFactory, dictionary, withDetails).panel.getHandle();
        }

        /// <summary>
        /// Same as the other overload, with withDetails fixed to true, so the button opens the
        /// detailed message box.
        /// </summary>
        public static CompHandle create(ParentComp pc, Model data, CharGraphicUnit dialogWidth, ocean.common.Proc focusTransfer, CompsFactory cFactory, Dictionary dictionary)
        {
            return new InfoLabel(pc, data, dialogWidth, focusTransfer, cFactory, dictionary, true).panel.getHandle();
        }
/**
* @translated new action
*/

        private Action getButtonAction()
        {
            // The action bundles the click handler, the details icon, no shortcut, the localized
            // "information" label and the enabled model derived from the text.
            InfoLabel that = this;
            Model listEnabled = that.getTextEnabledModel();
            return new genrap.ui.compLib.@base.Action(that.getTextInfoProc(), genrap.ui.framework.types.ImageOption.createImage(genrap.ui.appLogic.resources.IconsFunc.DETAILS_INFO), genrap.ui.compLib.types.Shortcut.createNone(), this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getInformation()), listEnabled, null);
        }

        /// <summary>
        /// Chains a second filter on the text model, so the button's enabled state follows every
        /// change of the label text.
        /// </summary>
        private Model getTextEnabledModel()
        {
            Filter toBool = new InfoLabel.TextNotEmptyFilter(this);
            return new ocean.models.FilterModel(this.text, toBool);
        }

        /// <summary>
        /// Maps each InfoLabelData value to its label string.
        /// </summary>
        private static Model getTextModel(Model data)
        {
            Filter toString = new InfoLabel.LabelFilter();
            return new ocean.models.FilterModel(data, toString);
        }

        /// <summary>
        /// Maps each InfoLabelData value to a Color, so the label colour follows the error flag.
        /// </summary>
        private static Model getTextColor(Model data)
        {
            Filter getColor = new InfoLabel.ColorFilter();
            return new ocean.models.FilterModel(data, getColor);
        }
/**
* @translated textInfoProc
*/

        private ocean.common.Proc getTextInfoProc()
        {
            return new InfoLabel.ShowInfoProc(this);
        }

        /// <summary>
        /// Chooses the text colour from the error flag: RGB(166,0,0) when true, RGB(0,0,0) when
        /// false.
        /// </summary>
        private static genrap.ui.compLib.types.Color mkColor(bool error)
        {
            genrap.ui.compLib.types.Color immediate;
            if (error)
            {
                immediate = genrap.ui.compLib.types.Color.createColor(genrap.ui.compLib.types.RGB.create(166, 0, 0));
            }
            else
            {
                immediate = genrap.ui.compLib.types.Color.createColor(genrap.ui.compLib.types.RGB.create(0, 0, 0));
            }
            return immediate;
        }
/**
* @translated to boolean (CastFuncDef)
*/

        public class TextNotEmptyFilter : Filter
        {
            private InfoLabel outer;

            /// <summary>
            /// Treats whitespace-only text as empty: "   " gives FALSE and " a " gives TRUE. The
            /// value has to be a string; a null value would fail at Trim.
            /// </summary>
            public virtual object filter(object o)
            {
                string strO = (string)o;
                return strO.Trim().Length != 0 ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
            }

            public TextNotEmptyFilter(InfoLabel a)
            {
                this.outer = a;
            }
        }
/**
* @translated text model
*/

        public class LabelFilter : Filter
        {
            /// <summary>
            /// Casts the model value to InfoLabelData and returns its label as the displayed text.
            /// </summary>
            public virtual object filter(object o)
            {
                genrap.ui.appLogic.comps.types.InfoLabelData i = (genrap.ui.appLogic.comps.types.InfoLabelData)o;
                return i.getLabel();
            }
            public LabelFilter()
            {
            }
        }
/**
* @translated text color model
*/

        public class ColorFilter : Filter
        {
            public virtual object filter(object o)
            {
                genrap.ui.appLogic.comps.types.InfoLabelData i = (genrap.ui.appLogic.comps.types.InfoLabelData)o;
                return InfoLabel.mkColor(i.getError());
            }
            public ColorFilter()
            {
            }
        }
/**
* @translated textInfoProc
*/

        public class ShowInfoProc : ocean.common.Proc
        {
            private InfoLabel outer;

            /// <summary>
            /// Reads the text at click time rather than at construction, so the dialog always shows
            /// the latest label.
            /// </summary>
            public virtual void run()
            {
                InfoLabel.ShowInfoProc that = this;
                string str = (string)this.outer.text.get();
                string cutStr = that.getCuttedInfo(str);
                // With details, the dialog gets a shortened summary and the full text as separate
                // models; without details, a scrollable box shows only the full text.
                if (this.outer.withDetails)
                {
                    genrap.ui.appLogic.dialogs.DetailedMsgBox.show(this.outer.pc, this.outer.cFactory, this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getInformation()), that.mkModel(cutStr), that.mkModel(str), this.outer.dictionary);
                }
                else
                {
                    genrap.ui.appLogic.dialogs.ScrollableMsgBox.show(this.outer.pc, this.outer.cFactory, this.outer.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getInformation()), that.mkModel(str), this.outer.dictionary);
                }
            }

            private ocean.models.Model mkModel(string str)
            {

                return new ocean.models.ConstModel(str);
            }

            /// <summary>
            /// Shortens long text for the summary: a 250-character string becomes its first 200
            /// characters plus "..." (203 characters), and a string of 200 characters or fewer is
            /// returned unchanged.
            /// </summary>
            private string getCuttedInfo(string str)
            {
                if (str.Length > 200)
                {
                    str = str.Substring(0, 200) + "...";
                }

                return str;
            }

            public ShowInfoProc(InfoLabel a)
            {
                this.outer = a;
            }
        }
    }
}
