/*
 * Builds a WinForms list component on the UI thread and keeps it in step with one of two data
 * sources. The first is a ListAction, whose values, selected value and enabled flag sit in
 * separate models. The second is a single Model that holds a whole list content. createList moves
 * construction onto the UI thread, and the constructor picks the source; the chosen nested helper
 * creates the ListManager, registers model listeners that run on the native control's thread, and
 * installs the callbacks the manager uses to report focus, anchor, selection and context-menu
 * requests. Model changes become LiCmd commands posted to the manager, and user actions come back
 * through those callbacks.
 */
using System;

using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.compLib.@base;
using genrap.logic.intf;
using ocean.models;
using ocean.delegates;
using System.Windows.Forms;
using System.Drawing;
using ocean.common;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.types;
using seeshell.types;
using genrap.ui.compLib.dotnet.seeshell.comps;
using seeshell.list.intf.types;
using genrap.ui.compLib.dotnet.seeshell.helpers;
using seeshell.list.intf;
using ContextMenu = System.Windows.Forms.ContextMenu;
using TrySetContentListCmd = genrap.ui.compLib.types.TrySetContentListCmd;


namespace genrap.ui.compLib.dotnet.seeshell.wrappers {
    /// <summary>
    /// Only one of the two nested helpers is built per instance, and it writes extCmds and manager
    /// into this object. The constructor must therefore set selKind, imgSet, icons and both
    /// disposers before creating it, because the helpers read them.
    /// </summary>
    internal class List {
        private genrap.ui.framework.CompHandle compHandle;
        /// <summary>
        /// Receives the listener registrations from the helpers and menuDisposer, and is handed to
        /// ListManager.create, so disposing it releases what the component registered.
        /// </summary>
        private ocean.common.MultiDisposer disposer;
        /// <summary>
        /// Holds only the resources of the most recently built context menu; setMenu disposes it
        /// before building the next one.
        /// </summary>
        private readonly ocean.common.MultiDisposer menuDisposer;
        /// <summary>
        /// Assigned by whichever nested helper the constructor builds; every command to the native
        /// list goes through its post method.
        /// </summary>
        private genrap.ui.compLib.dotnet.seeshell.comps.ListManager manager;
        /// <summary>
        /// When null, setMenu ignores context-menu requests.
        /// </summary>
        private genrap.ui.compLib.@base.Menu menuOrNull;
        private global::seeshell.types.Icons icons;
        /// <summary>
        /// The callbacks handed to ListManager. The helper sets them before the manager is created,
        /// because ListManager.create receives them as an argument.
        /// </summary>
        private genrap.ui.compLib.types.ListExtMMCmd.MMIntf extCmds;
        /// <summary>
        /// Initial enabled state, read by the helpers when the manager is created; the model-backed
        /// path sets it to true.
        /// </summary>
        private bool enabled;
        private global::seeshell.types.SelectionKind selKind;
        private genrap.ui.framework.ImageSet imgSet;
        /// <summary>
        /// Matches invokeCreate so UIThread.postDlg can call it with the argument array built in
        /// createList; that array must follow this parameter order, not the order of createList's
        /// parameters.
        /// </summary>
        private delegate genrap.ui.framework.CompHandle Create(genrap.ui.framework.types.RowGraphicUnit prefRows, genrap.ui.framework.types.CharGraphicUnit prefWidth, genrap.ui.compLib.@base.ListAction actionOrNull, ocean.models.Model listContentMOrNull, genrap.ui.compLib.@base.Menu menuOrNull, genrap.logic.intf.FontMS fontMS, int scrollIcon, genrap.ui.framework.ImageSet imgSet, global::seeshell.types.SelectionKind selKind, genrap.ui.compLib.types.ListExtCmd.MMIntf extOrNull, global::seeshell.list.intf.RendererIntfFunc rendererOrNull);

