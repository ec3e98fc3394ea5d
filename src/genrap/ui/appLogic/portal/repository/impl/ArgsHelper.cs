/*
 * Validates query arguments and turns them into usable ones. Entity parameters are converted into
 * query parameters, and a validator checks and corrects the arguments against them, the value
 * parameters and the schema, which may be null. Default values are then filled in from the value
 * parameters.
 */
namespace genrap.ui.appLogic.portal.repository.impl
{
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;
	using ValueParamsHelper = genrap.odl.helpers.ValueParamsHelper;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using ODLFactory = genrap.odl.ODLFactory;
	using ODLValidatorIntf = genrap.odl.intf.ODLValidatorIntf;
	using RSQueryArgsValidationResult = genrap.odl.intf.types.query.RSQueryArgsValidationResult;
	using RSQueryParams = genrap.odl.intf.types.query.RSQueryParams;
	using RSQueryValueParams = genrap.odl.intf.types.query.RSQueryValueParams;
	using RSEntityParams = genrap.reportschema.document.RSEntityParams;
	using Err = ocean.common.Err;

	public class ArgsHelper
	{
		public static RSQueryArgs correctArgs(RSQueryArgs args, RSEntityParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull)
		{
			ODLValidatorIntf validator = ODLFactory.createValidator();
			RSQueryArgsValidationResult validationResult = validator.validateAndCorrectArgs(args, extractRSQueryParams(entityParams), valueParams, oddlOrNull);
			if (validationResult.isCorrect())
			{
				args = validationResult.asCorrect();
			}
			else if (validationResult.isIncorrect())
			{
				// An incorrect result still carries corrected arguments. Only a result that is
				// neither correct nor incorrect is raised as an error.
				args = validationResult.asIncorrect().getCorrectArgs();
			}
			else
			{
				throw Err.errM(validationResult);
			}

			// Defaults are applied after correction, so they operate on the corrected arguments.
			args = ValueParamsHelper.setDefaultArgs(args, valueParams);
			return args;
		}

		private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
		{
			RSEntityParams.Entry[] entries = @params.getAll();
			RSQueryParams qps = RSQueryParams.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				RSEntityParams.Entry entry = entries[i];
				Err.errN(entry);
				// put returns the updated parameters, so qps is reassigned on every pass. Each key
				// maps to its value's reference.
				qps = qps.put(entry.key, entry.value.getRef());
			}

			return qps;
		}
	}
}
