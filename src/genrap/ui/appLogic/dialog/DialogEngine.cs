/*
 * Validates a dialog's inputs and drives its header. On construction it takes the input list from
 * a DialogContent, records each enabled input's current error text, and sets the valid model to
 * true only when none has an error. Each input's value and enabled models get an InputChangeProc.
 * On any change it recomputes that input's error, adjusts the error count, switches valid and the
 * header color between black and red, and shows the error of the lowest-indexed failing input in
 * the header. The header and content panels are built from these models and the handle, and
 * dispose removes all listeners.
 */
using schema.runtime.@internal.datatypes;
using genrap.ui.appLogic.helpers;
using genrap.ui.compLib.@base;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.dialog.types;
using java.lang;

using ocean.common;
using ocean.models;
using zalvoza.ocean.datatypes;

namespace genrap.ui.appLogic.dialog
{
    public class DialogEngine : Disposable
    {
        /// <summary>
        /// valid holds a Boolean, header the displayed text and color the header text color; the
        /// label built in getHeaderPanel is bound to header and color.
        /// </summary>
        private readonly SimpleModel valid, header, color;
        /// <summary>
        /// One slot per input holding its current error or null, plus a final slot keeping the
        /// original header text.
        /// </summary>
        private readonly string[] errs;
        private ObjectArray inputs;
        /// <summary>
        /// Number of inputs whose errs slot is non-null; valid is true exactly when this is 0.
        /// </summary>
        private int count;
        private readonly MultiDisposer disposer;
        private readonly CompsFactory cFactory;
        private readonly CompHandle handle;
        private readonly CharGraphicUnit headerWidth;
        private readonly bool fixHeaderWidth;
        private readonly Proc initialFocusTransferOrNull;
        private readonly bool multiLine;

        public DialogEngine(CompsFactory cFactory, DialogContent content)
        {
            this.cFactory = cFactory;
            valid = new SimpleModel(Boolean.TRUE);
            header = new SimpleModel(content.header.get());
            color = new SimpleModel(ColorHelper.BLACK);
            inputs = content.retrieveModels();

            int size = inputs.size();
            // For 3 inputs errs has 4 slots and errs[3] holds the header text, which is shown
            // again once no input has an error.
            errs = new string[size + 1];
            errs[inputs.size()] = (string)header.get();

            count = 0;

            disposer = new MultiDisposer();
            handle = content.handle;
            headerWidth = content.GetHeaderWidth();
            fixHeaderWidth = content.isHeaderFixWidth();
            initialFocusTransferOrNull = content.tryGetInitalFocusTransfer();
            multiLine = content.isMultiLine();

            startListening();
        }

        private Model getModel(int i)
        {
            return ((DialogContent.Input)inputs.get(i)).model;
        }

        private bool isInputEnabled(int i)
        {
            return ((Boolean)this.getEnabledModel(i).get()).booleanValue();
        }

        private Model getEnabledModel(int i)
        {
            return ((DialogContent.Input)inputs.get(i)).enabled;
        }

        private string tryGetError(int i)
        {
            string text;
            // A disabled input never reports an error, whatever its value.
            if (!this.isInputEnabled(i))
            {
                text = null;
            }
            else
            {
                // Each type has valid, semantic-invalid and syntactic-invalid states; any other
                // state, or a type that is not string, int or double, throws the exception built
                // by Err.errM.
                InputFiledType type = ((DialogContent.Input)inputs.get(i)).type;
                if (type.isString())
                {
                    StringInput model = (StringInput)((DialogContent.Input)inputs.get(i)).model.get();
                    if (model.isValid())
                    {
                        text = null;
                    }
                    else if (model.isSemInvalid())
                    {
                        text = model.asSemInvalid().getError();
                    }
                    else
                    {
                        if (!model.isSynInvalid())
                        {
                            throw Err.errM(model);
                        }
                        text = model.asSynInvalid().getError();
                    }
                }
                else if (type.isInt())
                {
                    IntInput model2 = (IntInput)((DialogContent.Input)inputs.get(i)).model.get();
                    if (model2.isValid())
                    {
                        text = null;
                    }
                    else if (model2.isSemInvalid())
                    {
                        text = model2.asSemInvalid().getError();
                    }
                    else
                    {
                        if (!model2.isSynInvalid())
                        {
                            throw Err.errM(model2);
                        }
                        text = model2.asSynInvalid().getError();
                    }
                }
                else
                {
                    if (!type.isDouble())
                    {
                        throw Err.errM(type);
                    }
                    DoubleInput model3 = (DoubleInput)((DialogContent.Input)inputs.get(i)).model.get();
                    // Double inputs keep their state in a body object rather than on the input
                    // itself.
                    DoubleInputBody body = model3.getBody();
                    if (body.isValid())
                    {
                        text = null;
                    }
                    else if (body.isSemInvalid())
                    {
                        text = body.asSemInvalid().getError();
                    }
                    else
                    {
                        if (!body.isSynInvalid())
                        {
                            throw Err.errM(model3);
                        }
                        text = body.asSynInvalid().getError();
                    }
                }
            }
            return text;
        }

