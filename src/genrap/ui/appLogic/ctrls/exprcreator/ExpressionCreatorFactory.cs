/*
 * Builds expression creators that all share one set of document, logic, checking, text, dictionary
 * and configuration services, plus one privilege-group model made once in the constructor. Every
 * public create overload ends in the five-argument create, which wraps the optional entity
 * parameters in a constant model. Environment models are not stored. They read the current
 * expression or folio environment from the text service on every get and fall back to an empty
 * environment. The privilege-group model derives the active group from the logic model's
 * privileges, or gives an empty negative group when there is none.
 */
using ocean.models;
using genrap.reportschema.document;
using genrap.ui.lang;
using genrap.logic.intf.appliers;
using static genrap.logic.intf.appliers.ConfigCmd;

namespace genrap.ui.appLogic.ctrls.exprcreator
{
	/// <summary> Generator wyrażeń. Potrzebny do stworzenia jednego kreatora, chyba że chcemy
	/// zacząć od nowej listy [[aliasów]].
	/// </summary>
	public class ExpressionCreatorFactory
	{
		private readonly genrap.ui.appLogic.intf.ExprTextIntf textExpr;
		private readonly genrap.ui.appLogic.intf.ExpressionIntf checkExpr;
		private readonly ocean.models.Model documentM, logicM, privilegeGroupM;
		private readonly genrap.ui.lang.Dictionary dict;
		private readonly bool userMode;
		private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		private readonly ocean.models.Model configM;
		private readonly genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory;

		public ExpressionCreatorFactory(ocean.models.Model documentM, ocean.models.Model logicM, genrap.ui.appLogic.intf.ExpressionIntf checkExpr
				, genrap.ui.appLogic.intf.ExprTextIntf textExpr, genrap.ui.lang.Dictionary dict, bool userMode, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM
				, ocean.models.Model configM, genrap.ui.brireRelmpLib.@base.regex.RegexFactory regexFactory)
		{
			this.documentM = documentM;
			this.logicM = logicM;
			this.dict = dict;
			this.checkExpr = checkExpr;
			this.textExpr = textExpr;
			// This must run after logicM is assigned, because the filter model is built over the
			// logicM field's value at this moment.
			this.privilegeGroupM = createPrivilegeGroupM();
			this.userMode = userMode;
			this.configMM = configMM;
			this.configM = configM;
			this.regexFactory = regexFactory;
		}

		/// <summary>
		/// Called with the app's other managers on exit. The factory holds no listeners or threads
		/// of its own (its cached model attaches to the logic model only while someone listens to
		/// it), so there is nothing to release.
		/// </summary>
		public virtual void dispose()
		{
		}

		private ocean.models.Model createPrivilegeGroupM()
		{
			ocean.models.Filter filter = new ExpressionCreatorFactory.PrivilegeGroupFilter(this);
			ocean.models.Model filterModel = new ocean.models.FilterModel(logicM, filter);
			// The filtered group is held in a cache that compares values with the equality
			// comparator, so every creator shares this one instance.
			ocean.models.Model cachedM = new ocean.models.CachedModel(filterModel, ocean.common.Comparators.getEqualsComparator());

			return cachedM;
		}


		public virtual ExpressionCreatorIntf create(ocean.models.Model envM, ocean.models.Model ufsConfM)
		{
			ExpressionCreatorFactory _ = this;
			// Uses the same environment model for both the expression environment and the folio
			// environment.
			return _.create(envM, envM, ufsConfM);
		}

		private ExpressionCreatorIntf create(ocean.models.Model envM, ocean.models.Model folioEnvM, ocean.models.Model ufsConfM)
		{
			// This path never has entity parameters and always shows the data set.
			return create(envM, folioEnvM, null, ufsConfM, true);
		}

		public virtual ExpressionCreatorIntf create(ocean.models.Model envM, ocean.models.Model folioEnvM, RSEntityParams entityParamsOrNull, ocean.models.Model ufsConfM, bool showDataSet)
		{
			RSEntityParams epsOrNull = entityParamsOrNull;
			// A null argument gives the none option. Creators therefore always get an option and
			// never a null.
			RSEntityParamsOption option = RSEntityParamsOption.createNone();
			if (epsOrNull != null)
			{
				option = RSEntityParamsOption.createValue(epsOrNull);
			}
			return new ExpressionCreatorIntf(documentM, logicM, privilegeGroupM, envM, folioEnvM, checkExpr, textExpr, dict, userMode, new ocean.models.ConstModel(option), ufsConfM, showDataSet, configMM, configM, regexFactory);
		}

		public virtual ExpressionCreatorIntf create(ocean.models.Model ufsConfM)
		{
			return create(false, ufsConfM);
		}

