/*
 * Builds the panel where a user chooses how a prompt gets its values (none, a static list or a
 * dynamic list) and sends every user action on it back as a command. The constructor takes one
 * source model m and derives many narrower models from it through cached filters. Widgets read
 * these models, and nested Proc and ArgProc objects turn clicks and edits into
 * PromptSetFromListCmd values posted to the handler intf. The only inbound command, a focus
 * request, arrives through post and uses focus procs captured while the static card was built. All
 * derived models must exist before createDetailComp runs, which is the constructor's last step.
 */
namespace genrap.ui.appLogic.mgrs.prompting.dialogs.inputs.subcomps
{
    using System;
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Owns the derived models, the handler and the finished detail component for one prompt
    /// setting. Construction builds the whole detail card panel at once. getDetailComp returns that
    /// panel. createLeftControl and createRightControl build the enable check box and the kind
    /// combo box each time they are called.
    /// </summary>
    public class ValueFromListInput
    {
        // Nested types...

        [JavaInterface(), JavaFlags(1545)]
        public interface ValueFromListInputHandler
        {
            // Methods...

            void post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd cmd);
        }

        /// <summary>
        /// First-stage filter for the dynamic branch. The constructor applies it to m, so the four
        /// dyna* models are built on top of its output rather than on m directly.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), JavaFlags(32), InnerAttribute()]
        public class DynamicValueFilter : ocean.models.Filter
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public DynamicValueFilter(ValueFromListInput owner)
            {
                // Keeps the enclosing input so that filter, convert or run can reach its members.
                // Every nested class below repeats this constructor pattern.
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                // The cast assumes m always holds a PromptSetFromListUI. Any other value makes the
                // cast throw an InvalidCastException each time the cached filter recomputes.
                return ((genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListUI)o).getDynamicValue();
            }