        /// <summary>
        /// Drives the list from a ListAction, watching values, selectedValue and enabled
        /// separately. It keeps its own ListContent, which it replaces and re-posts as a whole on
        /// each change.
        /// </summary>
        private class MyListActionList {
            private genrap.ui.compLib.@base.ListAction action;
            /// <summary>
            /// State as last posted to the manager; each update builds a new value and reassigns
            /// this field.
            /// </summary>
            private global::seeshell.list.intf.types.ListContent content;
            /// <summary>
            /// Snapshot of the values array the current items were built from. doUpdateSelection
            /// matches against it, so found indices agree with the items currently shown even if
            /// action.values has moved on.
            /// </summary>
            private object[] old_Values;

            private List parent;

            /// <summary>
            /// Order matters here. extCmds and parent.enabled must be set before
            /// ListManager.create, which receives both. The listeners can only be registered once
            /// the manager exists, because each is wrapped to run on the manager's native control.
            /// </summary>
            public MyListActionList(genrap.ui.compLib.@base.ListAction a, List parent, genrap.ui.framework.types.RowGraphicUnit prefRows, 
                    genrap.ui.framework.types.CharGraphicUnit prefWidth, genrap.logic.intf.FontMS fontMS, int scrollIcon, global::seeshell.list.intf.RendererIntfFunc rendererOrNull) {
                this.action = a;
                this.old_Values = (System.Object[])action.values.get();
                this.parent = parent;

                this.parent.extCmds = new ExternalCmds(this);

                ocean.common.Proc enable = new ocean.delegates.ProcDelegate(doUpdateEnabled);
                ocean.common.Proc values = new ocean.delegates.ProcDelegate(doUpdateValues);
                ocean.common.Proc selection = new ocean.delegates.ProcDelegate(doUpdateSelection);

                // The enabled model stores a java.lang.Boolean, which is unboxed here.
                this.parent.enabled = (((java.lang.Boolean)a.enabled.get()).booleanValue());
                
                this.content = initContent();
                parent.manager = ListManager.create(this.parent.disposer, this.content, this.parent.enabled,
                    prefRows, prefWidth, fontMS, this.parent.extCmds, this.parent.selKind, scrollIcon,
                        this.parent.icons, this.parent.imgSet, rendererOrNull);

                Control control = parent.manager.getCompHandle().getComp().icomp.getNativeComp();
                // Each registration goes into the parent's disposer, so the listeners are removed
                // together with the component.
                this.parent.disposer.add(action.enabled.addListener(WinFormsHelper.createWinFormsProc(control, enable)));
                this.parent.disposer.add(action.values.addListener(WinFormsHelper.createWinFormsProc(control, values)));
                this.parent.disposer.add(action.selectedValue.addListener(WinFormsHelper.createWinFormsProc(control, selection)));
            }

            public global::seeshell.list.intf.types.ListContent getContent() {
                return content;
            }

            /// <summary>
            /// Focus goes to the first selected index, or to 0 when nothing is selected, and the
            /// anchor copies the focus. With no items both stay -1. For values {"a","b"} with "b"
            /// selected, the selection is {1}, the focus is 1 and the anchor is 1.
            /// </summary>
            private global::seeshell.list.intf.types.ListContent initContent() {
                global::seeshell.list.intf.types.ListItems items = getValues((Object[])action.values.get(), action.convertValue);
                genrap.ui.compLib.@base.ObjectOption selected = (genrap.ui.compLib.@base.ObjectOption) action.selectedValue.get();
                global::seeshell.list.intf.types.ListSelection selection = findSelection((Object[])action.values.get(), selected);

                int focusedItem = -1;
                int selAnchor = -1;

                if (items.size() != 0) {
                    if (selection.size() != 0) {
                        focusedItem = selection.get(0);
                    }
                    else {
                        focusedItem = 0;
                    }
                    selAnchor = focusedItem;
                }

                return global::seeshell.list.intf.types.ListContent.create(items, selection, selAnchor, focusedItem);
            }

