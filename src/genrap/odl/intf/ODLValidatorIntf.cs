/*
 * Declares validation for data values, identifiers, schemas and query arguments. Argument work is
 * split between methods that report an RSQueryArgsValidationResult and methods that return a
 * corrected or trimmed RSQueryArgs. Both kinds check against entity parameters, value parameters
 * and, for some methods, an ODDLSchema.
 */
using System;
namespace genrap.odl.intf
{
	using com.ms.vjsharp.cor;
	using DataType = genrap.odl.intf.types.datatypes.DataType;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;
	using RSQueryArgsValidationResult =
		genrap.odl.intf.types.query.RSQueryArgsValidationResult;
	using RSQueryParams = genrap.odl.intf.types.query.RSQueryParams;
	using RSQueryValueParams = genrap.odl.intf.types.query.RSQueryValueParams;
	
	[JavaInterface]
	public interface ODLValidatorIntf
	{
		bool checkData(DataType type, System.String value);

		/// <summary>
		/// validateOddl and validateArgs return nothing, so any outcome has to reach the caller
		/// some other way than through a return value.
		/// </summary>
		void  validateOddl(ODDLSchema oddl);

		void  validateArgs(RSQueryArgs args, RSQueryParams @params, RSQueryValueParams params2, ODDLSchema oddl);

		bool isTypeCorrect(System.String value, DataType type);

		bool isIdentValid(System.String ident);

		RSQueryArgs resetEntityArg(System.String argName, int colsNum, RSQueryArgs args);

		RSQueryArgsValidationResult validateAndCorrectArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull);

		RSQueryArgsValidationResult validateAPIArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull);

		RSQueryArgs correctEntityArgs(RSQueryArgs args, RSQueryParams entityParams, ODDLSchema oddl);

		RSQueryArgs removeUnusedArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams);
	}
}