        private void startListening()
        {
            // One monitor is shared by all procs, so changes to different inputs are handled one
            // at a time and count stays consistent.
            Monitor monitor = new Monitor();
            for (int i = 0; i < inputs.size(); ++i)
            {
                Proc proc = getProc(i, monitor);
                disposer.add(getModel(i).addListener(proc));
                // The same proc listens to both models, so enabling or disabling a field also
                // revalidates it.
                disposer.add(getEnabledModel(i).addListener(proc));
            }
            // Listeners are attached first; this initial pass sets only valid, leaving the header
            // text and color as set in the constructor until the first change.
            for (int i = 0; i < inputs.size(); ++i)
            {
                errs[i] = tryGetError(i);
                if (errs[i] != null)
                    ++this.count;
            }

            if (count == 0)
                valid.set(Boolean.TRUE);
            else
                valid.set(Boolean.FALSE);
        }

        private Proc getProc(int i, Monitor @lock)
        {
            return new InputChangeProc(this, @lock, i);
        }

        private class InputChangeProc : Proc
        {
            private readonly DialogEngine owner;
            public readonly int i;
            public readonly Monitor @lock;

            public InputChangeProc(DialogEngine owner, Monitor @lock, int i)
            {
                this.owner = owner;
                this.@lock = @lock;
                this.i = i;
            }

            public virtual void run()
            {
                lock (this.@lock)
                {
                    string error = owner.tryGetError(this.i);
                    // count changes only on a transition: null to error adds 1, error to null
                    // removes 1, and one error to another leaves it unchanged.
                    if (owner.errs[this.i] == null)
                    {
                        if (error != null)
                            ++owner.count;
                    }
                    else if (error == null)
                    {
                        --owner.count;
                    }
                    owner.setEnabled(owner.count == 0);
                    owner.errs[this.i] = error;
                    int n = owner.inputs.size();
                    // n starts at inputs.size() and, since j ascends, ends at the first failing
                    // index; e.g. errors at 1 and 2 give n=1, and no errors give n=size, the
                    // original header slot.
                    for (int j = 0; j < owner.inputs.size(); ++j)
                    {
                        if (owner.errs[j] != null && j < n)
                            n = j;
                    }
                    string s = owner.errs[n];
                    // A null slot, possible only if the original header text was null, leaves the
                    // header unchanged.
                    if (s != null)
                        owner.header.set(s);
                }
            }
        }

        private void setEnabled(bool enabled)
        {
            if (enabled)
            {
                valid.set(Boolean.TRUE);
                color.set(ColorHelper.BLACK);
            }
            else
            {
                valid.set(Boolean.FALSE);
                color.set(ColorHelper.RED);
            }
        }

        public virtual Model getValidGetter()
        {
            return valid.getModel();
        }

        public virtual CompHandle getHeaderPanel()
        {
            Panel panel = FrameworkCreator.createHeader(new NewGridLayout());
            ConstModel transparentColor = new ConstModel(Color.createTransparent());
            // When the width isn't fixed, the label gets a null width.
            if (!fixHeaderWidth)
            {
                panel.add(cFactory.createRichTextLabel(-1, color.getModel(),
                    transparentColor, false, header.getModel(), (CharGraphicUnit)null, multiLine),
                    NewGridLayout.createConstrain(0, 1, 0, 1));
            }
            else
            {
                panel.add(cFactory.createRichTextLabel(-1, color.getModel(),
                    transparentColor, false, header.getModel(), headerWidth, multiLine),
                    NewGridLayout.createConstrain(0, 1, 0, 1));
            }
            return panel.getHandle();
        }

        public virtual Proc tryGetInitialFocusTransfer()
        {
            return this.initialFocusTransferOrNull;
        }

        public virtual CompHandle getContentPanel()
        {
            // The content handle is placed centered inside a panel with the main panel margins.
            Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new GridLayout());
            panel.add(handle, GridLayout.createLocation(GridLocation.createCenter()));
            return panel.getHandle();
        }

        public virtual void setHeaderError(string text)
        {
            // These set header and color directly; the next input change resets the color through
            // setEnabled and replaces the header text with errs[n] when that is non-null.
            header.set(text);
            color.set(ColorHelper.RED);
        }

        public virtual void setHeaderNormal(string text)
        {
            header.set(text);
            color.set(ColorHelper.BLACK);
        }

        public virtual void dispose()
        {
            // Removes every listener added in startListening.
            disposer.dispose();
        }
    }
}
