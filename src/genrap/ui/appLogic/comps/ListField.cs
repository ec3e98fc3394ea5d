/*
 * Builds a list-selection control made of a name label, a small text box and a list, laid out in
 * one grid panel and all bound to a single ListAction. Whenever the action's selected value
 * changes, the display text of the selected item is copied into the shared text model, or an empty
 * string is copied when nothing is selected. Typing into the box stores the text, tries a
 * case-insensitive match against the display text of each list value, and then passes the text to
 * a typedValue procedure. That procedure does nothing for a plain field; for the numeric variant
 * it selects the typed integer when it lies in range. The returned handle exposes the panel, moves
 * focus to the text box, and on dispose releases the panel and the registered listener.
 */
using System;
using genrap.ui.appLogic;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;

namespace genrap.ui.appLogic.comps
{
    /**
* @translated LIST FIELD
*/
    public class ListField
    {
        private readonly Monitor @lock = new ocean.common.Monitor();
/**
* @translated action
*/
        private readonly genrap.ui.compLib.@base.ListAction action;
/**
* @translated panel
*/
        private readonly Panel panel;
/**
* @translated disposer
*/
        private readonly MultiDisposer disposer;
        /// <summary>
        /// Text shown in the edit box. It is written both by selection changes and by typing, and
        /// it is read back by the box through its model.
        /// </summary>
        private readonly SimpleModel textSM = new ocean.models.SimpleModel("");
        /// <summary>
        /// Extra handler run after every text change, after the match attempt in trySelectValue.
        /// </summary>
        private readonly ocean.common.ArgProc typedValue;

        private readonly static Model TRUE_MODEL = new ConstModel(java.lang.Boolean.TRUE);
/**
* @translated incremental
*/
        private readonly bool incremental;
/**
* @translated EDIT_BOX
*/
        private readonly genrap.ui.framework.CompHandle focusComp;
/**
* @translated LIST
*/

        public static genrap.ui.framework.CompHandle createListField(genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model @string, genrap.ui.framework.types.CharGraphicUnit width, genrap.ui.compLib.@base.ListAction action, genrap.ui.compLib.@base.Menu listMenuOrNull, bool incremental)
        {
            // Uses the default number of visible rows from UnitConfigHelper.
            return ListField.createListField(cFactory, @string, width, action, listMenuOrNull, incremental, UnitConfigHelper.LIST_FIELD_VISIBLE_ROWS);
        }
/**
* @translated LIST
*/

        public static genrap.ui.framework.CompHandle createListField(genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model @string, genrap.ui.framework.types.CharGraphicUnit width, genrap.ui.compLib.@base.ListAction action, genrap.ui.compLib.@base.Menu listMenuOrNull, bool incremental, genrap.ui.framework.types.RowGraphicUnit visibleRows)
        {
            // A plain list field has nothing extra to do with typed text, so a no-op handler is
            // used.
            ocean.common.ArgProc typedValue = new ListField.NopArgProc();
            return new ListField(@string, width, action, cFactory, typedValue, listMenuOrNull, incremental, visibleRows).getHandle();
        }

        public static genrap.ui.framework.CompHandle createNumericListFiled(genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model @string, genrap.ui.compLib.@base.ListAction action, int minValue, int maxValue, genrap.ui.compLib.@base.Menu listMenuOrNull)
        {
            return ListField.createNumericListFiled(cFactory, @string, action, minValue, maxValue, listMenuOrNull, UnitConfigHelper.LIST_FIELD_VISIBLE_ROWS);
        }

        public static genrap.ui.framework.CompHandle createNumericListFiled(genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model @string, genrap.ui.compLib.@base.ListAction action, int minValue, int maxValue, genrap.ui.compLib.@base.Menu listMenuOrNull, genrap.ui.framework.types.RowGraphicUnit visibleRows)
        {
            // NumericValueProc takes the maximum first and then the minimum, matching the order of
            // its own parameters.
            ocean.common.ArgProc filter = new ListField.NumericValueProc(maxValue, minValue, action);
            // The numeric variant uses a fixed width of 4 characters and turns incremental
            // selection off.
            return new ListField(@string, genrap.ui.framework.types.CharGraphicUnit.create(4), action, cFactory, filter, listMenuOrNull, false, visibleRows).getHandle();
        }
/**
* @translated Public constructor
*/

