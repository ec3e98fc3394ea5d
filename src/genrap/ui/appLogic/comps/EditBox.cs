/*
 * Builds text inputs and lays them out as a two-column grid of labels and edit boxes.
 * createWithoutLabel chooses the control (custom, password, drop-down or rich text box) and can
 * attach a neighbour component below or to the right of it. createGroupWithCompHandlesArray places
 * labels and boxes in rows and returns the group handle together with every part. The group's
 * focus transfer targets the first input that is enabled at build time.
 */
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.comps
{
    public class EditBox
    {
        public static CompHandle createWithoutLabel(CompsFactory cFactory, InputField input)
        {
            CompHandle neighbourOrNull = input.tryGetNeighbour();
            CompHandle handleOrNull = input.tryGetCustomComp();

            // A custom component takes precedence. Otherwise password is checked before drop-down,
            // and any other input gets a rich text box.
            if (handleOrNull == null)
            {
                if (input.isPassword())
                    handleOrNull = cFactory.createPasswordBox(input.getRows(), input.getCols(), input.getModel(), input.getSetter(), input.getEnabled());
                else if (input.isDropDown())
                    handleOrNull = cFactory.createNewComboBox(input.getAction(), CompsHelper.EMPTY_PROC, input.getCols());
                else
                {
                    TextBoxHandle textBox = cFactory.createRichTextBox(input.getRows(), input.getCols(), input.getModel(), input.getSetter(), input.getEnabled(), (Proc) null, false);
                    // The input field receives the focus transfer of the text box's own handle,
                    // while the returned handle uses the TextBoxHandle's focus transfer.
                    input.setFocusTransfer(textBox.getHandle().getFocusTransfer());
                    handleOrNull = CompHandleHelper.createHandleWithFocusTransfer(textBox.getHandle(), textBox.getFocusTransfer());
                }
            }

            CompHandle editBox;

            // The neighbour goes in a second row for bottom orientation or a second column for
            // right orientation, with a third inset value of 2. The edit box takes weights 1 and
            // 0, and any other orientation raises an error.
            if (neighbourOrNull != null)
            {
                NeighbourOrient neighbourOrient = input.getNeighbourOrient();
                Panel neighbourBox = FrameworkCreator.createPanel(new NewGridLayout());

                if (neighbourOrient.isBottom())
                {
                    neighbourBox.add(handleOrNull, NewGridLayout.createConstrain(0,1, 0,1, 1d, 0d));
                    neighbourBox.add(neighbourOrNull, NewGridLayout.createConstrain(0,1, 1,2, Insets.create(0,0, 2,0)));
                }
                else if (neighbourOrient.isRight())
                {
                    neighbourBox.add(handleOrNull, NewGridLayout.createConstrain(0,1, 0,1, 1d, 0d));
                    neighbourBox.add(neighbourOrNull, NewGridLayout.createConstrain(1,2, 0,1, Insets.create(0,0, 2,0), 0d, 0d));
                }
                else
                    throw Err.errM(neighbourOrient);

                // The wrapper panel keeps the edit box's focus transfer, so focusing the combined
                // component still lands in the input.
                editBox = CompHandleHelper.createHandleWithFocusTransfer(neighbourBox.getHandle(), handleOrNull.getFocusTransfer());
            }
            else
                editBox = handleOrNull;

            return editBox;
        }

        public static CompHandle create(CompsFactory cFactory, InputField input)
        {
            InputField.Array inputs = InputField.Array.EMPTY.add(input);
            return createGroup(cFactory, inputs);
        }

        /// <summary>
        /// Returns 2n+1 handles for n inputs: index 0 is the group, 1 to n are the edit boxes, and
        /// n+1 to 2n are the labels. For two inputs the order is group, edit0, edit1, label0,
        /// label1.
        /// </summary>
        public static CompHandle[] createGroupWithCompHandlesArray(CompsFactory cFactory, InputField.Array inputs)
        {
            CompHandle[] compHandles = new CompHandle[inputs.size() *2 + 1];

            Panel inputsGroup = FrameworkCreator.createPanel(new NewGridLayout());
            compHandles[0] = inputsGroup.getHandle();

            Proc focusTransferInitial = CompsHelper.EMPTY_PROC;
            bool focusTransfered = false;

            for(int i = 0; i < inputs.size(); ++i)
            {
                InputField input = inputs.get(i);
                CompHandle editBox = createWithoutLabel(cFactory, input);

                // Read once during building, so enabling an input later does not change which box
                // receives initial focus.
                java.lang.Boolean enabled = (java.lang.Boolean)input.getEnabled().get();

                Model labelOrNull = input.tryGetLabel();
                Err.errN(labelOrNull);
                CompHandle label = cFactory.createTextLabel(labelOrNull);
                // Labels sit in column 0 with weights 0 and edit boxes in column 1 with weights 1
                // and 0. The last row uses the VERT_ZERO insets.
                inputsGroup.add(label, NewGridLayout.createConstrain(0,1, i,i +1, i == inputs.size() -1 ? LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS : LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0d, 0d));
                compHandles[inputs.size() +i +1] = label;
                inputsGroup.add(editBox, NewGridLayout.createConstrain(1,2, i,i +1, i == inputs.size() -1 ? LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS : LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1d, 0d));
                compHandles[i +1] = editBox;

                if (!focusTransfered && enabled.booleanValue())
                {
                    focusTransferInitial = editBox.getFocusTransfer();
                    focusTransfered = true;
                }
            }

            // Replaces the bare panel handle stored earlier with one whose focus transfer goes to
            // the first enabled edit box, or to the empty proc if none is enabled.
            compHandles[0] = CompHandleHelper.createHandleWithFocusTransfer(inputsGroup.getHandle(), focusTransferInitial);

            return compHandles;
        }

        public static CompHandle createGroup(CompsFactory cFactory, InputField.Array inputs)
        {
            // Keeps only the group handle at index 0 and drops the individual labels and edit
            // boxes.
            CompHandle handleOrNull = createGroupWithCompHandlesArray(cFactory, inputs)[0];
            Err.errN(handleOrNull);
            return handleOrNull;
        }

        public static CompHandle[] createWithCompHandlesArray(CompsFactory cFactory, InputField input)
        {
            InputField.Array inputs = InputField.Array.EMPTY.add(input);
            return createGroupWithCompHandlesArray(cFactory, inputs);
        }
    }
}
