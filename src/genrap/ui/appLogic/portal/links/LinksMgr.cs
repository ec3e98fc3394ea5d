/*
 * Drives the add, delete and edit actions for report links and exposes each one as a Proc built
 * once in the constructor. The selection lives in a CompState that starts with nothing selected.
 * The actions read the selected LinkItem from it, look up its RSContentLink in the current logic
 * by content and link index, and send changes through logicMM. Adding and editing open the
 * external-link dialog with a name/expression spec and call logicMM only when the dialog returns a
 * spec. Editing also prints the stored expression back to text with the current environments and
 * sends only the parts that changed.
 */
using System;

using genrap.logic.intf.appliers;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.portal.common;
using genrap.ui.appLogic.portal.common.types;
using genrap.ui.framework;
using genrap.ui.compLib.@base;
using genrap.ui.lang;
using genrap.ui.appLogic.dialogs;
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;
using genrap.ufn.helpers;
using ocean.models;
using ocean.common;

namespace genrap.ui.appLogic.portal.links
{
    public class LinksMgr
    {
        /// <summary>
        /// Kept with its double quotes because it is expression text for a string literal, used as
        /// the starting expression of a new external link.
        /// </summary>
        private const String NEW_EXTERNAL_LINK_EXPR = "\"http://\"";

        public readonly Proc delLinksActionProc;
        public readonly Proc addExtLinkActionProc;
        public readonly Proc editExtLinkActionProc;

        private readonly LogicCmd.MMIntf logicMM;
        private readonly ExpressionCreatorFactory exprCreator;
        private readonly Model logicM;
        private readonly ErrorDialog errorDialog;
        private readonly ExprTextIntf exprTextFunc;
        private readonly ExpressionIntf exprFunc;
        private readonly Model ufsConfM;
        private readonly LinkLabels linkUtil;
        public readonly CompState state;
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly Dictionary dictionary;

        public LinksMgr(LogicCmd.MMIntf logicMM,
            Model enabled,
            Functions func,
            ParentComp parentComp,
            CompsFactory factory,
            Dictionary dictionary,
            ExpressionCreatorFactory exprCreator,
            ExpressionIntf exprFunc,
            Model logicM,
            ErrorDialog errorDialog,
            Model ufsConfM)
        {
            this.parentComp = parentComp;
            this.cFactory = factory;
            this.dictionary = dictionary;
            linkUtil = new LinkLabels(logicM, dictionary);
            // Selection starts as none, so delete and edit do nothing until a link is selected.
            state = new CompState(enabled, logicM, LinkItemOption.createNone());
            this.exprCreator = exprCreator;
            this.logicM = logicM;
            this.logicMM = logicMM;
            this.errorDialog = errorDialog;
            this.exprTextFunc = func.getExprTextFunc();
            this.exprFunc = exprFunc;
            this.ufsConfM = ufsConfM;

            delLinksActionProc = doDelLinkProc();
            addExtLinkActionProc = doAddExtLinkProc();
            this.editExtLinkActionProc = doEditExtLinkProc();

        }
        private Proc doAddExtLinkProc()
        {
            return new AddExtLinkProc(this);
        }
        private Proc doDelLinkProc()
        {
            return new DelLinkProc(this);
        }
        private Proc doEditExtLinkProc()
        {
            return new EditExtLinkProc(this);
        }
        /// <summary>
        /// Returns null for repository destinations, which makes editing skip them. External ones
        /// are pretty-printed with the current expression and folio environments plus the enhanced
        /// UF names. If either environment is missing or printing returns null, the text becomes
        /// "!ERROR" so the dialog still opens. Any other destination kind throws.
        /// </summary>
        private String tryGetExprString(RSContentLinkDest dest)
        {
            String res;
            if (dest.isRepository()) res = null;
            else if (dest.isExternal())
            {
                ExprKind expr = dest.asExternal().getExpr();

                ExtendedEnv env = exprTextFunc.tryGetCurrentExprEnv();
                ExtendedEnv envF = exprTextFunc.tryGetCurrentFolioEnv();

                if (env == null || envF == null) res = "!ERROR";
                else
                {
                    UFNames ufnList = UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.get()).getUfs());

                    String s = exprTextFunc.tryPrettyPrintExpr(expr, env, envF, ufnList);
                    if (s == null) res = "!ERROR";
                    else res = s;

                }

            }
            else throw Err.errM(dest);

