/*
 * Collects query arguments for a report and shows a parameter prompting dialog only for parameters
 * the caller has not already supplied. The file-path and document overloads read the report
 * document and take its database schema from the document or, failing that, from the data source.
 * They also build the report's logic to get its UFNames, then pass the report's parameters to the
 * core overload. That overload strips the supplied names, prompts for the rest on the UI
 * dispatcher, and appends the supplied arguments after the dialog's answers.
 */
using ocean.common;
using ocean.models;
using genrap.reportschema.document;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.query;
using genrap.config;
using genrap.ufn.intf.types;
using genrap.ui.lang;
using genrap.ui.appLogic.mgrs.prompting.dialogs;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.reportschema.fileFormat;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.reportschema;
using genrap.ui.appLogic.intf;
using genrap.config.ui.types;
using DataLimit = genrap.odl.intf.types.query.DataLimit;
using FSPath = genrap.logic.intf.appliers.FSPath;

namespace genrap.ui.appLogic.api
{
	public class ParametersPrompting
	{
		#region Class Members
		#endregion
		#region Constructors
		public ParametersPrompting()
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Example: value parameters a and b, entity parameter c, and passed arguments for a and c
		/// leave only b. The dialog prompts for b, and the result is the dialog's arguments
		/// followed by the passed ones. When every parameter is already passed, no dialog is built
		/// and passedQueryArgs is returned unchanged.
		/// </summary>
		public static RSQueryArgs promptParameters(ParameterPrompts promptsOrNull, RSQueryValueParams valueParams, RSEntityParams entityParams, ODDLDataSource ds, ODDLSchema oddl, RSQueryArgs initQueryArgs, RSQueryArgs passedQueryArgs, Dictionary dictionary, CompsFactory cFactory, ParentComp parentComp, UFNames ufn, SchemaPrivileges privilegesOrNull, ProcDispatcher uiThread, IconMappings iconMapping)
		{
			for (int i = 0; i < passedQueryArgs.size(); i++)
			{
				string argName = RSQueryArgHelper.getArgName(passedQueryArgs.get(i));
				valueParams = removeArg(argName, valueParams);
				entityParams = removeArg(argName, entityParams);
			}
			RSQueryArgs qs;
			if (valueParams.size() == 0 && entityParams.size() == 0)
			{
				qs = passedQueryArgs;
			}
			else
			{
				// The dialog's inputs are constant models. The schema is reported as online with
				// an OK status, fetching is unlimited, the dialog config is created with zeros,
				// and missing privileges become an explicit none option.
				ProcQueue modalityQueue = new ProcQueue(new Monitor(), "ParamPromptDialog");
				ocean.models.Model inputDynamicParams = new ConstModel(ParamFunc.asKeys(entityParams, valueParams));
				ocean.models.Model inputODDL = new ConstModel(oddl);
				ocean.models.Model inputODDLState = new ConstModel(ODDLState.createOnline(OperationStatus.createOk()));
				ocean.models.Model priviladges = new ConstModel(privilegesOrNull != null ? SchemaPrivilegesOption.createValue(privilegesOrNull) : SchemaPrivilegesOption.createNone());
				ocean.models.Model dataLimit = new ConstModel(DataLimit.createFetchAll());
				ocean.models.Model promptingDialogConfig = new ConstModel(PromptingDialogConfig.create(0, 0));
				var dins = new PromptingDS(ds, inputDynamicParams);
				// initQueryArgs seeds the dialog, which shows only the remaining parameters;
				// dialog config changes go to IgnoringDialogConfig.
				RSQueryArgs queryArgs = PromptingDialog.tryShow(promptsOrNull, entityParams, valueParams, initQueryArgs, parentComp, cFactory, dictionary, inputODDL, inputODDLState, priviladges, dins, dataLimit, promptingDialogConfig, new IgnoringDialogConfig(), false, true, uiThread, modalityQueue, new ConstModel(ufn), ParametersHelper.getPromptingDefaultsIntf());
				Err.errN(queryArgs);
				modalityQueue.dispose();
				qs = queryArgs.concat(passedQueryArgs);
			}
			return qs;
		}

		public static RSQueryArgs promptParameters(FileOperationsHandler fileOpHandler, ODDLDataSource ds, Dictionary dictionary, genrap.lang.Dictionary dictStruct, ExternalUIState externalUIState, RSQueryArgs args, string langNameOrNull, FontMS fm, CompsFactory cFactory, FSPath path, ParentComp parent, ProcDispatcher uiThread, IconMappings iconMapping)
		{
			// An unreadable document yields null here, and the next overload then throws.
			GenrapGrs grsOrNull = tryReadGrs(fileOpHandler, path.getPath());
			return promptParameters(grsOrNull, ds, dictionary, dictStruct, externalUIState, args, langNameOrNull, fm, cFactory, parent, uiThread, path, iconMapping);
		}

