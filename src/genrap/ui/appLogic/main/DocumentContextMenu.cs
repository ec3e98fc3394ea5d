/*
 * Turns the document's context-menu state into menu values for the UI. The constructor wraps the
 * context-action model in a FilterModel, and its MenuStateFilter maps each state to a ContextMenu.
 * A closed state gives a closed menu. An opened state calls getMenu with the state's context
 * action and pointer location. getMenu walks the action list through addItem, which resolves
 * actions through the toActionType overloads and ActionsFactory, appends separators, and recurses
 * through addSubmenu for named submenus. Each helper returns a grown item array that the caller
 * reassigns, and any kind the mapping chains do not recognise throws the exception from Err.errM.
 */
using System;
namespace genrap.ui.appLogic.main {
    using ocean.models;
    using ocean.common;
    using genrap.logic.intf.types;
    
    
    /// <summary>
    /// Builds the document's right-click menu from a context-action model. The menu is never
    /// stored; each value of the context model is filtered into a closed menu or an opened one at a
    /// location.
    /// </summary>
    public class DocumentContextMenu {
        
        /// <summary>
        /// The FilterModel built once in the constructor and handed out by getActionModel. Its
        /// values are derived from contextAction through MenuStateFilter.
        /// </summary>
        private readonly Model actModel;
        /// <summary>
        /// The source model of context-menu states that the filter reads. createActModel wraps this
        /// field, so it has to be assigned before that call.
        /// </summary>
        private readonly Model contextAction;
        /// <summary>
        /// Source of the localized submenu labels. Only addSubmenu reads it, and only while a menu
        /// is being built for an opened state.
        /// </summary>
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Supplies the Action for each mapped ActionType together with its availability. addItem
        /// queries it on every menu build, so the result reflects the moment the menu opens.
        /// </summary>
        private readonly ActionsFactory actionsFactory;
        
        /// <summary>
        /// The action model is created before the dictionary field is set. Building it must not
        /// read the menu, because getMenu and addSubmenu rely on the dictionary for submenu names.
        /// </summary>
        public DocumentContextMenu(Model contextAction, genrap.ui.lang.Dictionary dictionary, ActionsFactory actionsFactory) {
            // This assignment has to come before createActModel, which reads contextAction to
            // build the FilterModel.
            this.contextAction = contextAction;
            // Stored before the filter is wired up, although the factory is used only later, when
            // addItem runs during a menu build.
            this.actionsFactory = actionsFactory;
            // Only the filter is wired up here. Filtering reaches the dictionary only through
            // getMenu, so the order is safe only while FilterModel does not filter eagerly during
            // construction.
            actModel = this.createActModel();
            // Assigned last. Any menu build that ran before this line would read an unassigned
            // dictionary in addSubmenu.
            this.dictionary = dictionary;
        }
        
        /// <summary>
        /// Wraps the context-action model so that every state it holds is turned by MenuStateFilter
        /// into a ContextMenu value for the UI.
        /// </summary>
        private Model createActModel() {
            // The filter keeps a reference back to this instance so that it can call the private
            // getMenu when an opened state arrives.
            Filter filter = new MenuStateFilter(this);
            // The returned model pairs the source model with the filter. The UI sees whatever the
            // filter returns for the current context state, not the state itself.
            return new ocean.models.FilterModel(contextAction, filter);
        }
        
        /// <summary>
        /// Returns the filtered model that the UI binds to. Its values are ContextMenu objects, not
        /// raw states.
        /// </summary>
        public virtual Model getActionModel() {
            // The same instance is returned on every call, so every binding observes one filtered
            // model created in the constructor.
            return actModel;
        }
        
        /// <summary>
        /// Turns the action list of one context into a top-level menu, keeping the list order. An
        /// empty list gives a menu built from ItemArray.ZERO.
        /// </summary>
        private genrap.ui.compLib.@base.Menu getMenu(ContextAction contextOptions) {
            // The array may mix actions, separators and submenus. addItem dispatches on the kind
            // of each element.
            MouseContextTypeArr arrOptions = contextOptions.getActionArray();
            // ItemArray is extended through add, which returns a new array. The result has to be
            // reassigned; it cannot be mutated in place.
            genrap.ui.compLib.@base.Menu.ItemArray items = genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
            // Elements are visited in index order. For example, copy, separator, paste gives three
            // items in that order when both actions are available, and only the separator when
            // neither is.
            for (int i = 0; i < arrOptions.size(); i++) {
                MouseContextType act = arrOptions.@get(i);
                items = this.addItem(items, act);
            }
            // The finished array becomes the top-level menu. Submenus are already nested inside it
            // as single items.
            genrap.ui.compLib.@base.Menu menu = new genrap.ui.compLib.@base.Menu(items);
            return menu;
        }
        
