/*
 * Builds a panel of checkboxes laid out in a grid with a given number of columns and returns it as
 * a component handle. A title can be shown either as a titled border or as a text label in the
 * grid. Each entry wraps an action and may carry a sub-component whose setter the checkbox drives:
 * it receives FALSE while the action is disabled and otherwise follows the action's selected
 * state. The private constructor builds the whole layout. The handle from getHandle exposes the
 * panel, sends focus to the first checkbox, and on disposal releases every listener that the
 * entries and the group registered.
 */
using ocean.common;
using genrap.ui.appLogic.comps.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.models;

namespace genrap.ui.appLogic.comps
{
    public class CheckBoxGroup
    {
        /// <summary>
        /// Main entry point; the other multi-entry overloads default to one column and no borders.
        /// It rejects a column count below one because the layout loop wraps to a new row only when
        /// the column counter equals cols exactly.
        /// </summary>
        public static CompHandle create(CompsFactory cFactory, Model titleOrNull, CheckBox[] entries, int cols, bool drawBorders)
        {
            Err.ensure(1 <= cols);

            return new CheckBoxGroup(cFactory, titleOrNull, entries, cols, drawBorders).getHandle();
        }

        public static CompHandle create(CompsFactory cFactory, Model titleOrNull, CheckBox[] entries, bool drawBorders)
        {
            return create(cFactory, titleOrNull, entries, 1, drawBorders);
        }

        public static CompHandle create(CompsFactory cFactory, Model titleOrNull, CheckBox[] entries)
        {
            return create(cFactory, titleOrNull, entries, 1, false);
        }

        /// <summary>
        /// The single-entry overloads wrap the entry in a one-element array and build the group
        /// directly with one column, skipping the column check.
        /// </summary>
        public static CompHandle create(CompsFactory cFactory, Model titleOrNull, CheckBox entry, bool drawBorders)
        {
            CheckBox[] entries = new CheckBox[1];
            entries[0] = entry;

            return new CheckBoxGroup(cFactory, titleOrNull, entries, 1, drawBorders).getHandle();
        }

        public static CompHandle create(CompsFactory cFactory, Model titleOrNull, CheckBox entry)
        {
            CheckBox[] entries = new CheckBox[1];
            entries[0] = entry;

            return new CheckBoxGroup(cFactory, titleOrNull, entries, 1, false).getHandle();
        }

        /// <summary>
        /// One group entry: the checkbox's action plus an optional sub-component. When a child
        /// exists, the constructor syncs it once and then keeps it synced with the action's enabled
        /// model through a listener that dispose releases.
        /// </summary>
        public class CheckBox : Disposable
        {
            public readonly Action action;
            private readonly SubComponent childOrNull;
            private readonly Disposable disposableOrNull;

            public CheckBox(Action action, SubComponent childOrNull)
            {
                this.action = action;
                this.childOrNull = childOrNull;

                if(childOrNull != null)
                {
                    // Running the proc once before registering it applies the current enabled and
                    // selected state to the child immediately, instead of waiting for the first
                    // change.
                    Proc enabledChanged = getEnabledChanged();
                    enabledChanged.run();
                    disposableOrNull = action.enabled.addListener(enabledChanged);
                }
                else
                    disposableOrNull = null;
            }

            private Proc getEnabledChanged()
            {
                return new EnabledChangedProc(this);
            }

            public virtual Proc getStateChanged()
            {
                return new StateChangedProc(this);
            }

            public virtual SubComponent tryGetChild()
            {
                return childOrNull;
            }

            /// <summary>
            /// Only the enabled listener is owned here; the selected-state listener for the same
            /// child is registered and released by the group's disposer.
            /// </summary>
            public virtual void dispose()
            {
                Disposable disposable = disposableOrNull;

                if(disposable != null)
                    disposable.dispose();
            }

            private class EnabledChangedProc : Proc
            {
                private readonly CheckBox checkBox;

                public EnabledChangedProc(CheckBox checkBox)
                {
                    this.checkBox = checkBox;
                }

                /// <summary>
                /// A disabled action forces FALSE into the child; an enabled one hands over to the
                /// state proc, so the child reflects the current selection again.
                /// </summary>
                public virtual void run()
                {
                    SubComponent child = checkBox.childOrNull;

                    if (child != null)
                    {
                        if (((java.lang.Boolean) checkBox.action.enabled.get()).booleanValue())
                            checkBox.getStateChanged().run();
                        else
                            child.runSetter(java.lang.Boolean.FALSE);
                    }
                }
            }

            private class StateChangedProc : Proc
            {
                private readonly CheckBox checkBox;

                public StateChangedProc(CheckBox checkBox)
                {
                    this.checkBox = checkBox;
                }