		public static RSQueryArgs promptParameters(GenrapGrs grsOrNull, ODDLDataSource ds, Dictionary dictionary, genrap.lang.Dictionary dictStruct, ExternalUIState externalUIState, RSQueryArgs args, string langNameOrNull, FontMS fm, CompsFactory cFactory, ParentComp parent, ProcDispatcher uiThread, FSPath path, IconMappings iconMappings)
		{
			if (grsOrNull != null)
			{
				// The report and logic are built here to get the UFNames that the dialog receives.
				ReportAndLogic reportAndLogicOrErr = PrintoutPreparer.createReportAndLogicFunc(grsOrNull, path, ds, fm, null, dictionary, dictStruct, externalUIState);
				UFNames ufn = reportAndLogicOrErr.getAppProxy().getLogic().getUfs().getNames();
				ODDLSchema oddlSchemaOrNull = grsOrNull.tryGetOddlSchema();
				// A schema saved with the document is used first. Otherwise it is fetched from the
				// data source, and a cancel, an error or any other non-schema result throws
				// instead of prompting.
				if (oddlSchemaOrNull == null)
				{
					ODDLSchemaResult oddlSchemaResult = ds.retrieveODDL();
					if (oddlSchemaResult.isCancel())
					{
						throw Err.err("retrieveODDL Cancel");
					}
					else
					{
						if (oddlSchemaResult.isError())
						{
							throw Err.err("retrieveODDL Error");
						}
						else
						{
							if (oddlSchemaResult.isSchema())
							{
								oddlSchemaOrNull = oddlSchemaResult.asSchema();
							}
							else
							{
								throw Err.errM(oddlSchemaResult);
							}
						}
					}
				}
				// The document's stored arguments seed the dialog, and the caller's args count as
				// already supplied. Privileges are passed as null, which gives the dialog a none
				// privileges option.
				args = promptParameters(grsOrNull.getRpt().tryGetPromptingSettings(), grsOrNull.getRpt().getValueParams(), grsOrNull.getRpt().getEntityParams(), ds, oddlSchemaOrNull, grsOrNull.getArgs(), args, dictionary, cFactory, parent, ufn, null, uiThread, iconMappings);
			}
			else
			{
				throw Err.err();
			}
			return args;
		}

		/// <summary>
		/// Returns null when the handler returns null or an error result and returns the document
		/// on success. Any other result kind throws.
		/// </summary>
		private static GenrapGrs tryReadGrs(FileOperationsHandler fileOpHandler, string path)
		{
			GenrapGrsOrError grsResult = fileOpHandler.tryReadGrs(genrap.ui.compLib.types.FSPath.create(path));
			GenrapGrs result;
			if (grsResult == null)
			{
				result = null;
			}
			else
			{
				if (grsResult.isGrs())
				{
					result = grsResult.asGrs();
				}
				else
				{
					if (grsResult.isError())
					{
						result = null;
					}
					else
					{
						throw Err.errM(grsResult);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Removes the named parameter only if it is present. The updated collection is what remove
		/// returns, so callers must use the value this method returns.
		/// </summary>
		private static RSQueryValueParams removeArg(string argName, RSQueryValueParams valueParams)
		{
			ParamDataType oldOrNull = valueParams.tryGet(argName);
			if (oldOrNull != null)
			{
				valueParams = valueParams.remove(argName);
			}
			return valueParams;
		}

		private static RSEntityParams removeArg(string argName, RSEntityParams entityParams)
		{
			RSEntityParam oldOrNull = entityParams.tryGet(argName);
			if (oldOrNull != null)
			{
				entityParams = entityParams.remove(argName);
			}
			return entityParams;
		}

		#endregion
		#region Nested Types
		/// <summary>
		/// Receives dialog config values from the prompting dialog and discards them, so nothing
		/// the dialog reports is stored.
		/// </summary>
		public class IgnoringDialogConfig : DialogConfigCmd.MMIntf
		{
			#region Methods
			public virtual void setPromptingDialogConfig(PromptingDialogConfig value)
			{
			}

			public virtual void setExpressionWizardConfig(ExpressionWizardConfig value)
			{
			}

			#endregion
		}

		#endregion
	}
}
