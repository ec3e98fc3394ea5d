/*
 * Builds and refreshes the state of a tree component over a report's schema. updateTree reads its
 * inputs off the current state, rebuilds the full view from the document schema and entity index,
 * filters it, and then derives tree nodes, selection, menu and action flags in that order. Each
 * step takes a UFSCompState and hands back a state that is reassigned, so later steps see earlier
 * results. Parameter lookups on a document logic state fall back to empty values when no document
 * is present. Smaller helpers forward expand, collapse and laziness queries, and build a
 * context-entity pointer from an environment stack.
 */
using System;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.ufscomp.helpers;
using genrap.ufscomp.types;
using genrap.melvoro.factory;
using genrap.melvoro.intf;
using UFSCompConfig = genrap.config.UFSCompConfig;

namespace genrap.logic.appliers.helpers
{
public class UFSCompHelper
{
    /// <summary>
    /// Converts the component config and creates the helper without property checks; updateNodes
    /// uses it only to read whether the tree is editable.
    /// </summary>
    private static MelvoRoIntfFunc getViewHelper(UFSCompConfig compConfig)
    {
        MelvoRoIntfFunc helper = MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(UFSConfigConverterFunc.convert(compConfig));

        return helper;
    }

    private static UFSCompState updateState(UFSCompState state, UFSCompConfig config, ODDLValue oddl,
                                            ODDLState oddlState, UFSchema ufs, EntityStack stack, RSEntityParams @params, RSQueryValueParams vParams, ExpandedNodes exp,
                                            MultiSelection selection, UFSDict dict, bool enabled,
                                            RunFlags runFlags)

    {
        // The data source state decides whether the view is built in retrieving mode, and an
        // unexpected state raises an error before any view work starts.
        bool retrieving = isRetrieving(oddlState);
        genrap.melvoro.types.UFSCompConfig ufsConfig = UFSConfigConverterFunc.convert(config);

        // Views must be rebuilt before nodes, because updateNodes reads the filtered and full
        // views stored here.
        state = updateViews(state, oddl, ufs, stack, @params, vParams, retrieving, ufsConfig);

        state = updateNodes(state, enabled, runFlags);

        return state;
    }

    private static UFSCompState updateViews(UFSCompState state, ODDLValue oddl, UFSchema ufs,
                                            EntityStack stack, RSEntityParams @params, RSQueryValueParams vParams, bool retrieving,
                                            genrap.melvoro.types.UFSCompConfig ufsConfig)
    {
        // The user mode comes from the converted config, so the same config object supplies both
        // the config and the mode arguments.
        UFSFullView fullView = UFSTreeFunc.getUFSFullView(
            oddl.getSchema().getSchema(), oddl.getIndex().getEntities(), ufs, stack, @params, vParams,
            retrieving, ufsConfig, ufsConfig.getUserMode());
        // The full view is stored on the state first, because the filtering helper receives only
        // the state.
        state = state.setFullView(fullView);
        UFSCompState result = UFSFilteringHelper.filterView(state, false);

        return result;
    }

    /// <summary>
    /// Only the retrieving state yields true. Online, offline and no-data-source all yield false,
    /// and any other state is raised as an error.
    /// </summary>
    private static bool isRetrieving(ODDLState oddlState)
    {
        bool retrieving;

        if (oddlState.isOnline())
        {
            retrieving = false;
        }
        else if (oddlState.isOffline())
        {
            retrieving = false;
        }
        else if (oddlState.isRetrieving())
        {
            retrieving = true;
        }
        else if (oddlState.isNoDataSource())
        {
            retrieving = false;
        }
        else
        {
            throw ocean.common.Err.errM(oddlState);
        }

        return retrieving;
    }

    public static UFSCompState updateTree(UFSCompState state, bool enabled, RunFlags runFlags)

    {
        // Every input is read from the state itself, so a caller only changes state fields and
        // then calls this to rebuild everything that depends on them.
        UFSCompState result = updateState(state, state.getConfig(), state.getOddl(), state.getOddlState(),
                                          state.getUfs(),
                                          state.getEntityStack(), state.getEntParams(), state.getValParams(),
                                          state.getExpanded(), state.getSelection(), state.getDict(), enabled, runFlags);

        return result;
    }

    public static UFSCompState updateNodes(UFSCompState state, bool enabled, RunFlags runFlags)

    {
        genrap.melvoro.types.UFSCompConfig config = UFSConfigConverterFunc.convert(state.getConfig());

        // Nodes come from both the filtered and the full view, together with the expanded set and
        // the dictionary held on the state.
        TreeViewNodes nodes = UFSTreeFunc.getTreeViewNodes(state.getFilteredView(), state.getFullView(),
                                                           config, state.getExpanded(), state.getDict());
        state = state.setNodes(nodes);

        // The previous selection is matched against the new nodes, so the menu and action flags
        // below see a selection that fits the rebuilt tree.
        MultiSelection neu = UFSTreeFunc.getSelected(state.getSelection(), nodes);

        state = state.setSelection(neu);

        state =
            state.setIsTreeEditable(getViewHelper(state.getConfig()).
                                    isTreeEditable());

        // The menu reads the selection through the state after it was replaced, so it uses the
        // same nodes as neu.
        TreeContextActions ctx = UFSCompMenuFunc.updateMenu(nodes, state.getSelection().getNodes(), state.getOddl().getSchema());

        state = state.setMenu(ctx);

        // Action flags also depend on the data source state, the enabled flag, the run flags and
        // the current filter pattern.
        UFSActionsEnabled actionsEnabled = UFSCompActionsFunc.createActionsEnabled(nodes, neu,
                                                              state.getOddl(), state.getOddlState(),
                                                              state.getUfs(), config, enabled,
                                                              runFlags,state.getUfsFilterPattern());

        state = state.setActionsEnabled(actionsEnabled);

        return state;
    }

