#pragma warning disable 109, 1591

namespace genrap.ui.appLogic.mgrs
{
    public class HelpMgr
    {
        private readonly genrap.ui.appLogic.intf.HelpIntf help;
        private readonly genrap.ui.lang.Dictionary dictionary;
        private readonly genrap.ui.framework.ParentComp pc;
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        private genrap.ui.brireRelmpLib.@base.InformMsgBox errMsgBox;
        /// <summary>
        /// Callers take this to attach the help-contents action. It is built once in the
        /// constructor and keeps a reference back to this manager.
        /// </summary>
        public readonly ocean.common.Proc helpContentsActionProc;

        public HelpMgr(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.appLogic.intf.HelpIntf help, genrap.ui.lang.Dictionary dictionary)
        {
            HelpMgr self = this;
            this.pc = pc;
            this.cFactory = cFactory;
            this.help = help;
            this.dictionary = dictionary;

            // The proc is created before errMsgBox is assigned. This works because the proc reads
            // errMsgBox only inside run, which must not be invoked before the constructor returns.
            helpContentsActionProc = self.doHelpContentsProc();
            errMsgBox = self.getErrMsgBox();
        }

        /// <summary>
        /// Builds the box from cFactory and dictionary, so both fields must already be set, as the
        /// constructor does before calling this.
        /// </summary>
        private genrap.ui.brireRelmpLib.@base.InformMsgBox getErrMsgBox()
        {
            genrap.ui.brireRelmpLib.@base.InformMsgBox msgBox = genrap.ui.appLogic.dialogs.MsgBox.getInformMsgBox(cFactory, dictionary);
            genrap.ui.brireRelmpLib.@base.InformMsgBox result = msgBox;
            return result;
        }

        private ocean.common.Proc doHelpContentsProc()
        {
            return new HelpContentsProc(this);
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Proc;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class HelpContentsProc : ocean.common.Proc
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private HelpMgr owner;

            /// <summary>
            /// When helpResourceReachable returns false, run shows an error box instead of opening
            /// help. showHelp is reached only when that check returns true.
            /// </summary>
            public virtual void run()
            {
                if (!owner.help.helpResourceReachable())
                {
                    // The dialog title is the information label. The message text is the
                    // help-file-not-found label, whose value is fetched with a second get and cast
                    // to a string.
                    owner.errMsgBox.showError(owner.pc, owner.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getInformation()), com.ms.vjsharp.lang.VerifierFix.genCastToString((object)owner.dictionary.@get(genrap.lang.helpers.ErrorDictLabelKeys.getHelpFileNotFound()).@get()));
                }
                else
                {
                    // The help view receives the localized help title.
                    owner.help.showHelp(owner.dictionary.@get(genrap.lang.helpers.TitleDictLabelKeys.getHelp()));
                }
            }

            public HelpContentsProc(HelpMgr owner)
            {
                // The proc holds no state of its own and reads every field through owner at run
                // time, so it sees the errMsgBox assigned after this constructor finishes.
                this.owner = owner;

                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                // ObjectImpl.clone runs first, then base.MemberwiseClone returns a shallow copy,
                // so the copy shares the same owner.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // The copy is shallow, so it shares help, dictionary, pc, the factory, the message box
            // and the help-contents proc with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