            /// <summary>
            /// Returns a one-index selection for the first non-null value equal to the selected
            /// value, using its array position, which is also the index getValues gives that item.
            /// A none option yields EMPTY. An option that is neither none nor a value throws at the
            /// first non-null entry; an empty or all-null array returns EMPTY without that check.
            /// </summary>
            private global::seeshell.list.intf.types.ListSelection findSelection(Object[] values, genrap.ui.compLib.@base.ObjectOption selected) {
                for (int i = 0; i < values.Length; ++i) {
                    Object value = values[i];
                    if (value != null) {
                        if (selected.isValue()) {
                            Object sel = selected.asValue();
                            if (value.Equals(sel)) {
                                return global::seeshell.list.intf.types.ListSelection.EMPTY.add(i);
                            }
                        } else if (!selected.isNone()) {
                            throw Err.errM(selected);
                        }
                    }
                }

                return global::seeshell.list.intf.types.ListSelection.EMPTY;
            }

            /// <summary>
            /// Runs when selectedValue changes. If a value is selected that is not among the shown
            /// values, trySetSelection hands the choice to the manager and content is left as it
            /// was. A none option falls through and clears the selection.
            /// </summary>
            private void doUpdateSelection() {
                genrap.ui.compLib.@base.ObjectOption selected = (genrap.ui.compLib.@base.ObjectOption) action.selectedValue.get();
                global::seeshell.list.intf.types.ListSelection selection = findSelection(old_Values, selected);
                
                if (selection.size() == 0) {
                    if (trySetSelection(selected)) {
                        return;
                    }
                }
                
                content = content.setSelection(selection);

                // Only single selection moves the focus onto the selected item, while range kinds
                // keep the existing focus. Any other kind throws before anything is posted, after
                // content has already been reassigned.
                SelectionKind kind = this.parent.selKind;
                if (kind.isSingle()) {
                    if (selection.size() == 1) {
                        content = content.setFocusedItem(selection.get(0));
                    }
                }  else if (!kind.isRange() && !kind.isMultipleRange()) {
                    throw Err.errM(kind);
                }

                parent.manager.post(LiCmd.createSetContent(content));
            }

            /// <summary>
            /// For a value, posts a TrySetContent that carries the display text of the converted
            /// value together with the unchanged content, and returns true. A none option returns
            /// false so the caller clears the selection; any other option throws.
            /// </summary>
            private bool trySetSelection(genrap.ui.compLib.@base.ObjectOption selected) {
                if (selected.isNone()) {
                    return false;
                } else if (selected.isValue()) {
                    parent.manager.post(LiCmd.createTrySetContent(TrySetContentLiCmd.create(action.convertValue.convert(selected.asValue()).getDisplay(), content)));
                    return true;
                }

                throw Err.errM(selected);
            }

            private void doUpdateEnabled() {
                bool enable = ((java.lang.Boolean) action.enabled.get()).booleanValue();
                parent.manager.post(LiCmd.createEnable(enable));
            }

            /// <summary>
            /// Rebuilds the items from the new values while keeping the previous selection and
            /// anchor. An empty list resets the selection to EMPTY and the anchor and focus to -1.
            /// Otherwise focus starts at 0 if there was none, or follows the previously focused
            /// item through updateFocus, and an unset anchor takes the focus.
            /// </summary>
            private void doUpdateValues() {
                global::seeshell.list.intf.types.ListItems items = getValues((Object[])action.values.get(), action.convertValue);
                if (items.size() == 0) {
                    content = global::seeshell.list.intf.types.ListContent.create(items, global::seeshell.list.intf.types.ListSelection.EMPTY, -1, -1);
                } else {
                    int focusedItem = content.getFocusedItem();
                    if (focusedItem == -1) {
                        focusedItem = 0;
                    } else {
                        focusedItem = updateFocus(items, focusedItem);
                    }
                    if (focusedItem != -1 && content.getSelAnchor() == -1) {
                        content = content.setSelAnchor(focusedItem);
                    }
                    content = global::seeshell.list.intf.types.ListContent.create(items, content.getSelection(), content.getSelAnchor(), focusedItem);
                }

                // The snapshot is taken only after content is rebuilt, so later selection lookups
                // use the same array as these items.
                old_Values = ((Object[])action.values.get());
                parent.manager.post(LiCmd.createSetContent(content));
            }