    public static ExpandedNodes expand(ExpandedNodes exp, TreeNodePtr ptr)

    {
        return UFSTreeFunc.expand(exp, ptr);
    }

    public static ExpandedNodes collapse(ExpandedNodes exp, TreeNodePtr ptr)

    {
        return UFSTreeFunc.collapse(exp, ptr);
    }

    /// <summary>
    /// A document in the none state yields the empty value params. A logic document yields the
    /// report's params, and any other kind is raised as an error by tryAsLogic.
    /// </summary>
    public static RSQueryValueParams getValueParams(DocumentLogicState dls)

    {
        ELState els = tryAsLogic(dls);
        RSQueryValueParams result;
        if (null != els)
        {
            result = getValueParams(els);
        }
        else
        {
            result = RSQueryValueParams.EMPTY;
        }

        return result;
    }

    private static RSQueryValueParams getValueParams(ELState els)

    {
        RSQueryValueParams result = els.getState().getReport().getValueParams();

        return result;
    }

    public static RSEntityParams getEntityParams(DocumentLogicState dls)

    {
        ELState els = tryAsLogic(dls);
        RSEntityParams result;
        if (null != els)
        {
            result = getEntityParams(els);
        }
        else
        {
            result = RSEntityParams.EMPTY;
        }

        return result;
    }

    private static RSEntityParams getEntityParams(ELState els)

    {
        return els.getState().getReport().getEntityParams();
    }

    /// <summary>
    /// Without a logic document, the fallback is a stack created from the empty environment stack
    /// rather than null.
    /// </summary>
    public static EntityStack getEntityStack(DocumentLogicState dls)

    {
        ELState els = tryAsLogic(dls);
        EntityStack result;
        if (null != els)
        {
            result = getEntityStack(els);
        }
        else
        {
            result = EntityStack.create(EnvStack.EMPTY);
        }

        return result;
    }

    private static EntityStack getEntityStack(ELState els)

    {
        EntityStack result = els.getReportLState().getEntityStack();

        return result;
    }

    /// <summary>
    /// Returns null for the none state, so callers must check for null. Kinds other than none and
    /// logic are raised as errors.
    /// </summary>
    private static ELState tryAsLogic(DocumentLogicState dls)

    {
        ELState result;

        if (dls.isNone())
        {
            result = null;
        }
        else if (dls.isLogic())
        {
            result = dls.asLogic();
        }
        else
        {
            throw ocean.common.Err.errM(dls);
        }

        return result;
    }

    public static bool isLazy(ExpandedNodes expanded, TreeNodePtr ptr)

    {
        bool result = UFSTreeFunc.isLazy(expanded, ptr);

        return result;
    }

    /// <summary>
    /// Only the first stack item is inspected, and an empty stack returns null. For an entity item
    /// the label joins the stack size and the name. For example, a stack of size 3 whose first
    /// entity is named Order gives ctxent:3:Order.
    /// </summary>
    public static TreeNodePtr tryGetContextEntityPtr(EnvStack envStack)

    {
        TreeNodePtr result;
        if (envStack.size() > 0)
        {
            EnvStackItem esi = envStack.get(0);
            EnvItem        item = esi.getItem();
            System.String  name = "";
            System.String  label = "";
            if (item.isEntity())
            {
                EntityRefOption option = item.asEntity();
                if (option.isEntity())
                {
                    EntityRef entityRef = option.asEntity();
                    name = entityRef.getEntityName();
                }
                else if (option.isUnknown())
                {
                    // An unknown entity reference still gets a label, with unknown used as the
                    // name, so a stack of size 2 gives ctxent:2:unknown.
                    name = "unknown";
                }
                else
                {
                    throw ocean.common.Err.errM(option);
                }


                label = "ctxent:"+envStack.size()+":"+name;
            }
            else if (item.isValue())
            {
            }
            else
            {
                throw ocean.common.Err.errM(item);
            }

            // The pointer has a single segment, the label appended to the empty pointer.
            result = TreeNodePtr.EMPTY.add(label);
        }
        else
        {
            result = null;
        }

        return result;
    }

    /// <summary>
    /// Recomputes only the action flags from the nodes and selection already on the state, without
    /// rebuilding views, nodes or the menu. It suits changes such as the enabled flag or run flags
    /// that leave the tree unchanged.
    /// </summary>
    public static UFSCompState updateActions(UFSCompState state, bool enabled, RunFlags runFlags)

    {
        genrap.melvoro.types.UFSCompConfig config = UFSConfigConverterFunc.convert(state.getConfig());

        UFSActionsEnabled actionsEnabled =
            UFSCompActionsFunc.createActionsEnabled(state.getNodes(), state.getSelection(), state.getOddl(),
                                                    state.getOddlState(), state.getUfs(), config,
                                                    enabled, runFlags,state.getUfsFilterPattern());

        state = state.setActionsEnabled(actionsEnabled);

        return state;
    }

    public static ExpandedNodes collapseOLevelNodes(ExpandedNodes expanded)

    {
        ExpandedNodes result = UFSTreeFunc.collapseOLevelNodes(expanded);

        return result;
    }
}
}