            return res;
        }
        /// <summary>
        /// Environment with an empty stack, empty query params, empty value params and an empty
        /// dictionary, used when no environment exists for the edited link.
        /// </summary>
        private static ExtendedEnv mkEmptyEnv()
        {
            return ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);
        }
        private ExternalLinkSpec tryShow(ExternalLinkSpec linkSpec, ErrorDialog errorDialog, Model logicM, ExpressionCreatorIntf ecIntf, bool isEdited)
        {
            ExternalLinkSpec res = AddExternalLinkDialog.tryShow(parentComp,
                    cFactory,
                    errorDialog,
                    logicM,
                    linkSpec,
                    dictionary,
                    ecIntf,
                    isEdited);

            return res;
        }
        private LinkItem tryGetSelected()
        {
            var st = this;
            LinkItemOption o = st.getSelected();
            return tryAsMyItem(o);
        }
        /// <summary>
        /// Public and static because CompState also uses it. Returns null when no logic is loaded
        /// and throws if the option is neither none nor a logic.
        /// </summary>
        public static RSContentLink tryGetSelectedLinkData(Model logicM, LinkItem item)
        {
            LogicOption o = ((ExtLogic)logicM.get()).getLogicOption();

            RSContentLink res;
            if (o.isNone()) res = null;
            else if (o.isLogic()) res = getSelectedLinkData(o.asLogic(), item);
            else throw Err.err();

            return res;
        }
        private static RSContentLink getSelectedLinkData(Logic logic, LinkItem item)
        {
            // Looks up the content's link list by content index first, then the link inside it by
            // its index within that content.
            RSContentLinks cl = logic.getLinks().get(item.getContentIndex());
            return cl.get(item.getLinkIndexInContent());
        }
        /// <summary>
        /// Reads through the filtered view of the state, so the result is the selected option
        /// alone, not the whole LinksCompState.
        /// </summary>
        private LinkItemOption getSelected()
        {
            var st = this;
            var m = st.state.getSelectedM();
            return (LinkItemOption)m.get();
        }

        /// <summary>
        /// Maps the none option to null and a value to its LinkItem; any other option kind throws.
        /// </summary>
        public static LinkItem tryAsMyItem(LinkItemOption itemOpt)
        {
            LinkItem res;
            if (itemOpt.isNone()) res = null;
            else if (itemOpt.isValue()) res = itemOpt.asValue();
            else throw Err.errM(itemOpt);

            return res;
        }

        public virtual void disposeState()
        {
            state.dispose();
        }

        public class AddExtLinkProc : Proc
        {
            private LinksMgr owner;
            public virtual void run()
            {
                // The creator gets only the UF configuration here, whereas editing also passes the
                // link's expression environment.
                ExpressionCreatorIntf ecIntf = owner.exprCreator.create(owner.ufsConfM);

                // The dialog starts from a label name made unique by LinkLabels and the default
                // expression.
                ExternalLinkSpec oldSpec = ExternalLinkSpec.create(
                    owner.linkUtil.getUniqueLabelName(),
                    NEW_EXTERNAL_LINK_EXPR);

                ExternalLinkSpec linkSpecOrNull = owner.tryShow(oldSpec, owner.errorDialog, owner.logicM, ecIntf, false);
                // A null spec means the dialog was cancelled, so nothing is created.
                if (linkSpecOrNull != null)
                    owner.logicMM.createRptLink(linkSpecOrNull.getName(), RptLinkDest.createExternal(linkSpecOrNull.getExprString()));
            }
            public AddExtLinkProc(LinksMgr owner) : base()
            {
                this.owner = owner;
            }
        }

        public class DelLinkProc : Proc
        {
            private LinksMgr owner;
            public virtual void run()
            {
                LinkItem item = owner.tryGetSelected();
                if (item != null)
                    owner.logicMM.removeRptLink(item.getLinkIndexInContent(), item.getContentIndex());

                // The selection is reset to none even when nothing was removed, so the state never
                // keeps the indices of a removed link.
                owner.state.setSelected(LinkItemOption.createNone());
            }
            public DelLinkProc(LinksMgr owner) : base()
            {
                this.owner = owner;
            }
        }

        public class EditExtLinkProc : Proc
        {
            private LinksMgr owner;
            public virtual void run()
            {
                // Each nested check ends the edit silently: no selection, no loaded logic, or a
                // repository destination (null expression text).
                LinkItem item = owner.tryGetSelected();
                if (item != null)
                {
                    RSContentLink link = tryGetSelectedLinkData(owner.logicM, item);

                    if (link != null)
                    {
                        RSContentLinkDest dest = link.getLinkDest();
                        String exprString = owner.tryGetExprString(dest);
                        if (exprString != null)
                        {
                            // Environment for this link's position; when there is none, the empty
                            // environment is used so the creator always receives one.
                            ExtendedEnv envOrNull = owner.exprFunc.tryGetExprEnvForLink(item.getLinkIndexInContent(), item.getContentIndex());

                            if (envOrNull == null)
                                envOrNull = LinksMgr.mkEmptyEnv();

                            ExpressionCreatorIntf ecIntf = owner.exprCreator.create(new ConstModel(envOrNull), owner.ufsConfM);

                            ExternalLinkSpec oldSpec = ExternalLinkSpec.create(
                                link.getTitle(),
                                exprString);

                            // The final true opens the dialog in edit mode, unlike the add action.
                            ExternalLinkSpec linkSpecOrNull = owner.tryShow(oldSpec, owner.errorDialog, owner.logicM, ecIntf, true);
                            if (linkSpecOrNull != null)
                                modifyLink(item, linkSpecOrNull, oldSpec);
                        }
                    }
                }
            }

            /// <summary>
            /// Each part is sent only if it changed and is otherwise left null. For example, a new
            /// title with the same expression sends the title and a null destination; if both
            /// match, no call is made. Comparison is exact string equality, so a whitespace-only
            /// difference counts as a change.
            /// </summary>
            private void modifyLink(LinkItem item, ExternalLinkSpec newSpec, ExternalLinkSpec oldSpec)
            {
                var st = this;
                String titleOrNull = newSpec.getName();
                if (oldSpec.getName().Equals(titleOrNull))
                    titleOrNull = null;

                String s = newSpec.getExprString();
                RptLinkDest destOrNull = RptLinkDest.createExternal(s);
                if (oldSpec.getExprString().Equals(s))
                    destOrNull = null;

                if (st.anythingChanged(titleOrNull, destOrNull))
                {
                    owner.logicMM.modifyRptLing(ContentSelPos.create(item.getLinkIndexInContent(), item.getContentIndex()),
                            LinkModifier.create(titleOrNull, destOrNull));
                }
            }

            private bool anythingChanged(String titleOrNull, RptLinkDest linkDestOrNull)
            {
                return titleOrNull != null || linkDestOrNull != null;
            }
            public EditExtLinkProc(LinksMgr owner) : base()
            {
                this.owner = owner;
            }
        }
    }
}