            /// <summary>
            /// Returns a shallow copy made by base.MemberwiseClone, so the copy shares the same
            /// owner. The value of the ObjectImpl.clone call is not used.
            /// </summary>
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                // Formatting is left entirely to ObjectImpl.jloToString. The same holds for every
                // ToString override in this file.
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Second-stage filter over the dynamic-list model that picks out the "for" expression. Its
        /// result becomes dynaForExprSM, which is the getter of the first text box built in
        /// createDynamicComp.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute(), JavaFlags(32)]
        public class ForExprFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public ForExprFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                // The input here is the output of DynamicValueFilter, not m itself. That output
                // must therefore be a DynamicListUI for this cast to succeed.
                return ((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o).getForExpr();
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Turns the dynamic list's "for" enabled flag into a boxed java.lang.Boolean, because a
        /// model value is an object. The result feeds dynaForExprSetSM, the enabled model shared by
        /// the "for" text box and its expression-creator button.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute()]
        public class ForEnabledFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public ForEnabledFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                // For example, when getForEnabled() returns true the model gets Boolean.TRUE, and
                // when it returns false it gets Boolean.FALSE. No new Boolean is allocated.
                return (((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o).getForEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Second-stage filter that picks out the column expression. Its result becomes
        /// dynaColumnExprSM, the getter of the column text box in createDynamicComp.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), JavaFlags(32), InnerAttribute()]
        public class ColumnExprFilter : ocean.models.Filter
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public ColumnExprFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return ((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o).getColumnExpr();
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Boxes the column-expression enabled flag the same way ForEnabledFilter does. The result
        /// becomes dynaColumnExprSetSM, which enables both the column text box and its creator
        /// button.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute(), JavaFlags(32)]
        public class ColumnEnabledFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public ColumnEnabledFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return (((genrap.ui.appLogic.mgrs.prompting.types.DynamicListUI)o).getColumnEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// First-stage filter for the static branch. Its model is the shared source of all seven
        /// stat* models built in the constructor.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute()]
        public class StaticValueFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public StaticValueFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                // Like DynamicValueFilter, this cast assumes m holds a PromptSetFromListUI.
                return ((genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListUI)o).getStaticValue();
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Boxes the static list's add flag. The result becomes statAddEnabledSM, the enabled model
        /// of the Add button built in createAddButton.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute()]
        public class AddEnabledFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public AddEnabledFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                // The input is the output of StaticValueFilter, so getStaticValue must return a
                // StaticListUI.
                return (((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)o).getAddEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Boxes the remove flag into statRemoveEnabledSM, which enables the Remove button from
        /// createDelButton.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute(), JavaFlags(32)]
        public class RemoveEnabledFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public RemoveEnabledFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return (((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)o).getRemoveEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Boxes the list flag into statListEnabledSM, the enabled model of the list built in
        /// createStaticListBody.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), JavaFlags(32), InnerAttribute()]
        public class ListEnabledFilter : ocean.models.Filter
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public ListEnabledFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return (((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)o).getListEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Boxes the input flag into statInputEnabledSM. Both the plain text field and the boolean
        /// combo use it as their enabled model, whichever one createInput picks.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute(), JavaFlags(32)]
        public class InputEnabledFilter : ocean.models.Filter
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public InputEnabledFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return (((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)o).getInputEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Supplies the current static input value. statInputValueSM is the getter of the text
        /// field, or the selection model of the boolean combo for boolean types.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), JavaFlags(32), InnerAttribute()]
        public class InputValueFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public InputValueFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return ((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)o).getInputValue();
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Wraps the selected entry in ObjectOption.createValue, so statSelectedSM holds an option
        /// rather than a bare item. The list's selection handler, StaticListSelectionChangeProc,
        /// receives an ObjectOption in return and handles its value and none cases.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), JavaFlags(32), InnerAttribute()]
        public class SelectedFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public SelectedFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return genrap.ui.compLib.@base.ObjectOption.createValue(((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)o).getSelected());
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Passes the raw entry list through unchanged. createStaticListBody then converts it into
        /// list items with StaticValuesToItemsFilter.
        /// </summary>
        [JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute(), JavaFlags(32)]
        public class EntriesFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public EntriesFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return ((genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)o).getEntries();
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Applied directly to m. enabledSM gives the check box state (through
        /// DialogHelper.getBoolOptionModel) and also enables the kind combo box, so unchecking it
        /// disables the kind choice.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute()]
        public class EnabledFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public EnabledFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return (((genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListUI)o).getEnabled() ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Applied directly to m. It yields the currently visible PromptSetFromListKind, which
        /// becomes inputKindSM, the selection model of the kind combo box in createRightControl.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute()]
        public class VisibleKindFilter : ocean.models.Filter
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public VisibleKindFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                return ((genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListUI)o).getVisible();
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Maps the visible kind to a card constraint through owner.getConstrain, so the card panel
        /// follows the kind held in m. For example, a static kind yields
        /// CardPanel.createConstrain(1), the static card.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;"), InnerAttribute()]
        public class LayoutConstrainFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public LayoutConstrainFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                // A kind that is neither none, static nor dynamic makes getConstrain throw through
                // Err.errM, and that throw surfaces whenever this filter runs.
                return this.owner.getConstrain(((genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListUI)o).getVisible());
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Converts each PromptSetFromListKind in kindsM into a display ListItem whose text comes
        /// from printKind. The other three ListItem.create arguments are always null.
        /// </summary>
        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        public class KindListFilter : genrap.ui.compLib.@base.ListFilter
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public KindListFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                // The cast assumes every entry of kindsM is a PromptSetFromListKind, which
                // createFromListKindsModel guarantees.
                return genrap.ui.compLib.types.ListItem.create(this.owner.printKind((genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind)o), (string)null, (string)null, (java.lang.Integer)null);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Converts the app-logic ListItem values produced by StaticValuesToItemsFilter into
        /// display ListItem values (the compLib type) that show only the item's label.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;"), InnerAttribute(), JavaFlags(32)]
        public class StaticItemListFilter : genrap.ui.compLib.@base.ListFilter
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public StaticItemListFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                // Two different ListItem types meet here. The cast is to
                // genrap.ui.appLogic.mgrs.types.ListItem, while the result is
                // genrap.ui.compLib.types.ListItem.
                return genrap.ui.compLib.types.ListItem.create(((genrap.ui.appLogic.mgrs.types.ListItem)o).getLabel(), (string)null, (string)null, (java.lang.Integer)null);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Converts a StaticValueList into an array of app-logic ListItem values, one per entry, in
        /// list order. createStaticListBody uses it as the item source of the static list.
        /// </summary>
        [InnerAttribute(), JavaFlags(32), JavaInterfaces("1;ocean/models/Filter;")]
        public class StaticValuesToItemsFilter : ocean.models.Filter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public StaticValuesToItemsFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual object filter(object o)
            {
                genrap.reportschema.document.StaticValueList list;
                genrap.ui.appLogic.mgrs.types.ListItem[] items;
                int index;
                list = (genrap.reportschema.document.StaticValueList)o;
                // The array is sized once from list.size(). An empty list yields a zero-length
                // array, and the loop never runs.
                items = new genrap.ui.appLogic.mgrs.types.ListItem[list.size()];
                for (index = 0; index < list.size(); index++)
                {
                    // The position is passed as the first argument to ListItem.create. For a list
                    // with three values the items are created with 0, 1 and 2 in that slot.
                    // StaticListSelectionChangeProc later posts item.getId() for the chosen item.
                    items[index] = genrap.ui.appLogic.mgrs.types.ListItem.create(index, list.get(index));
                }
                return items;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Turns the fixed "true" and "false" strings from createBooleanCombo into dictionary
        /// labels through printBoolean, so the combo shows localized text while its items stay raw
        /// strings.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;"), JavaFlags(32), InnerAttribute()]
        public class BooleanListFilter : genrap.ui.compLib.@base.ListFilter
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public BooleanListFilter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual genrap.ui.compLib.types.ListItem convert(object o)
            {
                // printBoolean returns an object, so the dictionary value it reads must be a
                // string or this cast throws.
                return genrap.ui.compLib.types.ListItem.create((string)this.owner.printBoolean((string)o), (string)null, (string)null, (java.lang.Integer)null);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Listener that the constructor registers on the dictionary model for the prompt-list
        /// "for" identifier. Whenever that model changes, it posts a dynamic-list command carrying
        /// the model's current text.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/common/Proc;"), InnerAttribute()]
        public class ForExprIdentProc : ocean.common.Proc
        {
            // Fields...

            [JavaFlags(16)]
            public readonly ocean.models.Model forExprIdentM;
            /// <summary>
            /// Unlike the filters, this class also keeps the model it watches in forExprIdentM, so
            /// run can read the latest value.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public ForExprIdentProc(ValueFromListInput owner, ocean.models.Model forExprIdentM)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
                this.forExprIdentM = forExprIdentM;
            }

            // Methods...

            public virtual void run()
            {
                genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromDynamicListCmd cmd;
                // The value is read when run is called, not when the proc is created, so each
                // change posts the text that was current at that moment. A non-string value makes
                // the cast throw.
                cmd = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromDynamicListCmd.createSetForExprIdent((string)this.forExprIdentM.get());
                // Wrapping the command in createDynamicChanged tells the handler the change
                // belongs to the dynamic-list part.
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createDynamicChanged(cmd));
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Setter for the static input widget, either the text field or the boolean combo. Each
        /// edit posts a value-changed command holding the new string.
        /// </summary>
        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;ocean/common/ArgProc;")]
        public class StaticInputSetProc : ocean.common.ArgProc
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public StaticInputSetProc(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run(object param)
            {
                genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd cmd;
                // The parameter must be a string, since both input widgets pass their value
                // straight to this proc.
                cmd = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd.createValueChanged((string)param);
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createStaticChanged(cmd));
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Change handler of the kind combo box. It posts createInputKindChangeTo with the chosen
        /// kind. It does not switch the card itself: the card follows layoutConstrainSM, which is
        /// derived from m.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/common/ArgProc;"), InnerAttribute()]
        public class ListKindChangerProc : ocean.common.ArgProc
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public ListKindChangerProc(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run(object param)
            {
                // The parameter is cast to PromptSetFromListKind, matching the items of kindsM
                // from which the combo box offers its choices.
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createInputKindChangeTo((genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind)param));
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Action of the enable check box. It posts a toggle command with no argument, and the
        /// box's checked state is read back from enabledSM.
        /// </summary>
        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;ocean/common/Proc;")]
        public class ToggleEnabledProc : ocean.common.Proc
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public ToggleEnabledProc(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run()
            {
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createToggleEnabled());
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Setter of the column-expression text box. Each edit posts the new text as a column
        /// change inside a dynamic-list command.
        /// </summary>
        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;ocean/common/ArgProc;")]
        public class ColumnExprSetter : ocean.common.ArgProc
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public ColumnExprSetter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run(object param)
            {
                string text;
                text = (string)param;
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createDynamicChanged(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromDynamicListCmd.createColumnChange(text)));
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Setter of the "for" expression text box. It mirrors ColumnExprSetter but builds
        /// createForChange instead.
        /// </summary>
        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;ocean/common/ArgProc;")]
        public class ForExprSetter : ocean.common.ArgProc
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public ForExprSetter(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run(object param)
            {
                string text;
                text = (string)param;
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createDynamicChanged(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromDynamicListCmd.createForChange(text)));
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Action of the Remove button. The posted command names no entry; which value it affects
        /// is not given here.
        /// </summary>
        [InnerAttribute(), JavaFlags(32), JavaInterfaces("1;ocean/common/Proc;")]
        public class RemoveStaticListElemProc : ocean.common.Proc
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public RemoveStaticListElemProc(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run()
            {
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createStaticChanged(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd.createValueRemoved()));
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Action of the Add button. The command carries no value; the input text reaches the
        /// handler separately through StaticInputSetProc on each edit.
        /// </summary>
        [JavaInterfaces("1;ocean/common/Proc;"), JavaFlags(32), InnerAttribute()]
        public class StaticListAddProc : ocean.common.Proc
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public StaticListAddProc(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run()
            {
                genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd cmd;
                cmd = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd.createValueAdded();
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createStaticChanged(cmd));
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Selection handler of the static list. It expects an ObjectOption and reacts to its value
        /// and none cases.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/common/ArgProc;"), InnerAttribute()]
        public class StaticListSelectionChangeProc : ocean.common.ArgProc
        {
            // Fields...

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private ValueFromListInput owner;

            // Constructors...

            public StaticListSelectionChangeProc(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run(object param)
            {
                genrap.ui.compLib.@base.ObjectOption option;
                genrap.ui.appLogic.mgrs.types.ListItem item;
                genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd cmd;
                option = (genrap.ui.compLib.@base.ObjectOption)param;
                // For a value, the option holds the app-logic ListItem made by
                // StaticValuesToItemsFilter, and its id is posted as the new selection.
                if (option.isValue())
                {
                    item = (genrap.ui.appLogic.mgrs.types.ListItem)option.asValue();
                    cmd = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCmd.createSelectionChange(item.getId());
                    this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createStaticChanged(cmd));
                    return;
                }
                // A none option, for example when no entry is selected, posts nothing.
                if (option.isNone())
                {
                    return;
                }
                // Any other option state is treated as an error, and Err.errM throws with the
                // option.
                throw ocean.common.Err.errM(option);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Action of the expression-creator button next to the "for" text box. It only reports the
        /// press; opening any editor is left to the handler.
        /// </summary>
        [JavaFlags(32), InnerAttribute(), JavaInterfaces("1;ocean/common/Proc;")]
        public class ForExprCreatorProc : ocean.common.Proc
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public ForExprCreatorProc(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run()
            {
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createDynamicChanged(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromDynamicListCmd.createForExprCreatorPressed()));
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Same as ForExprCreatorProc, but for the button beside the column text box.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;ocean/common/Proc;"), InnerAttribute()]
        public class ColumnExprCreatorProc : ocean.common.Proc
        {
            // Fields...

            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private ValueFromListInput owner;

            // Constructors...

            public ColumnExprCreatorProc(ValueFromListInput owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            // Methods...

            public virtual void run()
            {
                this.owner.intf.post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListCmd.createDynamicChanged(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromDynamicListCmd.createColumnExprCreatorPressed()));
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        // Methods...

        private void invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticListCtrlId id)
        {
            // Routes a focus request to the static input widget or the static list, using the
            // focus procs that createStaticComp stored. If the stored proc is null, transferFocus
            // does nothing.
            if (id.isInput())
            {
                this.transferFocus(this.inputFocusOrNull);
                return;
            }
            if (id.isList())
            {
                this.transferFocus(this.listFocusOrNull);
                return;
            }
            // An id that names neither the input nor the list throws through Err.errM.
            throw ocean.common.Err.errM(id);
        }

        /// <summary>
        /// A shallow copy: the clone shares every model, the handler, the component handle and the
        /// focus procs with the original.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Entry point for commands sent to this input. Only a static-list transfer-focus command
        /// is handled. For example, a static-list command whose focus id names the list ends in
        /// listFocusOrNull.run().
        /// </summary>
        public virtual void post(genrap.ui.appLogic.mgrs.prompting.types.ValueFromListInputCmd cmd)
        {
            genrap.ui.appLogic.mgrs.prompting.types.ValueFromStaticListInputCmd staticCmd;
            if (cmd.isStaticList())
            {
                staticCmd = cmd.asStaticList();
                if (staticCmd.isTransferFocus())
                {
                    this.invoke(staticCmd.asTransferFocus());
                    return;
                }
                // A static-list command of any other kind throws.
                throw ocean.common.Err.errM(staticCmd);
            }
            // A command that is not a static-list command throws.
            throw ocean.common.Err.errM(cmd);
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Tolerates null because a component's getFocusTransfer may have given none. A null proc
        /// makes a focus request silently do nothing.
        /// </summary>
        private void transferFocus(ocean.common.Proc procOrNull)
        {
            if (procOrNull != null)
            {
                procOrNull.run();
            }
        }

        // Fields...

        private const int INPUT_WIDTH = 5;
        /// <summary>
        /// Factory used by every create* method to build buttons, text boxes, combo boxes, lists
        /// and labels.
        /// </summary>
        private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
        /// <summary>
        /// Source of all button and label texts, and of the "for" identifier model watched through
        /// ForExprIdentProc.
        /// </summary>
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Receiver of every command that the nested procs post. It is set before any proc can run,
        /// because the UI is built at the end of the constructor.
        /// </summary>
        private readonly ValueFromListInputHandler intf;
        /// <summary>
        /// Text of the "for" expression, derived from m through DynamicValueFilter and
        /// ForExprFilter.
        /// </summary>
        private readonly ocean.models.Model dynaForExprSM;
        /// <summary>
        /// Boxed enabled flag of the "for" expression row, shared by its text box and creator
        /// button.
        /// </summary>
        private readonly ocean.models.Model dynaForExprSetSM;
        /// <summary>
        /// Text of the column expression, derived from the dynamic-list model.
        /// </summary>
        private readonly ocean.models.Model dynaColumnExprSM;
        /// <summary>
        /// Boxed enabled flag of the column expression row.
        /// </summary>
        private readonly ocean.models.Model dynaColumnExprSetSM;
        /// <summary>
        /// The stat* models from here down all derive from the one StaticValueFilter model, each
        /// through its own second-stage filter.
        /// </summary>
        private readonly ocean.models.Model statAddEnabledSM;
        private readonly ocean.models.Model statRemoveEnabledSM;
        private readonly ocean.models.Model statListEnabledSM;
        private readonly ocean.models.Model statInputEnabledSM;
        private readonly ocean.models.Model statInputValueSM;
        /// <summary>
        /// Holds an ObjectOption built by SelectedFilter, not a bare item.
        /// </summary>
        private readonly ocean.models.Model statSelectedSM;
        /// <summary>
        /// Raw StaticValueList, later converted into items in createStaticListBody.
        /// </summary>
        private readonly ocean.models.Model statListEntriesSM;
        /// <summary>
        /// Boxed enabled flag of the whole prompt setting, taken directly from m.
        /// </summary>
        private readonly ocean.models.Model enabledSM;
        /// <summary>
        /// Kind currently shown, taken directly from m; the kind combo box selects by it.
        /// </summary>
        private readonly ocean.models.Model inputKindSM;
        /// <summary>
        /// Card constraint for the visible kind, which drives the card panel from createDetailComp.
        /// </summary>
        private readonly ocean.models.Model layoutConstrainSM;
        /// <summary>
        /// Constant list of kinds offered by the combo box: two entries, or three when none is
        /// allowed.
        /// </summary>
        private readonly ocean.models.Model kindsM;
        /// <summary>
        /// Label model of the enable check box, supplied by the caller.
        /// </summary>
        private readonly ocean.models.Model labelM;
        /// <summary>
        /// Data type of the prompt, which decides in createInput whether the static input is a text
        /// field or a boolean combo.
        /// </summary>
        private readonly genrap.odl.intf.types.datatypes.DataType type;
        /// <summary>
        /// The detail component, paired with the Disposable of the dictionary listener.
        /// </summary>
        private readonly genrap.ui.framework.CompHandle handle;
        /// <summary>
        /// Focus proc of the static list. It is not readonly because createStaticComp assigns it
        /// while the constructor runs.
        /// </summary>
        private ocean.common.Proc listFocusOrNull;
        /// <summary>
        /// Focus proc of the static input widget, assigned alongside listFocusOrNull.
        /// </summary>
        private ocean.common.Proc inputFocusOrNull;

        // Constructors...

        public ValueFromListInput(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary, ValueFromListInputHandler intf, ocean.models.Model m, genrap.odl.intf.types.datatypes.DataType type, ocean.models.Model labelM, bool allowNoneKind)
        {
            // Holds the first-stage dynamic-list model so the four dyna* filters can share it.
            ocean.models.Model model;
            
            // These fields are set before anything else because the procs and createDetailComp at
            // the end read them.
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            this.intf = intf;
            this.type = type;
            this.labelM = labelM;
            // Built before the UI because createRightControl hands kindsM to the kind combo box.
            this.kindsM = createFromListKindsModel(allowNoneKind);
            // Each createCachedFilter call wraps its source model with a filter; the dynamic
            // branch chains two levels.
            model = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(m, new DynamicValueFilter(this));
            this.dynaForExprSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model, new ForExprFilter(this));
            this.dynaForExprSetSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model, new ForEnabledFilter(this));
            this.dynaColumnExprSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model, new ColumnExprFilter(this));
            this.dynaColumnExprSetSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model, new ColumnEnabledFilter(this));
            // Second intermediate model, shared by the seven static-branch filters.
            ocean.models.Model model2;
            model2 = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(m, new StaticValueFilter(this));
            this.statAddEnabledSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model2, new AddEnabledFilter(this));
            this.statRemoveEnabledSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model2, new RemoveEnabledFilter(this));
            this.statListEnabledSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model2, new ListEnabledFilter(this));
            this.statInputEnabledSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model2, new InputEnabledFilter(this));
            this.statInputValueSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model2, new InputValueFilter(this));
            this.statSelectedSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model2, new SelectedFilter(this));
            this.statListEntriesSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(model2, new EntriesFilter(this));
            // These three models bypass the intermediate models and read m directly.
            this.enabledSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(m, new EnabledFilter(this));
            this.inputKindSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(m, new VisibleKindFilter(this));
            this.layoutConstrainSM = genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.createCachedFilter(m, new LayoutConstrainFilter(this));
            ocean.models.Model model3;
            ocean.common.Disposable disposable;
            // Looks up the dictionary model for the "for" identifier label, which ForExprIdentProc
            // forwards to the handler on each change.
            model3 = dictionary.@get(genrap.lang.helpers.OtherDictLabelKeys.getPromptListForIdent());
            // Registering the listener gives back a Disposable, which is kept with the component
            // handle below.
            disposable = model3.addListener(this.createForExprIdentProc(model3));
            // Must run last: createDetailComp reads every derived model and, through
            // createStaticComp, sets the two focus fields. Calling it earlier would pass unset
            // models to the widgets.
            this.handle = genrap.ui.appLogic.helpers.CompHandleHelper.createHandleWithDisposer(this.createDetailComp(), disposable);
            return;
        }

        // Methods...

        private static ocean.models.Model createFromListKindsModel(bool allowNoneKind)
        {
            // Fixes the order of entries in the kind combo box. With allowNoneKind true the list
            // is None, Static, Dynamic (three entries); with false it is Static, Dynamic (two
            // entries).
            genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind[] kindArray2;
            genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind[] kindArray1;
            if (allowNoneKind)
            {
                kindArray2 = new genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind[3];
                kindArray2[0] = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind.createNone();
                kindArray2[1] = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind.createStatic();
                kindArray2[2] = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind.createDynamic();
                return new ocean.models.ConstModel(kindArray2);
            }
            kindArray1 = new genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind[2];
            kindArray1[0] = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind.createStatic();
            kindArray1[1] = genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind.createDynamic();
            return new ocean.models.ConstModel(kindArray1);
        }

        private genrap.ui.framework.CompHandle createAddButton()
        {
            // The Add button runs StaticListAddProc, shows no image or shortcut, takes its label
            // from the dictionary, and is enabled by statAddEnabledSM.
            genrap.ui.compLib.@base.Action action;
            genrap.ui.framework.CompHandle handle;
            action = new genrap.ui.compLib.@base.Action(this.createStaticListAdd(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), this.dictionary.@get(genrap.lang.helpers.ButtonDictLabelKeys.getPromptListAdd()), getModel(this.statAddEnabledSM), null);
            // CompsHelper.EMPTY_PROC is passed as the factory's second argument, which the other
            // create* methods here do too.
            handle = this.cFactory.createButton(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
            return handle;
        }

        private genrap.ui.framework.CompHandle createBooleanCombo()
        {
            // Used only for boolean prompts. The items are the literal strings "true" and "false",
            // shown through BooleanListFilter, and the chosen string goes to StaticInputSetProc.
            ocean.models.Model model;
            genrap.ui.compLib.@base.ListFilter filter;
            genrap.ui.compLib.@base.ListAction action;
            string[] textArray1;
            textArray1 = new string[] { "true", "false" };
            model = new ocean.models.ConstModel(textArray1);
            filter = new BooleanListFilter(this);
            // The enabled model is statInputEnabledSM and the selection model is statInputValueSM,
            // the same pair that the text field from createInputField uses.
            action = new genrap.ui.compLib.@base.ListAction(this.createStaticInputSetProc(), getModel(this.statInputEnabledSM), getModel(this.statInputValueSM), model, filter);
            return this.cFactory.createComboBox(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
        }

        private ocean.common.Proc createColumnExprCreatorHandle()
        {
            // Each call makes a new proc bound to this input; the other create*Proc helpers below
            // work the same way.
            ocean.common.Proc proc;
            proc = new ColumnExprCreatorProc(this);
            return proc;
        }

        private ocean.common.ArgProc createColumnExprSetter()
        {
            ocean.common.ArgProc proc;
            // The setter handed to the column text box in createDynamicComp.
            proc = new ColumnExprSetter(this);
            return proc;
        }

        private genrap.ui.framework.CompHandle createDelButton()
        {
            genrap.ui.framework.Panel panel;
            genrap.ui.compLib.@base.Action action;
            // Unlike the Add button, the Remove button is wrapped in its own UniLayout panel
            // before being returned.
            panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 0));
            // Enabled by statRemoveEnabledSM and running RemoveStaticListElemProc.
            action = new genrap.ui.compLib.@base.Action(this.createRemoveStaticListElem(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), this.dictionary.@get(genrap.lang.helpers.ButtonDictLabelKeys.getPromptListRemove()), getModel(this.statRemoveEnabledSM), null);
            panel.add(this.cFactory.createButton(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC), genrap.ui.framework.types.ImmOption.createNone());
            return panel.getHandle();
        }

        private genrap.ui.framework.CompHandle createDetailComp()
        {
            // A card panel whose visible card follows layoutConstrainSM. The cards are added as
            // none, static, dynamic with constraints from getConstrain, so the mapping there and
            // these cards must stay in step.
            genrap.ui.framework.CardPanel panel;
            panel = genrap.ui.framework.FrameworkCreator.createCardPanel(getModel(this.layoutConstrainSM));
            // The none card is added even when allowNoneKind is false; the combo box just never
            // offers that kind then.
            panel.addCard(this.createNoneComp(), this.getConstrain(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind.createNone()));
            // createStaticComp also stores the focus procs used by post, so it runs exactly once,
            // here during construction.
            panel.addCard(this.createStaticComp(), this.getConstrain(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind.createStatic()));
            panel.addCard(this.createDynamicComp(), this.getConstrain(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind.createDynamic()));
            return panel.getHandle();
        }

        public virtual genrap.ui.framework.CompHandle createLeftControl()
        {
            // The check box is always enabled through CompsHelper.MODEL_TRUE. Its checked state is
            // enabledSM converted by DialogHelper.getBoolOptionModel, and a click runs
            // ToggleEnabledProc.
            genrap.ui.compLib.@base.Action action;
            genrap.ui.framework.CompHandle handle;
            action = new genrap.ui.compLib.@base.Action(this.createToggleEnabledProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), this.labelM, genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, genrap.ui.appLogic.mgrs.prompting.helper.DialogHelper.getBoolOptionModel(getModel(this.enabledSM)));
            handle = this.cFactory.createCheckBox(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
            return handle;
        }

        private genrap.ui.framework.CompHandle createDynamicComp()
        {
            // Lays out the two dynamic-list rows, "for" and column, each made of a sub-label
            // followed by an expression input.
            genrap.ui.framework.Panel panel;
            panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            // Labels use the first constraint pair (0, 1) and inputs use (1, 2). The "for" row
            // uses the second pair (0, 1) and the column row uses (1, 2). The trailing doubles are
            // 1d for inputs and 0d for labels.
            panel.add(this.createSubLabel(this.dictionary.@get(genrap.lang.helpers.LabelDictLabelKeys.getPromptListFor())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0d, 0d));
            // The "for" row binds ForExprSetter, dynaForExprSM, dynaForExprSetSM and
            // ForExprCreatorProc into one expression input.
            panel.add(this.createExpressionInput(this.createForExprSetter(), getModel(this.dynaForExprSM), getModel(this.dynaForExprSetSM), this.createForExprCreatorHandle()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1d, 0d));
            panel.add(this.createSubLabel(this.dictionary.@get(genrap.lang.helpers.LabelDictLabelKeys.getPromptListColumn())), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 0d, 0d));
            // The column row binds the column counterparts of the same four parts.
            panel.add(this.createExpressionInput(this.createColumnExprSetter(), getModel(this.dynaColumnExprSM), getModel(this.dynaColumnExprSetSM), this.createColumnExprCreatorHandle()), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 1, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 1d, 0d));
            return panel.getHandle();
        }

        private genrap.ui.framework.CompHandle createExpressionInput(ocean.common.ArgProc setter, ocean.models.Model getter, ocean.models.Model enabledM, ocean.common.Proc exprCreatorHandle)
        {
            // Shared builder for both expression rows: a text box bound to the getter, setter and
            // enabled model, followed by an expression-creator toolbar button.
            genrap.ui.framework.Panel panel;
            ocean.models.ConstModel model;
            genrap.ui.framework.types.ImageOption option;
            genrap.ui.compLib.@base.Action action;
            panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            // The text box is one row high and 20 characters wide. It reads its text from the
            // getter, writes edits through the setter, and is enabled by enabledM.
            panel.add(this.cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(20), getter, setter, enabledM), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS, 1d, 0d));
            // Constant false option passed as the button action's last argument, where
            // createLeftControl passes the check box state.
            model = new ocean.models.ConstModel(genrap.ui.framework.types.BoolOption.createFalse());
            option = genrap.ui.appLogic.helpers.ImageHelper.getImage(genrap.ui.appLogic.resources.IconsFunc.EXPRESSION_CREATOR);
            // The button reuses enabledM, so disabling an expression also disables its creator
            // button.
            action = new genrap.ui.compLib.@base.Action(exprCreatorHandle, option, genrap.ui.compLib.types.Shortcut.createNone(), this.dictionary.@get(genrap.lang.helpers.ButtonDictLabelKeys.getExpressionCreator()), enabledM, model);
            panel.add(this.cFactory.createToolbarButton(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, 0d, 0d));
            return panel.getHandle();
        }

        private genrap.ui.framework.CompHandle createInput(genrap.odl.intf.types.datatypes.DataType type)
        {
            // Chooses the static input widget by data type. Boolean gets the fixed combo; integer,
            // decimal, string and datetime all get the plain text field.
            if (type.isInteger())
            {
                return this.createInputField();
            }
            if (type.isBoolean())
            {
                return this.createBooleanCombo();
            }
            if (type.isDecimal())
            {
                return this.createInputField();
            }
            if (type.isString())
            {
                return this.createInputField();
            }
            if (type.isDatetime())
            {
                return this.createInputField();
            }
            // An error type throws through Err.err(), and any other type throws through Err.errM.
            // Since this runs inside the constructor, construction fails for such types.
            if (type.isError())
            {
                throw ocean.common.Err.err();
            }
            throw ocean.common.Err.errM(type);
        }

        private genrap.ui.framework.CompHandle createInputField()
        {
            // A text box one row high and 5 characters wide, reading statInputValueSM, writing
            // through a new StaticInputSetProc and enabled by statInputEnabledSM.
            return this.cFactory.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(5), getModel(this.statInputValueSM), this.createStaticInputSetProc(), getModel(this.statInputEnabledSM));
        }

        private genrap.ui.framework.CompHandle createNoneComp()
        {
            // An empty panel, shown as the card for the none kind.
            return genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout()).getHandle();
        }

        public virtual genrap.ui.framework.CompHandle createRightControl()
        {
            // Builds the kind combo box. The items come from kindsM and are labelled by
            // KindListFilter, the selection is inputKindSM, it is enabled by enabledSM, and a
            // change runs ListKindChangerProc.
            ocean.common.ArgProc proc;
            genrap.ui.compLib.@base.ListFilter filter;
            genrap.ui.compLib.@base.ListAction action;
            proc = this.createListKindChangerProc();
            filter = new KindListFilter(this);
            action = new genrap.ui.compLib.@base.ListAction(proc, getModel(this.enabledSM), getModel(this.inputKindSM), this.kindsM, filter);
            // This overload also passes a width of 5 characters to the combo box.
            return this.cFactory.createComboBox(action, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC, genrap.ui.framework.types.CharGraphicUnit.create(5));
        }

        private genrap.ui.framework.CompHandle createStaticComp()
        {
            // Builds the static card: the input widget on top, the list below it, and the Add and
            // Remove buttons beside them.
            genrap.ui.framework.Panel panel;
            genrap.ui.framework.CompHandle handle;
            genrap.ui.framework.Panel panel2;
            panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            handle = this.createStaticListHeader();
            // Saved for post, so that a transfer-focus command for the input reaches this widget.
            // Each call to this method overwrites the saved proc.
            this.inputFocusOrNull = handle.getFocusTransfer();
            panel.add(handle, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_CONN_HORIZ_GROUP_INSETS, 1d, 0d));
            handle = this.createStaticListBody();
            // The same for the list; the handle variable is reused, so each focus proc is taken
            // right after its component is built.
            this.listFocusOrNull = handle.getFocusTransfer();
            // The list gets 1d in both trailing doubles, while the input header gets 0d in the
            // second.
            panel.add(handle, genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 5, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 1d, 1d));
            panel2 = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
            // The Add button gets explicit insets from Insets.create; the Remove button below it
            // uses the shorter createConstrain overload.
            panel2.add(this.createAddButton(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, genrap.ui.framework.types.Insets.create(0, 5, 0, 0)));
            panel2.add(this.createDelButton(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(0, 1, 1, 2));
            // The button panel is anchored with NewGridLayout.BEGIN on both axes and has no
            // stretch weights.
            panel.add(panel2.getHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 2, genrap.ui.appLogic.layouts.LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 0d, 0d, genrap.ui.appLogic.layouts.NewGridLayout.BEGIN, genrap.ui.appLogic.layouts.NewGridLayout.BEGIN));
            return panel.getHandle();
        }

        private genrap.ui.framework.CompHandle createStaticListBody()
        {
            // No context menu is attached to the list.
            genrap.ui.compLib.@base.Menu menu;
            genrap.ui.compLib.@base.ListFilter filter;
            ocean.models.Model model;
            genrap.ui.compLib.@base.ListAction action;
            menu = null;
            filter = new StaticItemListFilter(this);
            // Entries flow from statListEntriesSM through StaticValuesToItemsFilter into app-logic
            // items, which StaticItemListFilter then labels for display. Unlike the other derived
            // models, this one is a plain FilterModel and not a createCachedFilter.
            model = new ocean.models.FilterModel(getModel(this.statListEntriesSM), new StaticValuesToItemsFilter(this));
            // The list is enabled by statListEnabledSM, selected through statSelectedSM, and
            // reports selection changes to StaticListSelectionChangeProc.
            action = new genrap.ui.compLib.@base.ListAction(this.createStaticListSelectionChange(), getModel(this.statListEnabledSM), getModel(this.statSelectedSM), model, filter);
            return this.cFactory.createList(genrap.ui.framework.types.RowGraphicUnit.create(4), genrap.ui.framework.types.CharGraphicUnit.create(20), action, menu);
        }

        private genrap.ui.framework.CompHandle createStaticListHeader()
        {
            // The header is just the type-specific input widget, so an unsupported type fails
            // here.
            return this.createInput(this.type);
        }

        private genrap.ui.framework.CompHandle createSubLabel(ocean.models.Model label)
        {
            // Sub-labels read their text from a dictionary model, so the label text follows that
            // model.
            return this.cFactory.createTextLabel(label);
        }

        private genrap.ui.framework.types.CardPanelConstrain getConstrain(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind kind)
        {
            // The mapping is none to 0, static to 1 and dynamic to 2. It must match the card order
            // in createDetailComp and is also used by LayoutConstrainFilter on every model change.
            if (kind.isNone())
            {
                return genrap.ui.framework.CardPanel.createConstrain(0);
            }
            if (kind.isStatic())
            {
                return genrap.ui.framework.CardPanel.createConstrain(1);
            }
            if (kind.isDynamic())
            {
                return genrap.ui.framework.CardPanel.createConstrain(2);
            }
            // A kind that is neither of the three throws through Err.errM.
            throw ocean.common.Err.errM(kind);
        }

        public virtual genrap.ui.framework.CompHandle getDetailComp()
        {
            // Returns the card panel built once in the constructor; repeated calls give the same
            // handle.
            return this.handle;
        }

        private static ocean.models.Model getModel(ocean.models.Model sm)
        {
            // Returns its argument unchanged. Every widget binding goes through it, so the models
            // given to widgets are the derived models themselves.
            return sm;
        }

        private ocean.common.ArgProc createForExprSetter()
        {
            ocean.common.ArgProc proc;
            proc = new ForExprSetter(this);
            return proc;
        }

        private ocean.common.Proc createForExprCreatorHandle()
        {
            ocean.common.Proc proc;
            proc = new ForExprCreatorProc(this);
            return proc;
        }

        private ocean.common.Proc createForExprIdentProc(ocean.models.Model forExprIdentM)
        {
            ocean.common.Proc proc;
            // Passes the watched dictionary model along so that run reads its value when the
            // change happens.
            proc = new ForExprIdentProc(this, forExprIdentM);
            return proc;
        }

        private ocean.common.ArgProc createListKindChangerProc()
        {
            ocean.common.ArgProc proc;
            // Used as the change handler of the kind combo box in createRightControl.
            proc = new ListKindChangerProc(this);
            return proc;
        }

        private ocean.common.Proc createRemoveStaticListElem()
        {
            ocean.common.Proc proc;
            // Used as the Remove button's action in createDelButton.
            proc = new RemoveStaticListElemProc(this);
            return proc;
        }

        private ocean.common.Proc createStaticListAdd()
        {
            ocean.common.Proc proc;
            // Used as the Add button's action in createAddButton.
            proc = new StaticListAddProc(this);
            return proc;
        }

        private ocean.common.ArgProc createStaticListSelectionChange()
        {
            ocean.common.ArgProc proc;
            // Used as the selection handler of the static list in createStaticListBody.
            proc = new StaticListSelectionChangeProc(this);
            return proc;
        }

        private ocean.common.ArgProc createStaticInputSetProc()
        {
            ocean.common.ArgProc proc;
            // Called from both createInputField and createBooleanCombo, but createInput builds
            // only one of them for a given type.
            proc = new StaticInputSetProc(this);
            return proc;
        }

        private ocean.common.Proc createToggleEnabledProc()
        {
            ocean.common.Proc proc;
            // Used as the check box action in createLeftControl.
            proc = new ToggleEnabledProc(this);
            return proc;
        }

        private object printBoolean(string b)
        {
            // Only the exact string "true" gets the true label; any other string gets the false
            // label.
            if (StringImpl.equals(b, "true"))
            {
                // Returns the dictionary model's current value at the time of the call, so the
                // label reflects the active dictionary then.
                return this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getTrueC()).@get();
            }
            return this.dictionary.@get(genrap.lang.helpers.OtherlabelDictLabelKeys.getFalseC()).@get();
        }

        private string printKind(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromListKind ik)
        {
            // Picks the dictionary label for each of the three kinds. KindListFilter calls this
            // method for every entry of kindsM.
            if (ik.isNone())
            {
                // The dictionary value is cast to string, so a non-string entry makes this throw.
                return (string)this.dictionary.@get(genrap.lang.helpers.ControlconstDictLabelKeys.getPromptSetToNone()).@get();
            }
            if (ik.isStatic())
            {
                return (string)this.dictionary.@get(genrap.lang.helpers.ControlconstDictLabelKeys.getPromptSettingsStaticList()).@get();
            }
            if (ik.isDynamic())
            {
                return (string)this.dictionary.@get(genrap.lang.helpers.ControlconstDictLabelKeys.getPromptSettingsDynamicList()).@get();
            }
            // Any other kind throws through Err.errM.
            throw ocean.common.Err.errM(ik);
        }
    }
}
