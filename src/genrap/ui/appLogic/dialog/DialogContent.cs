/*
 * Collects what a dialog is built from: a header model, the content component handle, header width
 * and line options, an optional initial focus action, and an ordered list of inputs. Inputs are
 * added with addInput until retrieveModels is called. After that the list counts as handed over,
 * and any further add fails the Err.ensure check.
 */
using schema.runtime.@internal.datatypes;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using zalvoza.ocean.datatypes;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.dialog
{
    public class DialogContent
    {
        /// <summary>
        /// One dialog field: its declared type, the model holding its value, and a Boolean model;
        /// DialogEngine skips validating the field while that model is false.
        /// </summary>
        public class Input
        {
            public readonly InputFiledType type;
            public readonly Model model;
            public readonly Model enabled;

            public Input(InputFiledType type, Model model, Model enabled)
            {
                this.type = type;
                this.model = model;
                this.enabled = enabled;
            }
        }

        public readonly Model header;
        private ObjectArray inputs;
        public readonly CompHandle handle;
        private bool retrieved;
        private readonly CharGraphicUnit headerWidth;
        private readonly bool fixHeaderWidth;
        private readonly bool multiLine;

        private Proc initialFocusTransferOrNull = null;

        /// <summary>
        /// Without a width the header is not fixed and its width is 0.
        /// </summary>
        public DialogContent(Model header, CompHandle handle)
        {
            this.header = header;
            this.inputs = ObjectArray.ZERO;
            this.handle = handle;
            this.retrieved = false;
            this.headerWidth = CharGraphicUnit.create(0);
            this.fixHeaderWidth = false;
            this.multiLine = false;
        }

        /// <summary>
        /// Supplying a width fixes the header width; multiLine stays false.
        /// </summary>
        public DialogContent(Model header, CompHandle handle, CharGraphicUnit headerWidth)
        {
            this.header = header;
            this.inputs = ObjectArray.ZERO;
            this.handle = handle;
            this.retrieved = false;
            this.headerWidth = headerWidth;
            this.fixHeaderWidth = true;
            this.multiLine = false;
        }

        public DialogContent(Model header, CompHandle handle, CharGraphicUnit headerWidth, bool multiLine)
        {
            this.header = header;
            this.inputs = ObjectArray.ZERO;
            this.handle = handle;
            this.retrieved = false;
            this.headerWidth = headerWidth;
            this.fixHeaderWidth = true;
            this.multiLine = multiLine;
        }

        public virtual void addInput(Model input, Model enabled, InputFiledType type)
        {
            bool x = true;
            // retrieved ^ true equals !retrieved, so adding after retrieveModels fails the check.
            Err.ensure(this.retrieved ^ x);
            // add returns a new array, which replaces the field; insertion order is kept and
            // becomes the index DialogEngine uses for each input.
            this.inputs = this.inputs.add(new Input(type, input, enabled));
        }

        public virtual ObjectArray retrieveModels()
        {
            // Marks the list as handed out; DialogEngine's constructor calls this.
            this.retrieved = true;
            return this.inputs;
        }

        public virtual void setInitialFocusTransfer(Proc focusTransferOrNull)
        {
            this.initialFocusTransferOrNull = focusTransferOrNull;
        }

        public virtual Proc tryGetInitalFocusTransfer()
        {
            return this.initialFocusTransferOrNull;
        }

        public virtual bool isHeaderFixWidth()
        {
            return this.fixHeaderWidth;
        }

        public virtual bool isMultiLine()
        {
            return this.multiLine;
        }

        public virtual CharGraphicUnit GetHeaderWidth()
        {
            return this.headerWidth;
        }
    }
}
