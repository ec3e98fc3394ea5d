/*
 * Runs a modal multi-step dialog in which the current WizardStep supplies the header, the content
 * and the enabled-state models for the Finish, Next and Previous buttons. Each button runs a small
 * Proc that asks the step for its successor. When a different step comes back, the old step is
 * disposed and the main panel is rebuilt around the new one, so only one step is live at a time.
 * The result starts as cancel and is replaced only in doClose, which Finish calls when the step
 * has no after-OK step, and which Cancel also calls. After the modal dialog returns, the main
 * panel and the final step are disposed.
 */
namespace genrap.ui.appLogic.dialog {
    using System;
    using System.Resources;
    using genrap.ui.appLogic.dialog.impl;
    using genrap.ui.appLogic.dialog.types;
    using genrap.ui.appLogic.helpers;
    using genrap.ui.appLogic.layouts;
    using genrap.ui.compLib.@base;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using ocean.common;
    using ocean.models;
    using genrap.ui.lang;
    using genrap.lang.helpers;
using java.lang;

    public class Wizard {
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;
        private readonly DialogHandle dialog;
        private readonly Panel mainPanel;
        private readonly Dim dim;
        private genrap.ui.appLogic.dialog.types.DialogResult result;
        private WizardStep step;
        private Disposable contentOrNull;

        /// <summary>
        /// Builds a wizard around the first step and returns the result recorded once its modal
        /// dialog has returned; that result is cancel unless Finish closed the dialog.
        /// </summary>
        public static genrap.ui.appLogic.dialog.types.DialogResult show(ParentComp parentComp, CompsFactory cFactory, Model titleM, Dim dim, 
                WizardStep firstStep, Dictionary dictionary) {
            var dialog = new Wizard(cFactory, titleM, dim, firstStep, dictionary);
            return dialog.showModal(parentComp);
        }

        /// <summary>
        /// The result defaults to cancel, so a close without doClose reports cancel.
        /// rebuildMainPanel runs last because it reads step, dim and mainPanel, which must already
        /// be assigned.
        /// </summary>
        public Wizard(CompsFactory cFactory, Model titleM, Dim dim, WizardStep firstStep, Dictionary dictionary) {
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.dialog = cFactory.createDialog(titleM);
            this.result = DialogResult.createCANCEL();
            this.step = firstStep;
            this.dim = dim;
            this.mainPanel = FrameworkCreator.createPanel(new StackLayout());
            // The handler always answers true, so closing the window is never refused and leaves
            // the stored result as it is.
            this.dialog.setCloseHandler(new MyCloseHandler(this));
            this.rebuildMainPanel();
        }

        public virtual genrap.ui.appLogic.dialog.types.DialogResult show(ParentComp pc) {
            return this.showModal(pc);
        }

        private void rebuildMainPanel() {
            // The button handles are created here rather than inside updatePanel, because the same
            // handles are also needed below to pick the default focus target.
            var okButton = this.createOkButton();
            var nextButton = this.createNextButton();
            this.updatePanel(this.mainPanel, okButton, nextButton);
            var okEnabled = ((java.lang.Boolean)this.step.getOkEnabled().get()).booleanValue();
            var nextEnabled = ((java.lang.Boolean)this.step.getNextEnabled().get()).booleanValue();
            // Finish is preferred when enabled, then Next, and Finish is the fallback when neither
            // is enabled; with Finish disabled and Next enabled, focus goes to Next.
            Comp focusDef = !okEnabled ? !nextEnabled ? okButton.getComp() : nextButton.getComp() : okButton.getComp();
            // When the step supplies its own initial focus transfer, the dialog is given that
            // transfer, and focusDef is passed only in the second position with null in the third.
            if (this.step.tryGetInitialFocusTransfer() == null) {
                this.dialog.setCompWithDefaultButton(this.mainPanel.getHandle().getComp(), focusDef, focusDef);
            } else {
                this.dialog.setFocusTransfer(this.step.tryGetInitialFocusTransfer());
                this.dialog.setCompWithDefaultButton(this.mainPanel.getHandle().getComp(), focusDef, null);
            }
        }

        private void dispose(Disposable disposableOrNull) {
            if (disposableOrNull != null) {
                disposableOrNull.dispose();
            }
        }

        /// <summary>
        /// Builds a fresh column holding the step header, the step content in a PlainLayout sized
        /// from dim, and the button row. The previous content is disposed only after the new
        /// content has been added, so the main panel is never left empty between steps.
        /// </summary>
        private void updatePanel(Panel panel, CompHandle okButton, CompHandle nextButton) {
            var prevContentOrNull = this.contentOrNull;
            var newContentPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
            CompsHelper.addToPanel(newContentPanel, this.step.getHeader());
            var contentPanel = FrameworkCreator.createPanel(new PlainLayout(this.dim.getW(), this.dim.getH()));
            CompsHelper.addToPanel(contentPanel, this.step.getContent());
            CompsHelper.addToPanel(newContentPanel, contentPanel.getHandle());
            CompsHelper.addToPanel(newContentPanel, this.createButtonsPanel(okButton, nextButton));
            // contentOrNull is still null during the constructor's first build, so the dialog is
            // focused only when an existing step is being replaced.
            if (this.contentOrNull != null) {
                this.dialog.focus();
            }

            // The Disposable returned by add is kept so this content can be removed on the next
            // rebuild.
            this.contentOrNull = panel.add(newContentPanel.getHandle(), ImmOption.createValue(GridLocation.createCenter()));
            this.dispose(prevContentOrNull);
        }