        /// <summary>
        /// Appends one entry for a context element and returns the grown array. Unknown kinds of
        /// element fail through Err.errM instead of being skipped.
        /// </summary>
        private genrap.ui.compLib.@base.Menu.ItemArray addItem(genrap.ui.compLib.@base.Menu.ItemArray items, MouseContextType act) {
            // The kinds are tested in the order action, separator, submenu. The first match
            // decides the branch, and an element matching none of them reaches the throw.
            if (act.isAction()) {
                // toActionType turns the context kind into the configuration ActionType that the
                // factory is keyed by. It throws for a kind it has no branch for, which aborts the
                // whole menu build.
                genrap.config.ui.types.ActionType actType = this.toActionType(act.asAction());
                // The factory decides whether the action applies right now. Actions reported as
                // unavailable are left out of the menu entirely, not shown disabled.
                genrap.ui.compLib.@base.Action action = actionsFactory.getContextMenuAction(actType);
                // Because unavailable actions are dropped, separators are still added
                // unconditionally. Two separators can end up adjacent, or one can sit at an edge.
                if (action.getIsAvailable()) {
                    // The Item wraps the Action object returned by the factory, and items keep the
                    // order in which addItem is called.
                    items = items.add(new genrap.ui.compLib.@base.Menu.Item(action));
                }
            }
            else {
                if (act.isSeparator()) {
                    // A separator carries no action, so it is appended without consulting the
                    // factory.
                    items = items.add(genrap.ui.compLib.@base.Menu.Item.createSeparator());
                }
                else {
                    if (act.isSubMenu()) {
                        // Submenus recurse through addItem, so they may nest and may contain
                        // separators. Their actions follow the same availability rule.
                        items = this.addSubmenu(items, act.asSubMenu());
                    }
                    else {
                        // The exception built by Err.errM from the offending element is thrown
                        // here, so one unknown element prevents the menu from opening at all.
                        throw Err.errM(act);
                    }
                }
            }
            // The local copy changes nothing. The array grown in whichever branch ran is returned
            // as is.
            genrap.ui.compLib.@base.Menu.ItemArray item = items;
            return item;
        }
        
        /// <summary>
        /// Builds one named submenu and appends it as a single item. A submenu whose actions are
        /// all unavailable is still added, with no children.
        /// </summary>
        private genrap.ui.compLib.@base.Menu.ItemArray addSubmenu(genrap.ui.compLib.@base.Menu.ItemArray items, MouseContextSubmenu submenu) {
            // The submenu type only selects the label. The children always come from getActions,
            // whatever the type.
            genrap.logic.intf.types.SubmenuType submenuType = submenu.getType();
            // The children are collected in a fresh array, separate from the parent's items, so
            // they nest under the submenu instead of being flattened into the parent.
            genrap.ui.compLib.@base.Menu.ItemArray subMenuItems = genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
            // The label is held as a Model returned by the dictionary, not as a plain string, and
            // is passed to SubMenu in that form.
            Model name;
            // Only two submenu kinds are supported, functions and group-by. Any new SubmenuType
            // needs a label branch here, or opening the menu throws.
            if (submenuType.isFunctions()) {
                // The functions submenu label is taken from the tooltip key set, while the
                // group-by label comes from the context-menu key set.
                name = dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getFunctionsSubmenuName());
            }
            else {
                if (submenuType.isGroup()) {
                    // The group-by label is looked up only when the type is not functions, so a
                    // type that answered both tests would get the functions label.
                    name = dictionary.get(genrap.lang.helpers.ContextmenuDictLabelKeys.getGroupBySubmenuName());
                }
                else {
                    // An unknown submenu type throws before any child is processed, so no partial
                    // submenu is built.
                    throw Err.errM(submenuType);
                }
            }
            // The children are appended in array order. For example, a functions submenu listing
            // sum then count shows the sum entry above the count entry, when both are available.
            MouseContextTypeArr actions = submenu.getActions();
            for (int i = 0; i < actions.size(); i++) {
                MouseContextType act = actions.@get(i);
                subMenuItems = this.addItem(subMenuItems, act);
            }
            // The submenu is appended after the parent's earlier items, so its position matches
            // its place in the parent action list.
            items = items.add(new genrap.ui.compLib.@base.Menu.Item(new genrap.ui.compLib.@base.Menu.SubMenu(name, subMenuItems)));
            genrap.ui.compLib.@base.Menu.ItemArray item = items;
            return item;
        }
        