                /// <summary>
                /// Maps the action's BoolOption selection to the child setter: none and true both
                /// give TRUE, false gives FALSE, and any other option raises an error. Together
                /// with the enabled proc, the child gets FALSE only when the action is disabled or
                /// its selection is false.
                /// </summary>
                public virtual void run()
                {
                    SubComponent child = checkBox.childOrNull;

                    if (child != null)
                    {
                        Model selectedOrNull = checkBox.action.selectedOrNull;
                        Err.errN(selectedOrNull);
                        BoolOption option = (BoolOption) selectedOrNull.get();

                        if (option.isNone())
                             child.runSetter(java.lang.Boolean.TRUE);
                        else if (option.isTrue())
                             child.runSetter(java.lang.Boolean.TRUE);
                        else if (option.isFalse())
                            child.runSetter(java.lang.Boolean.FALSE);
                        else
                            throw Err.errM(option);
                    }
                }
            }
        }

        /// <summary>
        /// Receives every checkbox, sub-panel and title label; its handle is what the group exposes
        /// and disposes.
        /// </summary>
        private readonly Panel mainPanel;
        /// <summary>
        /// Collects the selected-state listeners registered in createCheckBoxes so the handle can
        /// release them together.
        /// </summary>
        private readonly MultiDisposer disposer = new MultiDisposer();

        private readonly Monitor @lock = new Monitor();
        private readonly CheckBox[] entries;
        /// <summary>
        /// Focus proc of the first checkbox, or the empty proc when there are no entries.
        /// </summary>
        private Proc initialFocusTransfer;

        private CheckBoxGroup(CompsFactory cFactory, Model titleOrNull, CheckBox[] entries, int cols, bool drawBorders)
        {
            this.entries = entries;

            // With a title and borders, the title goes into a titled border. Without borders, it
            // is added as a text label in the grid's first cell.
            if(titleOrNull != null)
            {
                if(drawBorders)
                    mainPanel = FrameworkCreator.createPanelWithBorder(BorderHelper.createPanelWithTitledBorder(titleOrNull), new NewGridLayout());
                else
                {
                    mainPanel = FrameworkCreator.createPanel(new NewGridLayout());
                    mainPanel.add(cFactory.createTextLabel(titleOrNull), NewGridLayout.createConstrain(0, 1, 0, 1));
                }
            }
            else
                mainPanel = FrameworkCreator.createPanel(new NewGridLayout());

            // Starts as the empty proc, so an empty entries array still yields a usable focus
            // transfer.
            initialFocusTransfer = CompsHelper.EMPTY_PROC;

            // Holds the column and row counters used to place entries; the code reassigns the
            // result of every setter call.
            CheckBoxGroupConsts checkBoxConsts = CheckBoxGroupConsts.create(0, 1);

            createCheckBoxes(cFactory, entries, cols, checkBoxConsts);
        }

        /// <summary>
        /// Places entries row by row. The column counter advances after each entry, and once it
        /// reaches cols it resets to zero while the row counter increases. With cols 2 and three
        /// entries, entries 0 and 1 take columns 0 and 1, and entry 2 wraps to column 0 of the next
        /// row.
        /// </summary>
        private void createCheckBoxes(CompsFactory cFactory, CheckBox[] entries, int cols, CheckBoxGroupConsts checkBoxConsts)
        {
            for(int i = 0; i != entries.Length; ++i)
            {
                if(checkBoxConsts.getColsIt() == cols)
                {
                    checkBoxConsts = checkBoxConsts.setColsIt(0);
                    checkBoxConsts = checkBoxConsts.setRowsIt(checkBoxConsts.getRowsIt() + 1);
                }

                CheckBox entry = entries[i];
                Err.errN(entry);
                CompHandle checkbox = CompsHelper.createCheckBox(cFactory, entry.action);

                // Only the first checkbox supplies the group's focus transfer.
                if(i == 0)
                    initialFocusTransfer = checkbox.getFocusTransfer();

                SubComponent subComp = entry.tryGetChild();

                // An entry with a child gets its own sub-panel holding the checkbox and the child.
                // The group also listens to the action's selected model so that later selection
                // changes reach the child; that listener goes to the group disposer.
                if(subComp != null)
                {
                    Panel subPanel = FrameworkCreator.createPanel(new NewGridLayout());

                    // Left-aligned or together children sit beside the checkbox in the same row;
                    // any other child is stacked below it.
                    if(subComp.isAlignedLeft() || subComp.isTogether())
                        addLeftAlignSubComp(entries, i, checkbox, subComp, subPanel);
                    else
                        addSubComp(checkbox, subComp, subPanel);

                    addSubComp(cols, checkBoxConsts, subPanel);

                    Proc stateChanged = entry.getStateChanged();
                    Model selectedOrNull = entry.action.selectedOrNull;
                    Err.errN(selectedOrNull);
                    disposer.add(selectedOrNull.addListener(stateChanged));
                }
                else
                    addWithoutSubComp(entries, checkBoxConsts, i, checkbox);

                // Advanced after placement, so the wrap check at the top of the next iteration
                // sees how many entries the row already holds.
                checkBoxConsts = checkBoxConsts.setColsIt(checkBoxConsts.getColsIt() + 1);
            }
        }