            /// <summary>
            /// Keeps focus on the same item when the list shifts. If the item at the old position
            /// differs from the new item there, the new items are searched for one that is eq to
            /// it, and its index is used; with no match the old position stays. Example with no
            /// null values: old a,b,c with focus 1 and new x,a,b puts a at position 1, which
            /// differs from b, so focus becomes b's index 2. A position past the new end is clamped
            /// to the last position, and a focus outside the old items is returned unchanged.
            /// </summary>
            private int updateFocus(global::seeshell.list.intf.types.ListItems items, int foc) {
                if (foc < content.getItems().size()) {
                    global::seeshell.list.intf.types.ListItem currentItem = content.getItems().get(foc);
                    if (foc < items.size()) {
                        global::seeshell.list.intf.types.ListItem newItem = items.get(foc);
                        if (!currentItem.eq(newItem)) {
                            for (int i = 0; i < items.size(); ++i) {
                                global::seeshell.list.intf.types.ListItem item = items.get(i);
                                if (item.eq(currentItem)) {
                                    foc = item.getIndex();
                                    break;
                                }
                            }
                        }
                    } else {
                        foc = items.size() - 1;
                    }
                } 

                return foc;
            }

            /// <summary>
            /// Null entries are skipped, but each item's index is its position in the full array,
            /// so indices can have gaps: {"a", null, "b"} yields two items with indices 0 and 2.
            /// The filter supplies each item's display text, data, tooltip and view.
            /// </summary>
            private global::seeshell.list.intf.types.ListItems getValues(Object[] values, 
                    genrap.ui.compLib.@base.ListFilter filter) {
                global::seeshell.list.intf.types.ListItems items = global::seeshell.list.intf.types.ListItems.EMPTY;
                for (int i = 0; i < values.Length; ++i) {
                    Object val = values[i];
                    if (val != null) {
                        genrap.ui.compLib.types.ListItem item = filter.convert(val);
                        global::seeshell.list.intf.types.ListItem res = global::seeshell.list.intf.types.ListItem.create(
                                i, 
                                item.getDisplay(), 
                                item.tryGetData(), 
                                item.tryGetTooltip(),
                                TypesConverter.convertListItemView(item, parent.icons));
                        items = items.add(res);
                    }
                }
                return items;
            }

            public ExternalCmds createExternalCmds() {
                return new ExternalCmds(this);
            }

            /// <summary>
            /// Receives user actions from the manager. Focus and anchor changes are applied to the
            /// local content and posted back at once.
            /// </summary>
            public class ExternalCmds : genrap.ui.compLib.types.ListExtMMCmd.MMIntf {
                private MyListActionList parent;

                public ExternalCmds(MyListActionList parent) {
                    this.parent = parent;
                }

                public void setFocusedItem(int value) {
                    parent.content = parent.content.setFocusedItem(value);
                    parent.parent.manager.post(LiCmd.createSetContent(parent.content));
                }

                public void setSelAnchor(int value) {
                    parent.content = parent.content.setSelAnchor(value);
                    parent.parent.manager.post(LiCmd.createSetContent(parent.content));
                }

                /// <summary>
                /// Only the first selected index is used, and it indexes the current values array
                /// directly. The selection is not stored here: the value goes to
                /// action.selectValue, and content only changes when the selectedValue listener
                /// runs. An empty selection, a null value or a selection equal to the current one
                /// does nothing.
                /// </summary>
                public void setSelection(global::seeshell.list.intf.types.ListSelection value) {
                    if (value.size() > 0) {
                        int index = value.get(0);
                        Object val = ((Object[])parent.action.values.get())[index];
                        if (val != null && !parent.content.getSelection().eq(value)) {
                            parent.action.selectValue.run(genrap.ui.compLib.@base.ObjectOption.createValue(val));
                        }
                    }
                }