        /// <summary>
        /// Maps each context-menu action kind to the configured action type that ActionsFactory
        /// understands. Adding a kind to MouseContextActionType without a branch here makes the
        /// menu throw when it opens.
        /// </summary>
        private genrap.config.ui.types.ActionType toActionType(MouseContextActionType act) {
            // Assigned in exactly one branch below. Every other path ends in a throw, so the
            // variable is definitely assigned at the return.
            genrap.config.ui.types.ActionType actType;
            // The first match wins. Each branch wraps one specific action in its category factory;
            // for example, isCopy yields createLogic of createCopy.
            if (act.isCopy()) {
                // Clipboard actions and expand, split and merge all map to the Logic action
                // category.
                actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createCopy());
            }
            else {
                // Paste, paste-special and cut follow the same pattern as copy, each with the
                // LogicAction of the same name.
                if (act.isPaste()) {
                    actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createPaste());
                }
                else {
                    if (act.isPasteSpecial()) {
                        actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createPasteSpecial());
                    }
                    else {
                        if (act.isCut()) {
                            actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createCut());
                        }
                        else {
                            // Font style goes to the Style category and resolves to the action
                            // that shows the font dialog.
                            if (act.isFontStyle()) {
                                actType = genrap.config.ui.types.ActionType.createStyle(genrap.config.ui.types.StyleAction.createShowFontDialog());
                            }
                            else {
                                // Filter, filter-for-expression and sort order go to the IterManip
                                // category, each mapped to the action that shows its dialog.
                                if (act.isFilter()) {
                                    actType = genrap.config.ui.types.ActionType.createIterManip(genrap.config.ui.types.IterManipAction.createShowFilterDialog());
                                }
                                else {
                                    if (act.isFilterForExp()) {
                                        actType = genrap.config.ui.types.ActionType.createIterManip(genrap.config.ui.types.IterManipAction.createShowFilterForExpressionDialog());
                                    }
                                    else {
                                        if (act.isSortOrder()) {
                                            actType = genrap.config.ui.types.ActionType.createIterManip(genrap.config.ui.types.IterManipAction.createShowSortDialog());
                                        }
                                        else {
                                            // Expression formatting is the only kind here that
                                            // maps to the Expression category.
                                            if (act.isFormatExpr()) {
                                                actType = genrap.config.ui.types.ActionType.createExpression(genrap.config.ui.types.ExpressionAction.createShowExprFormatDialog());
                                            }
                                            else {
                                                // Expand and expand-inner map to the Logic actions
                                                // of the same names.
                                                if (act.isExpand()) {
                                                    actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createExpand());
                                                }
                                                else {
                                                    if (act.isExpandInner()) {
                                                        actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createExpandInner());
                                                    }
                                                    else {
                                                        if (act.isAddUFNExpr()) {
                                                            // UFN in the context type maps to the UFS action
                                                            // category. These names are kept as they appear in
                                                            // the code.
                                                            actType = genrap.config.ui.types.ActionType.createUFS(genrap.config.ui.types.UFSAction.createAddUFExprFromReport());
                                                        }
                                                        else {
                                                            // Changing the table grid margin maps to the Margin
                                                            // category's change-cell-margins action, so the
                                                            // context name and the action name differ.
                                                            if (act.isChangeTableGridMargin()) {
                                                                actType = genrap.config.ui.types.ActionType.createMargin(genrap.config.ui.types.MarginAction.createChangeCellMargins());
                                                            }
                                                            else {
                                                                // The chart editing kinds map to ChartAction
                                                                // variants with matching names: type, data,
                                                                // formatting and conditional selection.
                                                                if (act.isEditChartType()) {
                                                                    actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditType());
                                                                }
                                                                else {
                                                                    if (act.isEditChartData()) {
                                                                        actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditData());
                                                                    }
                                                                    else {
                                                                        if (act.isEditChartFormatting()) {
                                                                            actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditFormatting());
                                                                        }
                                                                        else {
                                                                            if (act.isEditChartCondSel()) {
                                                                                actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditCondSel());
                                                                            }
                                                                            else {
                                                                                if (act.isChartSelection()) {
                                                                                    // Chart-selection, group-by and functions kinds
                                                                                    // carry a nested value. Each is resolved by a more
                                                                                    // specific overload.
                                                                                    actType = this.toActionType(act.asChartSelection());
                                                                                }
                                                                                else {
                                                                                    // Deleting a chart element and converting between
                                                                                    // grid and chart also stay in the Chart category.
                                                                                    if (act.isDelChartElem()) {
                                                                                        actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createDeleteChartElem());
                                                                                    }
                                                                                    else {
                                                                                        if (act.isChangeGridIntoChart()) {
                                                                                            actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createGridIntoChart());
                                                                                        }
                                                                                        else {
                                                                                            if (act.isChangeChartIntoGrid()) {
                                                                                                actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createChartIntoGrid());
                                                                                            }
                                                                                            else {
                                                                                                // Both barcode kinds go to the Barcode category,
                                                                                                // editing it or turning it into an expression.
                                                                                                if (act.isEditBarcode()) {
                                                                                                    actType = genrap.config.ui.types.ActionType.createBarcode(genrap.config.ui.types.BarcodeAction.createEdit());
                                                                                                }
                                                                                                else {
                                                                                                    if (act.isChangeBarcodeIntoExpr()) {
                                                                                                        actType = genrap.config.ui.types.ActionType.createBarcode(genrap.config.ui.types.BarcodeAction.createBarcodeIntoExpression());
                                                                                                    }
                                                                                                    else {
                                                                                                        // Image resize maps to the action that shows the
                                                                                                        // image size dialog, in the Image category.
                                                                                                        if (act.isImageResize()) {
                                                                                                            actType = genrap.config.ui.types.ActionType.createImage(genrap.config.ui.types.ImageAction.createShowImageSizeDialog());
                                                                                                        }
                                                                                                        else {
                                                                                                            // Borders and anchor each have their own category
                                                                                                            // with a single action here.
                                                                                                            if (act.isChangeBorders()) {
                                                                                                                actType = genrap.config.ui.types.ActionType.createBorders(genrap.config.ui.types.BordersAction.createShowBordersDialog());
                                                                                                            }
                                                                                                            else {
                                                                                                                if (act.isEditAnchor()) {
                                                                                                                    actType = genrap.config.ui.types.ActionType.createAnchor(genrap.config.ui.types.AnchorAction.createEditAnchor());
                                                                                                                }
                                                                                                                else {
                                                                                                                    // Split and merge of cells return to the Logic
                                                                                                                    // category.
                                                                                                                    if (act.isSplitCell()) {
                                                                                                                        actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createSplitCell());
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        if (act.isMergeCells()) {
                                                                                                                            actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createMergeCells());
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            if (act.isGroupBy()) {
                                                                                                                                actType = this.toActionType(act.asGroupBy());
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                if (act.isFunctions()) {
                                                                                                                                    actType = this.toActionType(act.asFunctions());
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    // A context kind with no branch throws the exception
                                                                                                                                    // built by Err.errM from that kind.
                                                                                                                                    throw Err.errM(act);
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return actType;
        }
        
        /// <summary>
        /// Maps an aggregate function choice to the Logic action that adds that aggregate. An
        /// unknown function throws.
        /// </summary>
        private genrap.config.ui.types.ActionType toActionType(FunctionAction action) {
            // Assigned in exactly one branch. Any choice that matches no test ends in the throw.
            genrap.config.ui.types.ActionType actType;
            // Every aggregate maps into the Logic category; for example, isSum yields createLogic
            // of createAddSum.
            if (action.isAvg()) {
                actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createAddAvg());
            }
            else {
                if (action.isCount()) {
                    actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createAddCount());
                }
                else {
                    if (action.isExists()) {
                        actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createAddExists());
                    }
                    else {
                        if (action.isMax()) {
                            actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createAddMax());
                        }
                        else {
                            if (action.isMin()) {
                                actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createAddMin());
                            }
                            else {
                                if (action.isSum()) {
                                    actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createAddSum());
                                }
                                else {
                                    if (action.isSumFolio()) {
                                        // isSumFolio maps to createAddFolioSum, so the names are
                                        // not in the same order on both sides.
                                        actType = genrap.config.ui.types.ActionType.createLogic(genrap.config.ui.types.LogicAction.createAddFolioSum());
                                    }
                                    else {
                                        // A function choice with no branch throws the exception
                                        // built from that choice, so the menu containing it fails
                                        // to build.
                                        throw Err.errM(action);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return actType;
        }
        
        /// <summary>
        /// Maps group-by context choices to GroupBy actions. The two stratification choices instead
        /// go to the Analysis category.
        /// </summary>
        private genrap.config.ui.types.ActionType toActionType(GroupByContextAction action) {
            // Assigned in exactly one branch. Any choice that matches no test ends in the throw.
            genrap.config.ui.types.ActionType actType;
            // Grouping by expression maps to the GroupBy action of the same name.
            if (action.isGroupByExpr()) {
                actType = genrap.config.ui.types.ActionType.createGroupBy(genrap.config.ui.types.GroupByAction.createGroupByExpr());
            }
            else {
                if (action.isGroupByRel()) {
                    // Rel items map to Entity actions. GroupByRel becomes createGroupByEntity, and
                    // AddGroupByRelItem becomes createAddItemByEntity.
                    actType = genrap.config.ui.types.ActionType.createGroupBy(genrap.config.ui.types.GroupByAction.createGroupByEntity());
                }
                else {
                    // Adding multiple groups maps to the AddMultipleItems action rather than to a
                    // repeated single add.
                    if (action.isAddMultiGroups()) {
                        actType = genrap.config.ui.types.ActionType.createGroupBy(genrap.config.ui.types.GroupByAction.createAddMultipleItems());
                    }
                    else {
                        // The dialog choice maps to the GroupBy show-dialog action.
                        if (action.isGroupByDialog()) {
                            actType = genrap.config.ui.types.ActionType.createGroupBy(genrap.config.ui.types.GroupByAction.createShowDialog());
                        }
                        else {
                            if (action.isAddGroupItem()) {
                                // AddGroupItem maps to the by-expression variant of adding an
                                // item.
                                actType = genrap.config.ui.types.ActionType.createGroupBy(genrap.config.ui.types.GroupByAction.createAddItemByExpr());
                            }
                            else {
                                if (action.isAddGroupByRelItem()) {
                                    actType = genrap.config.ui.types.ActionType.createGroupBy(genrap.config.ui.types.GroupByAction.createAddItemByEntity());
                                }
                                else {
                                    // Removing a group item and ungrouping are separate actions,
                                    // createRemoveItem and createUngroup.
                                    if (action.isRemoveGroupBy()) {
                                        actType = genrap.config.ui.types.ActionType.createGroupBy(genrap.config.ui.types.GroupByAction.createRemoveItem());
                                    }
                                    else {
                                        if (action.isUnGroup()) {
                                            actType = genrap.config.ui.types.ActionType.createGroupBy(genrap.config.ui.types.GroupByAction.createUngroup());
                                        }
                                        else {
                                            if (action.isStratification()) {
                                                actType = genrap.config.ui.types.ActionType.createAnalysis(genrap.config.ui.types.AnalysisAction.createStratification());
                                            }
                                            else {
                                                if (action.isStratificationDate()) {
                                                    actType = genrap.config.ui.types.ActionType.createAnalysis(genrap.config.ui.types.AnalysisAction.createStratificationDate());
                                                }
                                                else {
                                                    // A group-by choice with no branch throws the
                                                    // exception built from that choice.
                                                    throw Err.errM(action);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return actType;
        }
        
        /// <summary>
        /// Maps the chart part under the pointer to the chart action that edits that part. An
        /// unrecognised part throws.
        /// </summary>
        private genrap.config.ui.types.ActionType toActionType(genrap.logic.intf.types.ChartSelection selection) {
            // Assigned in exactly one branch. An unmatched selection ends in the throw.
            genrap.config.ui.types.ActionType actType;
            // Most chart parts map to the edit action named after the part; for example, title
            // yields createEditTitle.
            if (selection.isTitle()) {
                actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditTitle());
            }
            else {
                if (selection.isSeries()) {
                    actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditSeries());
                }
                else {
                    // The X and Y value-label selections map to the value-label editors, which are
                    // separate from the axis-label editors further down.
                    if (selection.isXValueLabels()) {
                        actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditXLabelValues());
                    }
                    else {
                        if (selection.isYValueLabels()) {
                            actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditYLabelValues());
                        }
                        else {
                            if (selection.isBackground()) {
                                actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditBackground());
                            }
                            else {
                                if (selection.isDataArea()) {
                                    actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditDataArea());
                                }
                                else {
                                    // Grid lines and grid walls are separate selections. HGrid and
                                    // VGrid map to the grid editors, and VGridWall and HGridWall
                                    // map to the wall editors further down.
                                    if (selection.isHGrid()) {
                                        actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditHGrid());
                                    }
                                    else {
                                        if (selection.isVGrid()) {
                                            actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditVGrid());
                                        }
                                        else {
                                            if (selection.isLegend()) {
                                                actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditLegend());
                                            }
                                            else {
                                                if (selection.isAxeX()) {
                                                    // The axis selections map to the context variants of
                                                    // the axis editors, while the axis-label selections
                                                    // map to the plain label editors.
                                                    actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditXAxisContext());
                                                }
                                                else {
                                                    if (selection.isAxeY()) {
                                                        actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditYAxisContext());
                                                    }
                                                    else {
                                                        if (selection.isAxeXLabels()) {
                                                            actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditXLabel());
                                                        }
                                                        else {
                                                            if (selection.isAxeYLabels()) {
                                                                actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditYLabel());
                                                            }
                                                            else {
                                                                if (selection.isVGridWall()) {
                                                                    actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditVGridWall());
                                                                }
                                                                else {
                                                                    if (selection.isHGridWall()) {
                                                                        actType = genrap.config.ui.types.ActionType.createChart(genrap.config.ui.types.ChartAction.createEditHGridWall());
                                                                    }
                                                                    else {
                                                                        // A chart part with no branch throws the exception
                                                                        // built from that selection.
                                                                        throw Err.errM(selection);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return actType;
        }
        
        /// <summary>
        /// Converts a context-menu state into a ContextMenu value. It is invoked through
        /// FilterModel whenever the context model changes.
        /// </summary>
        public class MenuStateFilter : Filter {
            
            /// <summary>
            /// Back-reference used only to reach getMenu. The filter holds no other state.
            /// </summary>
            private DocumentContextMenu documentContextMenu;
            
            /// <summary>
            /// The instance passed in is the DocumentContextMenu whose constructor creates this
            /// filter.
            /// </summary>
            public MenuStateFilter(DocumentContextMenu documentContextMenu) {
                this.documentContextMenu = documentContextMenu;
            }
            
            /// <summary>
            /// Takes the current context state and returns a ContextMenu value, built anew for each
            /// call.
            /// </summary>
            public virtual object filter(object o) {
                // The cast assumes the wrapped model only ever holds ContextMenuStateWithEnabled.
                // Any other value raises an InvalidCastException.
                genrap.logic.intf.appliers.ContextMenuStateWithEnabled state = ((genrap.logic.intf.appliers.ContextMenuStateWithEnabled) o);
                object result;
                // A closed state needs no action list, so no menu is built and the factory is not
                // queried.
                if (state.isClosed()) {
                    result = genrap.ui.compLib.@base.ContextMenu.createClosed();
                }
                else {
                    if (state.isOpened()) {
                        // The opened variant's menu state supplies both the pointer location,
                        // whose X and Y place the menu, and the context action that getMenu turns
                        // into items.
                        genrap.logic.intf.types.OpenContextMenuState opened = state.asOpened().getMenuState();
                        // The menu is rebuilt on every opened state, so action availability is
                        // re-evaluated each time the menu opens.
                        result = genrap.ui.compLib.@base.ContextMenu.createOpened(opened.getLoc().getX(), opened.getLoc().getY(), documentContextMenu.getMenu(opened.getContextAction()));
                    }
                    else {
                        // A state that is neither closed nor opened throws rather than leaving the
                        // previous menu in place.
                        throw Err.errM(state);
                    }
                }
                return result;
            }
        }
    }
}
