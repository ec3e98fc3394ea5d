/*
 * Implements ODLValidatorIntf by forwarding each method to a static validator or helper.
 * DataChecker and RSQueryArgHelper check single values against a DataType. ODDLValidator validates
 * a schema. SqlIdentValidator checks identifiers. RSQueryArgsValidator validates, corrects, resets
 * or prunes query arguments against entity and value parameters and, where given, an ODDL schema.
 * The class has no fields, so results depend only on the arguments and the helpers.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace genrap.odl.impl
{
    using DataType = genrap.odl.intf.types.datatypes.DataType;
    using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
    using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;
    using RSQueryArgsValidationResult = genrap.odl.intf.types.query.RSQueryArgsValidationResult;
    using RSQueryParams = genrap.odl.intf.types.query.RSQueryParams;
    using RSQueryValueParams = genrap.odl.intf.types.query.RSQueryValueParams;
    using ODLValidatorIntf = genrap.odl.intf.ODLValidatorIntf;
    using DataChecker = genrap.odl.impl.validator.DataChecker;
    using ODDLValidator = genrap.odl.impl.validator.ODDLValidator;
    using RSQueryArgHelper = genrap.odl.intf.types.query.RSQueryArgHelper;
    using RSQueryArgsValidator = genrap.odl.impl.validator.RSQueryArgsValidator;
    using SqlIdentValidator = genrap.odl.impl.validator.SqlIdentValidator;
    [JavaInterfaces("1;genrap/odl/intf/ODLValidatorIntf;")]
    public class ODLValidatorImpl : ODLValidatorIntf
    {
        /// <summary>
        /// Takes the type first and the value second, and uses DataChecker. isTypeCorrect below
        /// takes them in the reverse order and uses RSQueryArgHelper, so the two are not
        /// interchangeable.
        /// </summary>
        public virtual bool checkData(DataType type, System.String value)
        {
            return DataChecker.check(type, value);
        }
        /// <summary>
        /// Returns nothing, so any problem found can surface only from ODDLValidator.validateOddl
        /// itself.
        /// </summary>
        public virtual void validateOddl(ODDLSchema oddl)
        {
            ODDLValidator.validateOddl(oddl);
        }
        /// <summary>
        /// Like validateOddl, this returns nothing. It forwards arguments, entity parameters, value
        /// parameters and schema in that order.
        /// </summary>
        public virtual void validateArgs(RSQueryArgs args, RSQueryParams @params, RSQueryValueParams params2, ODDLSchema oddl)
        {
            RSQueryArgsValidator.validateArgs(args, @params, params2, oddl);
        }
        public virtual bool isTypeCorrect(System.String value, DataType type)
        {
            return RSQueryArgHelper.isTypeCorrect(value, type);
        }
        public virtual bool isIdentValid(System.String ident)
        {
            return SqlIdentValidator.isIdentValid(ident);
        }
        /// <summary>
        /// The schema parameter may be null, as its name says, and is passed on unchanged. How a
        /// null schema narrows the checks is decided by RSQueryArgsValidator.
        /// </summary>
        public virtual RSQueryArgsValidationResult validateAndCorrectArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull)
        {
            return RSQueryArgsValidator.validateAndCorrectArgs(args, entityParams, valueParams, oddlOrNull);
        }
        /// <summary>
        /// Same inputs and result type as validateAndCorrectArgs, but forwarded to the separate
        /// validateAPIArgs entry point.
        /// </summary>
        public virtual RSQueryArgsValidationResult validateAPIArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams, ODDLSchema oddlOrNull)
        {
            return RSQueryArgsValidator.validateAPIArgs(args, entityParams, valueParams, oddlOrNull);
        }
        /// <summary>
        /// The argument name, column count and argument set go through in that order. The helper's
        /// returned RSQueryArgs is what this method returns.
        /// </summary>
        public virtual RSQueryArgs resetEntityArg(System.String argName, int colsNum, RSQueryArgs args)
        {
            return RSQueryArgsValidator.resetEntityArg(argName, colsNum, args);
        }
        /// <summary>
        /// Unlike the two validate-and-result methods, this one takes no value parameters, and its
        /// schema parameter is not marked as optional.
        /// </summary>
        public virtual RSQueryArgs correctEntityArgs(RSQueryArgs args, RSQueryParams entityParams, ODDLSchema oddl)
        {
            return RSQueryArgsValidator.correctEntityArgs(args, entityParams, oddl);
        }
        /// <summary>
        /// Prunes against entity and value parameters only; no schema is involved.
        /// </summary>
        public virtual RSQueryArgs removeUnusedArgs(RSQueryArgs args, RSQueryParams entityParams, RSQueryValueParams valueParams)
        {
            return RSQueryArgsValidator.removeUnusedArgs(args, entityParams, valueParams);
        }
        public ODLValidatorImpl()
        {
        }
        /// <summary>
        /// Calls ObjectImpl.clone(this) and discards its result, then returns
        /// Object.MemberwiseClone's shallow copy.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