        public ListField(ocean.models.Model name, genrap.ui.framework.types.CharGraphicUnit listWidth, genrap.ui.compLib.@base.ListAction action, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.common.ArgProc typedValue, genrap.ui.compLib.@base.Menu listMenuOrNull, bool incremental, genrap.ui.framework.types.RowGraphicUnit visibleRows)
        {
            ListField that = this;
            this.action = action;
            panel = FrameworkCreator.createPanel(new NewGridLayout());
            disposer = new ocean.common.MultiDisposer();
            this.typedValue = typedValue;
            this.incremental = incremental;
/*label*/
            panel.add(CompsHelper.createTextLabel(cFactory, name), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 1.0, 0.0));
            // Registered first and then run once right away, so textSM holds the display text of
            // any initial selection before the edit box is created. The registration is kept in
            // the disposer and removed on dispose.
            ocean.common.Proc listener = this.doSelectedChangedProc();
            this.disposer.add(action.selectedValue.addListener(listener));
            listener.run();
/*edit_box*/
            this.focusComp = this.createEditBox(cFactory, this.textSM.getModel(), this.doTextChangedProc());
            panel.add(this.focusComp, NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS, 1.0, 0.0));
/*list*/
            panel.add(cFactory.createList(visibleRows, listWidth, action, listMenuOrNull), NewGridLayout.createConstrain(0, 1, 2, 3));
        }

        /// <summary>
        /// Walks the action's values in order and converts each key to its ListItem. If the display
        /// text equals the typed text ignoring case, such as "red" against "Red", that key is
        /// selected and the loop stops. When incremental is on, the typed string itself is selected
        /// for each non-matching key checked before a match is found.
        /// </summary>
        private void trySelectValue(object o)
        {
            foreach (object key in (object[])action.values.get())
            {
                Err.errN(key);
                ListItem item = action.convertValue.convert(key);
                string str = item.getDisplay();
                if (string.Equals(str, (string)o, StringComparison.OrdinalIgnoreCase))
                {
                    action.selectValue.run(ObjectOption.createValue(key));
                    break;
                }
                else if (incremental)
                {
                    action.selectValue.run(ObjectOption.createValue((string)o));
                }
            }
        }

        private ocean.common.ArgProc doTextChangedProc()
        {
            return new ListField.TextChangedProc(this);
        }

        private ocean.common.Proc doSelectedChangedProc()
        {
            return new ListField.SelectedChangedProc(this);
        }
/**
* @translated List Field
*/

        public virtual genrap.ui.framework.CompHandle getHandle()
        {
            return new ListField.ListFieldHandle(this);
        }
/**
* @translated EDIT_BOX
*/

        private CompHandle createEditBox(genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model getter, ocean.common.ArgProc setter)
        {
            // The text box reads from textSM's model, sends edits to TextChangedProc, and gets the
            // shared constant TRUE_MODEL.
            return cFactory.createTextBox(UnitHelper.ROW_1, CharGraphicUnit.create(5), getter, setter, TRUE_MODEL);
        }
/**
* @translated NOP
*/

        public class NopArgProc : ArgProc
        {
            public virtual void run(object o)
            {
            }
            public NopArgProc()
            {
            }
        }
/**
* @translated action
*/

        public class NumericValueProc : ArgProc
        {
            public readonly genrap.ui.compLib.@base.ListAction action;
            public readonly int maxValue;
            public readonly int minValue;

            /// <summary>
            /// Selects the parsed integer only when it lies within [minValue, maxValue], bounds
            /// included. With a range of 1 to 10, "7" selects Integer 7, while "11" and an
            /// unparsable string (a null parse result) change nothing.
            /// </summary>
            public virtual void run(object o)
            {
                java.lang.Integer intten = ValidatorHelper.tryParseInt((string)o);
                if (intten != null && intten.intValue() <= maxValue && intten.intValue() >= minValue)
                {
                    action.selectValue.run(ObjectOption.createValue(intten));
                }
            }

            public NumericValueProc(int a, int b, genrap.ui.compLib.@base.ListAction c)
            {
                this.maxValue = a;
                this.minValue = b;
                this.action = c;
            }
        }
/**
* @translated textModel, typedValue
*/

        public class TextChangedProc : ArgProc
        {
            private ListField outer;

            /// <summary>
            /// Order of steps: store the text first, then attempt selection, then run the extra
            /// handler. A selection made here fires SelectedChangedProc, which may replace textSM
            /// with the item's own display text.
            /// </summary>
            public virtual void run(object o)
            {
                this.outer.textSM.set(o);
                this.outer.trySelectValue((string)o);
                this.outer.typedValue.run(o);
            }

            public TextChangedProc(ListField a)
            {
                this.outer = a;
            }
        }
/**
* @translated doSelectedChangedProc
*/

        public class SelectedChangedProc : ocean.common.Proc
        {
            private ListField outer;

            /// <summary>
            /// Mirrors the action's selection into the text box. A value writes its item's display
            /// text, None writes an empty string, and any other option state throws the error built
            /// by Err.errM.
            /// </summary>
            public virtual void run()
            {
                object com = null;
                ObjectOption selValue = (ObjectOption)(outer.action.selectedValue.get());
                if (selValue.isValue())
                {
                    ListItem lItem = outer.action.convertValue.convert(selValue.asValue());
                    com = lItem.getDisplay();
                    outer.textSM.set(com);
                }
                else if (selValue.isNone())
                {
                    outer.textSM.set("");
                }
                else
                {
                    throw Err.errM(selValue);
                }
            }

            public SelectedChangedProc(ListField a)
            {
                this.outer = a;
            }
        }
/**
* @translated panel
*/

        public class ListFieldHandle : genrap.ui.framework.CompHandle
        {
            private ListField outer;

            /// <summary>
            /// Disposes the panel's handle first and then the listener registrations held by the
            /// disposer.
            /// </summary>
            public virtual void dispose()
            {

                outer.panel.getHandle().dispose();
                outer.disposer.dispose();
            }

            public virtual Comp getComp()
            {

                return outer.panel.getHandle().getComp();
            }
            /// <summary>
            /// Focus sent to this control goes to the edit box, not to the label or the list.
            /// </summary>
            public virtual ocean.common.Proc getFocusTransfer()
            {

                return outer.focusComp.getFocusTransfer();
            }
            public ListFieldHandle(ListField a)
            {
                this.outer = a;
            }
        }
    }
}
