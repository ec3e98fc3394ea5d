/*
 * Lets the user edit paragraph settings for the open logic document and applies the result. The
 * public showParDialogActionProc wraps doShowParDialog as a Proc, so it can be bound to an action.
 * When run, it reads the logic model, fetches the page size and a border style, and shows
 * ParSettingsDialog with the current value of the style model. Non-null settings go to
 * logicMM.changeParSettings. The models are read on each run, not at construction, so every
 * invocation sees their current values.
 */
namespace genrap.ui.appLogic.mgrs {
    using com.ms.vjsharp.lang;
    using genrap.lang.helpers;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.intf;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.brireRelmpLib.@base;
    using genrap.ui.lang;
    using genrap.logic.intf.appliers;
    using ocean.common;

    public class FormatMgr {
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

        private readonly ocean.models.Model logicM;
        private readonly ocean.models.Model styleM;
        private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
        private readonly genrap.ui.framework.ParentComp parentComp;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        private readonly genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory;
        private readonly genrap.ui.appLogic.intf.StyleIntf borderGetter;
        private readonly genrap.ui.appLogic.dialogs.ErrorDialog errorDialog;
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Entry point for callers. Invoking run() on it calls doShowParDialog on this manager.
        /// </summary>
        public readonly ocean.common.Proc showParDialogActionProc;
        /// <summary>
        /// Handed unchanged to ParSettingsDialog together with configMM; this class does not read
        /// either value itself.
        /// </summary>
        private ocean.models.Model userColorM;

        private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;

        public FormatMgr(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, genrap.ui.appLogic.intf.StyleIntf borderGetter, ocean.models.Model logicM, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, ocean.models.Model styleM, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.ui.lang.Dictionary dictionary, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
            // The proc keeps a reference to this manager. It therefore reads model values only
            // when run, so building it before the other fields are assigned is harmless.
            this.showParDialogActionProc = new FormatMgr.ShowParDialogProc(this);
            this.parentComp = pc;
            this.cFactory = cFactory;
            this.gFactory = gFactory;
            this.borderGetter = borderGetter;
            this.logicM = logicM;
            this.logicMM = logicMM;

            this.userColorM = userColorM;
            this.configMM = configMM;

            this.styleM = styleM;
            this.errorDialog = errorDialog;
            this.dictionary = dictionary;
        }

        /// <summary>
        /// There are four outcomes. With no document it returns silently. A null border style shows
        /// an operation-failed error. A cancelled dialog changes nothing. Any other option kind is
        /// passed to Err.errM, and its result is thrown.
        /// </summary>
        private void doShowParDialog() {
            genrap.logic.intf.appliers.LogicOption logicOption = this.getLogicOption();
            if (logicOption.isNone()) {
                return;
            }
            if (logicOption.isLogic()) {
                genrap.reportschema.document.PageDim pageSize = logicOption.asLogic().getRs().getPageSize();
                // Only the null check uses this value. If it is null, the operation stops with an
                // error before any dialog is shown.
                genrap.logic.intf.types.BorderModify border = borderGetter.tryGetBorderStyle();
                if ((object)border == null) {
                    errorDialog.showOperationFailed();
                    return;
                }
                genrap.logic.intf.types.ParSettingsModify settings = ParSettingsDialog.tryShow(parentComp, pageSize, cFactory, this.getStyleFromModel(), gFactory, errorDialog, dictionary, userColorM, configMM);
                // A null result means no settings were produced, so logicMM is not touched.
                if ((object)settings == null) {
                    return;
                }
                logicMM.changeParSettings(settings);
                return;
            }
            throw Err.errM(logicOption);
        }

        /// <summary>
        /// Returns the Logic Option from Logic Model
        /// </summary>
        private genrap.logic.intf.appliers.LogicOption getLogicOption() {
            // Casts the model value to ExtLogic. If the logic model holds anything else, this
            // throws InvalidCastException.
            return ((genrap.logic.intf.appliers.ExtLogic)this.logicM.get()).getLogicOption();
        }

        /// <summary>
        /// Returns the Style from Style Model
        /// </summary>
        private genrap.logic.intf.types.ELStyle getStyleFromModel() {
            // The style is read fresh for each dialog, so the dialog opens with whatever the style
            // model holds at that moment.
            return (genrap.logic.intf.types.ELStyle)this.styleM.get();
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class ShowParDialogProc : ocean.common.Proc {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private FormatMgr owner;

            public virtual void run() {
                this.owner.doShowParDialog();
            }

            public ShowParDialogProc(FormatMgr owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
