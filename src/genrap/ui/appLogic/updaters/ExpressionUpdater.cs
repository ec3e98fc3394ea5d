/*
 * Keeps the status bar in step with the current expression: on each change of the expression model
 * or the language model it reads the expression info and either clears the status bar or shows a
 * localized error description. The constructor registers one shared ExprChangedProc on both
 * models, keeps the listener handles in a MultiDisposer so dispose detaches them, and runs the
 * proc once so the status bar matches the state at construction. logicM is only read, for user
 * function names, and has no listener, so a change there alone does not refresh the message.
 */
using System;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.models.proxyintf;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.updaters {
	
	public class ExpressionUpdater : ocean.common.Disposable {
		
		private readonly ocean.models.Model exprM;
		
		private readonly ocean.models.Model langM;
		
		private readonly ocean.models.Model logicM;
		
		private readonly ocean.common.Proc exprChng;
		
		private readonly genrap.ui.lang.Dictionary dict;
		
		private readonly ocean.common.MultiDisposer disposer;
		
		private readonly genrap.ui.appLogic.intf.StatusBarInformationInstance info;
		
		private readonly ocean.common.Monitor @lock;
		
		private readonly genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc;
		
		/// <summary>
		/// Every field must be set before the proc is registered and run, because ExprChangedProc
		/// reads them through owner; the first run shows the message for the expression already in
		/// exprM.
		/// </summary>
		public ExpressionUpdater(ocean.models.Model exprM, ocean.models.Model logicM, genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, genrap.ui.appLogic.intf.StatusBarInformationInstance info, genrap.ui.lang.Dictionary dict, ocean.models.Model langM) : base() {
			ExpressionUpdater _local_expressionUpdater = this;
			this.@lock = new ocean.common.Monitor();
			this.info = info;
			this.dict = dict;
			this.exprM = exprM;
			this.langM = langM;
			this.logicM = logicM;
			this.exprTextFunc = exprTextFunc;
			this.disposer = new ocean.common.MultiDisposer();
			this.exprChng = _local_expressionUpdater.doExprChangedProc();
			this.disposer.add(exprM.addListener(this.exprChng));
			this.disposer.add(langM.addListener(this.exprChng));
			this.exprChng.run();
		}
		
		/// <summary>
		/// Looked up on each call from the current value of logicM, cast to ExtLogic, so error
		/// texts use the user functions of the logic at the moment the message is built.
		/// </summary>
		private genrap.ufn.intf.types.UFNames getUFNames() {
			genrap.ufn.intf.types.UFNames _local_ufnames;
			_local_ufnames = genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(((genrap.logic.intf.appliers.ExtLogic) logicM.get()).getUfs());
			return _local_ufnames;
		}
		
		private ocean.common.Proc doExprChangedProc() {
			ocean.common.Proc _local_proc;
			_local_proc = new ExpressionUpdater.ExprChangedProc(this);
			return _local_proc;
		}
		
		/// <summary>
		/// Builds "label listing (error)", where the label is a dictionary entry and the error text
		/// comes from ExprErrorHelper. For example, label L, listing "a+b" and error text E give "L
		/// a+b (E)".
		/// </summary>
		private System.String getListingErrDescr(genrap.logic.intf.types.ListingError lerr) {
			ExpressionUpdater _local_a = this;
			System.String _local_err;
			_local_err = genrap.ui.appLogic.helpers.ExprErrorHelper.getDescr(lerr.getError(), _local_a.exprTextFunc, _local_a.getUFNames(), _local_a.dict);
			System.String _local_listing;
			_local_listing = lerr.getListing();
			ocean.common.StringBuild _local_sb;
			_local_sb = new ocean.common.StringBuild();
			_local_sb.append(ExpressionUpdater.str(_local_a.dict.@get(genrap.lang.helpers.ErrorDictLabelKeys.getExprErrorErrorEnity())));
			_local_sb.append(' ');
			_local_sb.append(_local_listing);
			_local_sb.append(" (");
			_local_sb.append(_local_err);
			_local_sb.append(')');
			System.String _local_descr;
			// Disposing the StringBuild returns the text that was built.
			_local_descr = _local_sb.dispose();
			return _local_descr;
		}
		
		/// <summary>
		/// Casts a model's current value to a string; the dictionary returns its entries as models.
		/// </summary>
		private static System.String str(ocean.models.Model model) {
			System.String _local_result;
			_local_result = (System.String) model.get();
			return _local_result;
		}
		
		public virtual void dispose() {
			this.disposer.dispose();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual System.Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		
		public override System.String ToString() {
			return this.GetType().FullName;
		}
		
		public class ExprChangedProc : ocean.common.Proc {
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private ExpressionUpdater owner;
			
			/// <summary>
			/// Holding the updater's lock keeps two change notifications from interleaving their
			/// status bar updates.
			/// </summary>
			public virtual void run() {
				lock (owner.@lock) {
					genrap.logic.intf.types.ExprInfoOption _local_exprOption;
					_local_exprOption = (genrap.logic.intf.types.ExprInfoOption) owner.exprM.get();
					// No expression, or an expression without an error, clears the status bar.
					// Expression errors and listing errors each show a description, and any other
					// variant throws.
					if (_local_exprOption.isNone()) {
						owner.info.showNone();
					} else if (_local_exprOption.isExprInfo()) {
						genrap.logic.intf.types.ExprErrorKind _local_errorOption;
						_local_errorOption = _local_exprOption.asExprInfo().tryGetError();
						if (_local_errorOption == null) {
							owner.info.showNone();
						} else if (_local_errorOption.isExpr()) {
							genrap.odl.intf.types.datatypes.DataErrorInfo _local_expErr;
							_local_expErr = _local_errorOption.asExpr();
							owner.info.showError(genrap.ui.appLogic.helpers.ExprErrorHelper.getDescr(_local_expErr, owner.exprTextFunc, owner.getUFNames(), owner.dict));
						} else if (_local_errorOption.isListing()) {
							System.String _local_lerr;
							_local_lerr = owner.getListingErrDescr(_local_errorOption.asListing());
							owner.info.showError(_local_lerr);
						} else {
							throw ocean.common.Err.errM(_local_errorOption);
						}
					} else {
						throw ocean.common.Err.errM(_local_exprOption);
					}
				}
			}
			
			/// <summary>
			/// When owner is null, calling GetType on it throws at construction rather than on the
			/// first notification.
			/// </summary>
			public ExprChangedProc(ExpressionUpdater owner) : base() {
				this.owner = owner;
				if (owner == null) {
					System.Object _local_tmp;
					_local_tmp = owner;
					((System.Object) _local_tmp).GetType();
				}
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public virtual System.Object MemberwiseClone() {
				return base.MemberwiseClone();
			}
			
			public override System.String ToString() {
				return this.GetType().FullName;
			}
		}
	}
}