                /// <summary>
                /// Delegates to the outer List, which owns the menu.
                /// </summary>
                public void showContextMenu(global::seeshell.types.Point value) {
                    parent.parent.setMenu(value);
                }
            }
        }

        /// <summary>
        /// Drives the list from a model that holds a compLib ListContent. It keeps no copy: each
        /// model change is converted in full and posted, and user actions go to the caller's
        /// extMMCmd without any local change.
        /// </summary>
        private class MyList {
            private genrap.ui.compLib.types.ListExtCmd.MMIntf extMMCmd;
            private ocean.models.Model listM;
            private List parent;

            /// <summary>
            /// extCmds is set before ListManager.create because the manager receives it. The
            /// listener is registered afterwards because it is bound to the manager's native
            /// control.
            /// </summary>
            public MyList(ocean.models.Model listM, genrap.ui.compLib.types.ListExtCmd.MMIntf extMM, List parent, 
                    genrap.ui.framework.types.RowGraphicUnit prefRows, genrap.ui.framework.types.CharGraphicUnit prefWidth, 
                    genrap.logic.intf.FontMS fontMS, int scrollIcon, global::seeshell.list.intf.RendererIntfFunc rendererOrNull) {
                this.extMMCmd = extMM;
                this.listM = listM;
                this.parent = parent;
                this.parent.extCmds = createMyExternalCmds();

                this.parent.manager = ListManager.create(this.parent.disposer, getListContent(), this.parent.enabled, prefRows,
                    prefWidth, fontMS, this.parent.extCmds,
                        this.parent.selKind, scrollIcon, this.parent.icons, this.parent.imgSet, rendererOrNull);

                Proc proc = new ProcDelegate(doUpdate);

                parent.disposer.add(listM.addListener(WinFormsHelper.createWinFormsProc(parent.manager.getCompHandle().getComp().icomp.getNativeComp(), proc)));
            }

            public MyExternalCmds createMyExternalCmds() {
                return new MyExternalCmds(this);
            }

            /// <summary>
            /// Converts items and selection through TypesConverter and passes the anchor and focus
            /// through unchanged.
            /// </summary>
            public global::seeshell.list.intf.types.ListContent getListContent() {
                genrap.ui.compLib.types.ListContent content = (genrap.ui.compLib.types.ListContent)listM.get();
                genrap.ui.compLib.types.ListSelection selection = content.getSelectedItems();
                return global::seeshell.list.intf.types.ListContent.create(TypesConverter.convertToSSListItems(content.getItems()), TypesConverter.convertToSSListSelection(selection), content.getSelAnchor(), content.getFocusedItem());
            }

            /// <summary>
            /// Repeats the full conversion on every model change and posts the result as a
            /// SetContent, caching nothing between updates.
            /// </summary>
            private void doUpdate() {
                genrap.ui.compLib.types.ListContent content = (genrap.ui.compLib.types.ListContent)listM.get();
                genrap.ui.compLib.types.ListSelection selection = content.getSelectedItems();
                global::seeshell.list.intf.types.ListContent ssCont =
                    global::seeshell.list.intf.types.ListContent.create(TypesConverter.convertToSSListItems(content.getItems()), TypesConverter.convertToSSListSelection(selection), content.getSelAnchor(), content.getFocusedItem());
                parent.manager.post(LiCmd.createSetContent(ssCont));
            }

            /// <summary>
            /// Copies the indices one by one into the compLib selection type, keeping their order.
            /// </summary>
            private genrap.ui.compLib.types.ListSelection convertToCLListSelection(global::seeshell.list.intf.types.ListSelection selection) {
                genrap.ui.compLib.types.ListSelection res = genrap.ui.compLib.types.ListSelection.EMPTY;
                for (int i = 0; i < selection.size(); ++i) {
                    res = res.add(selection.get(i));
                }

                return res;
            }

            /// <summary>
            /// Passes each call through to the caller's interface; only the selection needs
            /// converting.
            /// </summary>
            public class MyExternalCmds : genrap.ui.compLib.types.ListExtMMCmd.MMIntf {
                private MyList parent;

