/*
 * Models a menu as data: a Menu is an ItemArray plus an optional focus-transfer procedure, and
 * each Item is an Action, a SubMenu or a separator. ItemArray grows by returning a new wrapper
 * from add and concat, so SimpleCreator builds its list by reassigning its field one item at a
 * time. When a SubMenu is built, it computes a copy of its items without separators and an enabled
 * model that ORs the enabled models of its actions and nested submenus. Each nested submenu
 * contributes its own combined model in the same way.
 */
using System;

using java.lang;
using zalvoza.ocean.datatypes;

using genrap.ui.framework.types;
using ocean.models;
using ocean.common;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.ui.compLib.@base
{
    public class Menu
    {

        public Menu(ItemArray items)
        {
            this.items = items;
            this.focusTransferOrNull = null;
        }

        public Menu(ItemArray items, ocean.common.Proc ftOrNull)
        {
            this.items = items;
            this.focusTransferOrNull = ftOrNull;
        }

        public virtual ItemArray getItems()
        {
            return items;
        }

        public virtual ocean.common.Proc tryGetFocusTransfer()
        {
            return focusTransferOrNull;
        }

        private readonly ItemArray items;
        private readonly ocean.common.Proc focusTransferOrNull;

        public class ItemArray
        {
            /// <summary>
            /// Shared empty array; SimpleCreator and getItemsWithoutSeparator start from it.
            /// </summary>
            public static readonly ItemArray ZERO = new ItemArray();
            private readonly ObjectArray array;
            private ItemArray(ObjectArray array)
            {
                this.array = array;
            }

            private ItemArray()
            {
                this.array = ObjectArray.ZERO;
            }

            public virtual int size()
            {
                return this.array.size();
            }

            public virtual ItemArray add(Item item)
            {
                // The receiver is not reassigned, so callers must keep the returned ItemArray, as
                // SimpleCreator does with this.items.
                return new ItemArray(this.array.add(item));
            }

            public virtual Item get(int ix)
            {
                // Err.ensure is given ix < size(); with 3 items, for example, ix 3 fails that
                // test.
                Err.ensure(ix < this.size());
                return (Item)this.array.get(ix);
            }

            public virtual ItemArray concat(ItemArray items)
            {
                ObjectArray oa = this.array;
                // Appends the other array's items one at a time in order, so [a, b] concat [c]
                // gives [a, b, c].
                for (int i = 0; i < items.size(); ++i)
                {
                    oa = oa.add(items.get(i));
                }
                return new ItemArray(oa);
            }
        }

        public class SubMenu
        {
            public SubMenu(Model titleM, ItemArray items)
            {
                Err.errN(titleM.get(), items);
                this.titleM = titleM;
                this.items = items;
                // Computed once here and returned by getItemsWithoutSeparator() without
                // recomputing.
                this.itemsWithoutSeparator = this.getItemsWithoutSeparator(items);
                // Built after items is set. Any nested SubMenu among the items already has its
                // enabledM, because it was constructed before being wrapped in an Item.
                this.enabledM = new SubmenuEnabledModel(this, items);
            }

            public virtual Model getTitleM()
            {
                return titleM;
            }

            public virtual ItemArray getItems()
            {
                return items;
            }

            public virtual ItemArray getItemsWithoutSeparator()
            {
                return this.itemsWithoutSeparator;
            }

            private ItemArray getItemsWithoutSeparator(ItemArray items)
            {
                ItemArray newItems = ItemArray.ZERO;

                for (int i = 0; i < items.size(); ++i)
                {
                    Item ithItem = items.get(i);
                    if (!ithItem.isSeparator())
                    {
                        newItems = newItems.add(ithItem);
                    }
                }

                return newItems;
            }

            public virtual Model getEnabledM()
            {
                return this.enabledM;
            }

            private readonly Model titleM;
            private readonly Model enabledM;
            private readonly ItemArray items;
            private readonly ItemArray itemsWithoutSeparator;

            private class SubmenuEnabledModel : Model
            {
                private Menu.SubMenu outer;
                private readonly Model[] baseModels;
                private readonly ocean.common.Monitor @lock;
                private readonly ocean.common.Monitor valLock;
                public SubmenuEnabledModel(Menu.SubMenu subMenu, ItemArray items) 
                {
                    this.outer = subMenu;
                    this.@lock = new ocean.common.Monitor();
                    this.valLock = new ocean.common.Monitor();
                    int i = items.size();
                    this.baseModels = new Model[i];
                    // baseModels keeps the item order, with one entry per item, separators
                    // included.
                    for(int j = 0;j < items.size();j++)
                        this.baseModels[j] = this.getModel(items.get(j));
                }

                private Model getModel(Item item)
                {
                    Model m;
                    // Separators contribute a constant false, so they never enable the submenu. An
                    // Item that is none of the three kinds, such as one built from a null Action,
                    // ends in the exception from Err.errM.
                    if(item.isAction()) m = this.getModel(item.asAction());
                    else
                    if(item.isSeparator()) m = new ConstModel(java.lang.Boolean.FALSE);
                    else
                    if(item.isSubMenu()) m = this.getModel(item.asSubMenu());
                    else
                        throw Err.errM(item);
                    return m;
                }

                private Model getModel(Menu.SubMenu menu)
                {
                    return menu.enabledM;
                }

                private Model getModel(Action action)
                {
                    return action.enabled;
                }

                public virtual object get()
                {
                    // All base values are read under valLock before they are combined. For
                    // example, items [disabled action, separator, enabled action] read as false,
                    // false, true and give true.
                    lock (this.valLock)
                    {
                        object[] bv1 = null;
                        int len = baseModels.Length;
                        bv1 = new object[len];
                        for(int i = 0;i < baseModels.Length;i++)
                        {
                            Model m = baseModels[i];
                            Err.errN(m);
                            bv1[i] = m.get();
                        }

                        return getEnabled(bv1);
                    }
                }

                private object getEnabled(object[] os) {
                    // Starts from false, so an empty submenu reads as disabled. Each value must be
                    // a java.lang.Boolean, or the cast throws.
                    bool b = false;
                    for(int i = 0;i < os.Length;i++)
                    {
                        java.lang.Boolean value = (java.lang.Boolean)os[i];
                        Err.errN(value);
                        b = b || value.booleanValue();
                    }

                    return new java.lang.Boolean(b);
                }

                public virtual Disposable addListener(Proc proc)
                {
                    lock (this.@lock)
                    {
                        // The same proc is registered on every base model, and the MultiDisposer
                        // collects each returned Disposable, so one returned object holds every
                        // registration.
                        MultiDisposer md = new MultiDisposer();
                        for(int i = 0;i < baseModels.Length;i++)
                        {
                            Model m = baseModels[i];
                            Err.errN(m);
                            md.add(m.addListener(proc));
                        }

                        return md;
                    }
                }
            }
        }

        /// <summary>
        /// An Item is at most one kind: the private constructor is reached only through
        /// createSeparator and the two public constructors, and each of these sets only the action,
        /// only the submenu or only the separator flag.
        /// </summary>
        public class Item
        {
            public static Item createSeparator()
            {
                return new Item(null, null, true);
            }

            private Item(Action action, SubMenu subMenu, bool separator) {
                this.actionOrNull = action;
                this.subMenuOrNull = subMenu;
                this.separator = separator;
            }

            public Item(Action action)
                : 
                this(action, null, false)
            {
            }

            public Item(SubMenu subMenu)
                : 
                this(null, subMenu, false)
            {
            }

            public virtual bool isAction()
            {
                return this.actionOrNull != null;
            }

            public virtual bool isSubMenu()
            {
                return this.subMenuOrNull != null;
            }

            public virtual bool isSeparator()
            {
                return this.separator;
            }

            public virtual Action asAction()
            {
                // Err.errN receives the stored action, which is null when this Item is a submenu
                // or separator, so check isAction() first.
                Action a = this.actionOrNull;
                Err.errN(a);
                return a;
            }

            public virtual SubMenu asSubMenu()
            {
                SubMenu sm = this.subMenuOrNull;
                Err.errN(sm);
                return sm;
            }

            private readonly Action actionOrNull;
            private readonly SubMenu subMenuOrNull;
            private readonly bool separator;
        }

        /// <summary>
        /// Collects items in order for a Menu. getMenu can be called repeatedly, and each call
        /// wraps the items gathered so far.
        /// </summary>
        public class SimpleCreator
        {
            public SimpleCreator()
            {
                this.items = Menu.ItemArray.ZERO;
            }

            public virtual void add(Action a)
            {
                // this.items is replaced rather than changed, so a Menu built earlier keeps the
                // ItemArray object it was given.
                this.items = this.items.add(new Menu.Item(a));
            }

            public virtual void addSimple(Model textM, ocean.common.Proc handler)
            {
                // Uses the Action constructor that supplies an enabled ConstModel of true and no
                // shortcut; the image is ImageOption.createNone().
                Action a = new Action(handler, textM, ImageOption.createNone());
                this.add(a);
            }

            public virtual void addSeparator()
            {
                this.items = this.items.add(Menu.Item.createSeparator());
            }

            public virtual Menu getMenu()
            {
                return new Menu(this.items, focusTransferOrNull);
            }

            private ItemArray items;
            private ocean.common.Proc focusTransferOrNull;
        }
    }
}