        /// <summary>
        /// Each logical cell spans two grid units in both directions. Column c covers grid columns
        /// 2c to 2c+2, and row r covers grid rows 2r to 2r+2; for column 1, row 0 that is columns 2
        /// to 4 and rows 0 to 2. The fourth inset value is 5 for every entry except the last, which
        /// gets 0.
        /// </summary>
        private void addWithoutSubComp(CheckBox[] entries, CheckBoxGroupConsts checkBoxConsts, int i, CompHandle checkbox)
        {
            mainPanel.add(checkbox, NewGridLayout.createConstrain(2 * checkBoxConsts.getColsIt(),
                    2 * (checkBoxConsts.getColsIt() + 1), 2 * checkBoxConsts.getRowsIt(), 2 * (checkBoxConsts.getRowsIt() + 1), Insets
                    .create(0, 0, 0, i == entries.Length - 1 ? 0 : 5)));
        }

        /// <summary>
        /// Uses the same doubled cell span as plain checkboxes. The sub-panel in the last column
        /// gets all-zero insets, and any other column gets VERT_ZERO_HORIZ_GROUP_INSETS.
        /// </summary>
        private void addSubComp(int cols, CheckBoxGroupConsts checkBoxConsts, Panel subPanel)
        {
            mainPanel.add(subPanel.getHandle(), NewGridLayout.createConstrain(2 * checkBoxConsts.getColsIt(),
                    2 * (checkBoxConsts.getColsIt() + 1), 2 * checkBoxConsts.getRowsIt(), 2 * (checkBoxConsts.getRowsIt() + 1), checkBoxConsts
                    .getColsIt() == cols - 1 ? Insets.create(0, 0, 0, 0) : LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
        }

        /// <summary>
        /// Stacks the checkbox in row 0 and the child in row 1 of the sub-panel, with a third inset
        /// value of 12 on the child.
        /// </summary>
        private void addSubComp(CompHandle checkbox, SubComponent subComp, Panel subPanel)
        {
            subPanel.add(checkbox, NewGridLayout.createConstrain(0, 1, 0, 1));

            subPanel.add(subComp.getHandle(), NewGridLayout.createConstrain(0, 1, 1, 2, Insets
                    .create(0, 0, 12, 0)));
        }

        /// <summary>
        /// Puts the checkbox in column 0 and the child in column 1 of one row, with only the child
        /// given weights 1 and 0. The last entry uses the VERT_ZERO insets and every other entry
        /// the VERT_GROUP ones.
        /// </summary>
        private void addLeftAlignSubComp(CheckBox[] entries, int i, CompHandle checkbox, SubComponent subComp, Panel subPanel)
        {
            subPanel.add(checkbox, NewGridLayout.createConstrain(0, 1, 0, 1, i == entries.Length - 1 ? LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS
                    : LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS));

            subPanel.add(subComp.getHandle(), NewGridLayout.createConstrain(1, 2, 0, 1, i == entries.Length - 1 ? LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS
                    : LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1d, 0d));
        }

        /// <summary>
        /// Each call returns a new handle wrapping the same group, so disposing any of these
        /// handles releases the shared panel and listeners.
        /// </summary>
        public virtual CompHandle getHandle()
        {
            return new GroupHandle(this);
        }

        private class GroupHandle : CompHandle
        {
            private readonly CheckBoxGroup group;

            public GroupHandle(CheckBoxGroup group)
            {
                this.group = group;
            }

            /// <summary>
            /// Disposes the entries first, removing their enabled listeners, then the
            /// selected-state listeners held by the disposer, and finally the panel.
            /// </summary>
            public virtual void dispose()
            {
                for(int i = 0; i != group.entries.Length; ++i)
                {
                    CheckBox entry = group.entries[i];
                    Err.errN(entry);
                    entry.dispose();
                }

                group.disposer.dispose();
                group.mainPanel.getHandle().dispose();
            }

            public virtual Comp getComp()
            {
                return group.mainPanel.getHandle().getComp();
            }

            public virtual Proc getFocusTransfer()
            {
                return group.initialFocusTransfer;
            }
        }
    }
}