                public MyExternalCmds(MyList parent) {
                    this.parent = parent;
                }

                public void setFocusedItem(int value) {
                    parent.extMMCmd.setFocusedItem(value);
                }

                public void setSelAnchor(int value) {
                    parent.extMMCmd.setSelAnchor(value);
                }

                public void setSelection(global::seeshell.list.intf.types.ListSelection value) {
                    parent.extMMCmd.setSelection(parent.convertToCLListSelection(value));
                }

                public void showContextMenu(global::seeshell.types.Point value) {
                    parent.parent.setMenu(value);
                }
            }
        }

        /// <summary>
        /// Posts construction to the UI thread through UIThread.postDlg and returns the handle
        /// produced there. kind is placed ninth in the argument array to match the Create delegate,
        /// even though it is last in this signature.
        /// </summary>
        public static genrap.ui.framework.CompHandle createList(genrap.ui.framework.types.RowGraphicUnit prefRows, 
                genrap.ui.framework.types.CharGraphicUnit prefWidth, genrap.ui.compLib.@base.ListAction actionOrNull, 
                ocean.models.Model listContentMOrNull, genrap.ui.compLib.@base.Menu menuOrNull, genrap.logic.intf.FontMS fontMS, 
                    int scrollIcon, genrap.ui.framework.ImageSet imgSet, genrap.ui.compLib.types.ListExtCmd.MMIntf extOrNull, 
                            global::seeshell.list.intf.RendererIntfFunc rendererOrNull, global::seeshell.types.SelectionKind kind) {
            Create invoker = new Create(invokeCreate);
            return (CompHandle) UIThread.postDlg(invoker, new object[] { prefRows, prefWidth, actionOrNull, listContentMOrNull, 
                menuOrNull, fontMS, scrollIcon, imgSet, kind, extOrNull, rendererOrNull });
        
        }

        /// <summary>
        /// Builds the wrapper and returns only its handle.
        /// </summary>
        private static genrap.ui.framework.CompHandle invokeCreate(genrap.ui.framework.types.RowGraphicUnit prefRows, 
                genrap.ui.framework.types.CharGraphicUnit prefWidth, genrap.ui.compLib.@base.ListAction actionOrNull, 
                ocean.models.Model listContentMOrNull, genrap.ui.compLib.@base.Menu menuOrNull, genrap.logic.intf.FontMS fontMS,
                int scrollIcon, genrap.ui.framework.ImageSet imgSet, global::seeshell.types.SelectionKind selKind, genrap.ui.compLib.types.ListExtCmd.MMIntf extOrNull, 
                        global::seeshell.list.intf.RendererIntfFunc rendererOrNull) {
            return new List(prefRows, prefWidth, actionOrNull, listContentMOrNull, menuOrNull, fontMS, scrollIcon, imgSet, selKind, extOrNull, rendererOrNull).getHandle();
        }