        private CompHandle createButtonsPanel(CompHandle okButton, CompHandle nextButton) {
            // The same 12-unit inset is applied on all four sides of the button row.
            var padding = 12;
            var buttons = FrameworkCreator.createPanelWithInsets(Insets.create(padding, padding, padding, padding), (Layout)ButtonsLayout.createWizardLayout());
            // Buttons are added in the order Previous, Next, Finish, Cancel; their placement on
            // screen is left to the wizard ButtonsLayout.
            CompsHelper.addToPanel(buttons, this.createPrevButton());
            CompsHelper.addToPanel(buttons, nextButton);
            CompsHelper.addToPanel(buttons, okButton);
            CompsHelper.addToPanel(buttons, this.createCancelButton());
            return buttons.getHandle();
        }

        /// <summary>
        /// Steps that were left earlier were disposed at each transition, so only the step still
        /// current when the dialog returns is disposed here.
        /// </summary>
        private genrap.ui.appLogic.dialog.types.DialogResult showModal(ParentComp pc) {
            this.dialog.showModal(pc, true);
            this.mainPanel.getHandle().dispose();
            this.step.dispose();
            return this.result;
        }

        private void doClose(genrap.ui.appLogic.dialog.types.DialogResult result) {
            // The result is stored before closing so that showModal returns it once the modal call
            // ends.
            this.result = result;
            this.dialog.close();
        }

        private CompHandle createOkButton() {
            Proc fire = new OkProc(this);
            // The enabled state is bound to the step's own model, so the button follows the step
            // without a rebuild.
            return this.createButton(fire, this.step.getOkEnabled(), this.dictionary.get(ButtonDictLabelKeys.getWizardFinish()));
        }

        private CompHandle createCancelButton() {
            Proc fire = new CancelProc(this);
            // Cancel is bound to a constant true model and is therefore always enabled.
            return this.createButton(fire, new ConstModel(java.lang.Boolean.TRUE), this.dictionary.get(ButtonDictLabelKeys.getCancel()));
        }

        private CompHandle createPrevButton() {
            Proc fire = new PrevProc(this);
            return this.createButton(fire, this.step.getPrevEnabled(), this.dictionary.get(ButtonDictLabelKeys.getWizardPrev()));
        }

        private CompHandle createNextButton() {
            Proc fire = new NextProc(this);
            return this.createButton(fire, this.step.getNextEnabled(), this.dictionary.get(ButtonDictLabelKeys.getWizardNext()));
        }

        private CompHandle createButton(Proc fire, Model enabled, Model label) {
            // Every wizard button is built with no image and no shortcut, and null as the last
            // argument.
            genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(fire, ImageOption.createNone(), Shortcut.createNone(), label, enabled, null);
            return CompsHelper.createButton(this.cFactory, action);
        }

        /// <summary>
        /// Switches to a given step from outside the dialog. Comparison is by reference: passing
        /// the current step instance does nothing, so a live step is never disposed and then
        /// reused.
        /// </summary>
        public virtual void rebuild(WizardStep next) {
            if (this.step != next) {
                this.step.dispose();
                this.step = next;
                this.rebuildMainPanel();
            }
        }

        private class MyCloseHandler : CloseHandler {
            private Wizard parent;

            public MyCloseHandler(Wizard parent) {
                this.parent = parent;
            }

            public virtual bool close() {
                return true;
            }
        }

        public class OkProc : Proc {
            private Wizard wizard;

            public OkProc(Wizard wizard) {
                this.wizard = wizard;
            }

            public virtual void run() {
                // A null after-OK step means the wizard is finished and closes with OK. Any other
                // step is moved to like Next, and a step returning itself leaves everything
                // unchanged.
                var nextStepOrNull = this.wizard.step.tryGetAfterOk();
                if (nextStepOrNull == null) {
                    this.wizard.doClose(DialogResult.createOK());
                } else if (this.wizard.step != nextStepOrNull) {
                    this.wizard.step.dispose();
                    this.wizard.step = nextStepOrNull;
                    this.wizard.rebuildMainPanel();
                }
            }
        }

        public class CancelProc : Proc {
            private Wizard wizard;

            public CancelProc(Wizard wizard) {
                this.wizard = wizard;
            }

            public virtual void run() {
                this.wizard.doClose(DialogResult.createCANCEL());
            }
        }

        public class PrevProc : Proc {
            private Wizard wizard;

            public PrevProc(Wizard wizard) {
                this.wizard = wizard;
            }

            public virtual void run() {
                // When getPrev returns the current step itself, nothing is disposed or rebuilt.
                var next = this.wizard.step.getPrev();
                if (this.wizard.step != next) {
                    this.wizard.step.dispose();
                    this.wizard.step = next;
                    this.wizard.rebuildMainPanel();
                }
            }
        }

        public class NextProc : Proc {
            private Wizard wizard;

            public NextProc(Wizard wizard) {
                this.wizard = wizard;
            }

            public virtual void run() {
                // Same rule as Previous: the step is only replaced and the panel only rebuilt when
                // getNext returns a different instance.
                var next = this.wizard.step.getNext();
                if (this.wizard.step != next) {
                    this.wizard.step.dispose();
                    this.wizard.step = next;
                    this.wizard.rebuildMainPanel();
                }
            }
        }
    }
}