		public virtual ExpressionCreatorIntf create(bool details, ocean.models.Model ufsConfM)
		{
			ExpressionCreatorFactory _ = this;
			ocean.models.Model envM = _.mkEnvModel(details);
			// With details false, envM reads the expression environment and the folio model is
			// separate. With details true, both arguments are the same folio-reading model.
			ocean.models.Model folioEnvM = !details ? _.mkEnvModel(true) : envM;
			return _.create(envM, folioEnvM, ufsConfM);
		}

		private ocean.models.Model mkEnvModel(bool folio)
		{
			return new ExpressionCreatorFactory.EnvModel(this, folio);
		}

		public class PrivilegeGroupFilter : ocean.models.Filter
		{
			private ExpressionCreatorFactory factory;

			/// <summary>
			/// Ignores its input and recomputes the group from the logic model's current value each
			/// time.
			/// </summary>
			public virtual object filter(object o)
			{
				genrap.odl.intf.types.erschema.SchemaPrivileges privsOrNull = ((ExtLogic)factory.logicM.@get()).getUfs().tryGetPrivileges();
				object res;
				if (privsOrNull != null)
				{
					genrap.odl.intf.types.erschema.GroupOption currGroup = privsOrNull.getCurrGroup();
					if (!currGroup.isNone())
					{
						// A current group that is neither none nor a named group is an error
						// state, so it throws.
						if (!currGroup.isGroup())
						{
							throw ocean.common.Err.err();
						}
						// A group name that is not in the privilege groups falls through to the
						// fallback below.
						genrap.odl.intf.types.erschema.PrivilegeGroup grOrNull = privsOrNull.getPrivilegeGroups().tryGet(currGroup.asGroup().getGroupName());
						if (grOrNull != null)
						{
							return grOrNull;
						}
					}
				}
				// Fallback group: an empty name, a negative kind, empty entities and function
				// refs, and both dangerous-function flags false.
				res = genrap.odl.intf.types.erschema.PrivilegeGroup.create("", genrap.odl.intf.types.erschema.PrivilegeKind.createNegative(), 
						genrap.odl.intf.types.erschema.Privileges.create(genrap.odl.intf.types.erschema.Entities.EMPTY, genrap.odl.intf.types.erschema.FunctionRefs.EMPTY), 
						genrap.odl.intf.types.erschema.DangerousFuncs.create(false, false));
				return res;
			}

			public PrivilegeGroupFilter(ExpressionCreatorFactory a) : base()
			{
				factory = a;
				if (a == null)
				{
					throw new System.NullReferenceException();
				}
			}
		}

		public class EnvModel : ocean.models.Model
		{
			private ExpressionCreatorFactory factory;
			public readonly bool folio;

			/// <summary>
			/// Change notification is not supported. This only logs an info message and returns a
			/// disposable that does nothing, so listeners are never called and users must poll get.
			/// </summary>
			public virtual ocean.common.Disposable addListener(ocean.common.Proc proc)
			{
				ocean.common.Err.info("Internal error");
				return new ExpressionCreatorFactory.EnvModel.EmptyDisposable(this);
			}

			public virtual System.Object @get()
			{
				// The folio flag picks which environment the text service is asked for. Null means
				// there is no current environment.
				genrap.odl.intf.types.query.ExtendedEnv envModelVal = tryGetEnv();
				if (envModelVal == null)
				{
					// An all-empty environment is built in place of null, so get never returns
					// null.
					envModelVal = genrap.odl.intf.types.query.ExtendedEnv.create(genrap.odl.intf.types.query.QueryEnv.create(genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY), genrap.odl.intf.types.query.ExprDict.EMPTY);
				}
				return envModelVal;
			}

			private genrap.odl.intf.types.query.ExtendedEnv tryGetEnv()
			{
				return !folio ? factory.textExpr.tryGetCurrentExprEnv() : factory.textExpr.tryGetCurrentFolioEnv();
			}

			/// <summary>
			/// The null check runs after assignment, but a null owner still fails construction.
			/// </summary>
			public EnvModel(ExpressionCreatorFactory a, bool b) : base()
			{
				factory = a;
				if (a == null)
				{
					throw new System.NullReferenceException();
				}
				folio = b;
			}

			/// <summary>
			/// Returned by addListener, and dispose has nothing to undo because no listener was
			/// registered.
			/// </summary>
			public class EmptyDisposable : ocean.common.Disposable
			{
				private ExpressionCreatorFactory.EnvModel envModel;

				public virtual void dispose()
				{
				}

				public EmptyDisposable(ExpressionCreatorFactory.EnvModel a) : base()
				{
					envModel = a;
					if (a == null)
					{
						throw new System.NullReferenceException();
					}
				}
			}
		}
	}
}