        /// <summary>
        /// The content model takes priority over the action when both are given, and if neither is
        /// given they are passed to Err.errN. Fields the helpers read are set first.
        /// </summary>
        public List(genrap.ui.framework.types.RowGraphicUnit prefRows, 
                genrap.ui.framework.types.CharGraphicUnit prefWidth, genrap.ui.compLib.@base.ListAction actionOrNull, 
                ocean.models.Model listContentMOrNull, genrap.ui.compLib.@base.Menu menuOrNull, 
                genrap.logic.intf.FontMS fontMS, int scrollIcon, genrap.ui.framework.ImageSet imgSet, global::seeshell.types.SelectionKind selKind, 
                        genrap.ui.compLib.types.ListExtCmd.MMIntf extOrNull, global::seeshell.list.intf.RendererIntfFunc rendererOrNull) {
            this.selKind = selKind;
            this.imgSet = imgSet;
            this.menuOrNull = menuOrNull;
            disposer = new MultiDisposer();
            menuDisposer = new MultiDisposer();

            // Converted once here; the helpers pass the icons to ListManager, and getValues uses
            // them for item views.
            this.icons = TypesConverter.convertIcons(imgSet);

            ListAction action = actionOrNull;
            Model listContentM = listContentMOrNull;
            genrap.ui.compLib.types.ListExtCmd.MMIntf ext = extOrNull;
            global::seeshell.list.intf.types.ListContent.create(global::seeshell.list.intf.types.ListItems.EMPTY, global::seeshell.list.intf.types.ListSelection.EMPTY, -1, -1);
            
            // The model-backed path starts enabled; MyList reads this value when it creates the
            // manager.
            if (listContentM != null) {   
                enabled = true;
                Err.errN(ext);
                MyList model = new MyList(listContentM, ext, 
                    this, prefRows, prefWidth, fontMS, scrollIcon, rendererOrNull);
                
                global::seeshell.list.intf.types.ListContent _ = model.getListContent();
            } else if (action != null) {
                MyListActionList lAction = new MyListActionList(action, this, 
                    prefRows, prefWidth, fontMS, scrollIcon, rendererOrNull);
                global::seeshell.list.intf.types.ListContent _ = lAction.getContent();
            } else {
                Err.errN(action, listContentM);
            }

            // menuDisposer is chained into disposer, so the last menu shown is released together
            // with the component.
            disposer.add(menuDisposer);
            // manager was set by whichever helper ran above.
            compHandle = manager.getCompHandle();
        }
        
        /// <summary>
        /// Translates compLib list commands into seeshell LiCmd commands, converting items and
        /// selection through TypesConverter and passing the anchor and focus through. Any command
        /// other than set content, try set content or set enabled throws.
        /// </summary>
        public void post(genrap.ui.compLib.types.ListCmd cmd) {
            if (cmd.isSetContent()) {
                genrap.ui.compLib.types.ListContent content = cmd.asSetContent();
                genrap.ui.compLib.types.ListSelection selection = content.getSelectedItems();
                manager.post(LiCmd.createSetContent(global::seeshell.list.intf.types.ListContent.create(TypesConverter.convertToSSListItems(content.getItems()), TypesConverter.convertToSSListSelection(selection), content.getSelAnchor(), content.getFocusedItem())));
            } else if (cmd.isTrySetContent()) {
                TrySetContentListCmd c = cmd.asTrySetContent();
                genrap.ui.compLib.types.ListContent content = c.getContent();
                genrap.ui.compLib.types.ListSelection selection = content.getSelectedItems();
                manager.post(LiCmd.createTrySetContent(TrySetContentLiCmd.create(c.getItem(), 
                    global::seeshell.list.intf.types.ListContent.create(TypesConverter.convertToSSListItems(content.getItems()), TypesConverter.convertToSSListSelection(selection), content.getSelAnchor(), content.getFocusedItem()))));
            } else if (cmd.isSetEnabled()) {
                manager.post(LiCmd.createEnable(cmd.asSetEnabled()));
            } else {
                throw Err.errM(cmd);
            }
        }
        /// <summary>
        /// Each request disposes the previous menu's resources and builds a fresh ContextMenu from
        /// menuOrNull. The menu is attached to the native control only around the Show call and
        /// cleared afterwards. Without a menu the request is ignored.
        /// </summary>
        private void setMenu(global::seeshell.types.Point pos) {
            if (menuOrNull != null) {
                menuDisposer.dispose();

                ContextMenu menu = ContextMenuHelper.createContextMenu(menuOrNull, imgSet, menuDisposer, 
                        manager.getCompHandle().getComp().icomp.getNativeComp());
                this.compHandle.getComp().icomp.getNativeComp().ContextMenu = menu;
                menu.Show(this.compHandle.getComp().icomp.getNativeComp(), new System.Drawing.Point(pos.getX(), pos.getY()));
                this.compHandle.getComp().icomp.getNativeComp().ContextMenu = null;
            }
        }
        private genrap.ui.framework.CompHandle getHandle() {
            return compHandle;
        }
    }

}
