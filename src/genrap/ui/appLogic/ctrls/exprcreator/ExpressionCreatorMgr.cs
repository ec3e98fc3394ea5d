/*
 * Builds a toolbar action that opens the expression creator dialog on the current expression and
 * passes an edited result on. Both constructors store their collaborators and the return-type
 * model, then create the procedures and the action. When the action runs, ShowCreatorProc reads
 * the expression and return-type models at that moment, shows the dialog, and hands a changed,
 * non-null result to ExpressionCreatorMM.created. The expression model itself is never written
 * here.
 */
using System;
using ocean;
using ocean.common;
using ocean.models;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using genrap.lang.helpers;
using genrap.ui.appLogic.ctrls;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using Action = genrap.ui.compLib.@base.Action;
namespace genrap.ui.appLogic.ctrls.exprcreator
{
	/// <remarks>
	/// This class is the manager for the tools button to evoke the expression creator.
	/// </remarks>
	public class ExpressionCreatorMgr
	{
		/// <summary>
		/// The fixed return type is wrapped in a ConstModel, so run reads it the same way as with
		/// the Model-taking overload.
		/// </summary>
		public ExpressionCreatorMgr(Model exprM, ExpressionCreatorMM mm, ParentComp pc, CompsFactory cFactory, Model enabled, Dictionary dict, ExpressionCreatorIntf ecIntf, ExpressionCreatorReturnType type)
		{
			this.creatorMM = mm;
			this.dict = dict;
			this.parentComp = pc;
			this.cFactory = cFactory;
			this.exprM = exprM;
			this.ecIntf = ecIntf;
			this.typeM = new ConstModel(type);
			this.creatorActionProc = this.doCreateProc();
			this.creatorAction = this.mkAction(enabled, dict);
		}

		/// <summary>
		/// typeM is read on every run, so the return type may change between invocations, but its
		/// value must be an ExpressionCreatorReturnType or the cast in run throws.
		/// </summary>
		public ExpressionCreatorMgr(Model exprM, ExpressionCreatorMM mm, ParentComp pc, CompsFactory cFactory, Model enabled, Dictionary dict, ExpressionCreatorIntf ecIntf, Model typeM)
		{
			this.creatorMM = mm;
			this.dict = dict;
			this.parentComp = pc;
			this.cFactory = cFactory;
			this.exprM = exprM;
			this.ecIntf = ecIntf;
			this.typeM = typeM;
			this.creatorActionProc = this.doCreateProc();
			this.creatorAction = this.mkAction(enabled, dict);
		}

		/// <summary>
		/// The action gets its own ShowCreatorProc, separate from creatorActionProc; both point at
		/// this manager and behave the same. The action is never visible because of the constant
		/// false model, while enabled follows the caller's model.
		/// </summary>
		private Action mkAction(Model enabled, Dictionary dict)
		{
            ExpressionCreatorMgr temp0 = this;
            Proc action = temp0.doCreateProc();
            Model visible = new ConstModel(BoolOption.createFalse());
			ImageOption image = ImageHelper.getImage(IconsFunc.EXPRESSION_CREATOR);
			return new Action(action, image, Shortcut.createNone(), dict.get(ButtonDictLabelKeys.getExpressionCreator()), enabled, visible);
		}

		private Proc doCreateProc()
		{
			return new ExpressionCreatorMgr.ShowCreatorProc(this);
		} /*doCreateProc*/

        public readonly Proc creatorActionProc;

        public readonly Action creatorAction;


        private readonly ExpressionCreatorMM creatorMM;

        private readonly ParentComp parentComp;

        private readonly CompsFactory cFactory;

        private readonly Dictionary dict;

        private readonly Model exprM;

        private readonly ExpressionCreatorIntf ecIntf;

        private readonly Model typeM;


        public class ShowCreatorProc : Proc
        {
            private ExpressionCreatorMgr owner;

            public ShowCreatorProc(ExpressionCreatorMgr owner)
            {
                this.owner = owner;
            }

            public virtual void run()
            {
                // exprM must hold a string or null, otherwise the cast throws.
                string oldExpr = (string)owner.exprM.get();
                ExpressionCreatorReturnType type = (ExpressionCreatorReturnType)owner.typeM.get();
                string newExpr = ExpressionCreatorDialog.tryShow(oldExpr, owner.parentComp, owner.cFactory, owner.dict, owner.ecIntf, type);
                // A null result or text equal to the old one is ignored, so created fires only on
                // a real change. Equals is called on newExpr, so a null oldExpr is handled.
                if (newExpr != null && !newExpr.Equals(oldExpr))
                {
                    owner.creatorMM.created(newExpr);
                }
            }
        }
	}
}
