/*
 * Converts user prompt input into query arguments and maps decimal values between the locale's
 * decimal point and the '.' form used in stored values. tryGetArg dispatches on the parameter's
 * prompt type (entity, single value or value list) and then on the input kind, returning null when
 * the input yields no usable value. unifyValue and printValue are inverse conversions that only
 * act on the decimal data type. The remaining helpers supply default input text, read the
 * configured decimal point, and read one value back from an argument.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.prompting.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
	public class PromptingArgFunc
	{
		private const char unifiedDecimal = '.';

		/// <summary>
		/// Integer and decimal default to "0" and boolean to "false", while string and datetime
		/// defaults come from the given constants. The error type and any unrecognised type throw.
		/// </summary>
		public static string getDefaultValue(DataType type, PromptingDefValConst defVal)
		{
			if (type.isInteger())
			{
				return "0";
			}
			else if (type.isDecimal())
			{
				return "0";
			}
			else if (type.isString())
			{
				return defVal.getDefaultText();
			}
			else if (type.isDatetime())
			{
				return defVal.getDefaultData();
			}
			else if (type.isBoolean())
			{
				return "false";
			}
			else if (type.isError())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(type);
			}
		}

		public static char getDecimalPoint(PromptingLangConst langConsts)
		{
			char ret = getDecimalPoint(langConsts.getDefaults());
			return ret;
		}

		/// <summary>
		/// The configured decimal point must be exactly one character long; that character is
		/// returned.
		/// </summary>
		public static char getDecimalPoint(PromptingDefValConst consts)
		{
			string cur = consts.getDecimalPoint();
			Err.ensure(cur.Length == 1);
			char ret = cur[0];
			return ret;
		}

		/// <summary>
		/// A parameter set to none yields null when it is required and an argument with an empty
		/// value otherwise. Entity values are typed by the entity's key column types. A value list
		/// always produces a value, while entity and single inputs can yield null.
		/// </summary>
		public static RSQueryArg tryGetArg(ParameterInput paramValue, ODDLSchema oddl, char decimalPoint)
		{
			string key = paramValue.getKey();
			if (paramValue.getSetToNone())
			{
				if (paramValue.getSettings().getRequired())
				{
					return null;
				}
				else
				{
					return RSQueryArgHelper.createArgWithEmptyValue(key);
				}
			}
			ParamPromptType type = paramValue.getSettings().getParamType();
			ParameterInputValue input = paramValue.getInput();
			if (type.isEntity())
			{
				DataTypeArray tarr = RSQueryArgHelper.extractEntityArgType(oddl, type.asEntity().getType().getEntityName());
				RSQueryArgValue valueOrNull = PromptingArgFunc.tryGetValue(TypeSyncFunc.asEntityValue(input), tarr, decimalPoint);
				if (valueOrNull == null)
				{
					return null;
				}
				else
				{
					return RSQueryArgHelper.tryCreateEntityArg(key, valueOrNull, tarr);
				}
			}
			else if (type.isSingleValue())
			{
				RSQueryArgValue valueOrNull = PromptingArgFunc.tryGetSingleArg(input, type.asSingleValue().getType(), decimalPoint);
				if (valueOrNull == null)
				{
					return null;
				}
				else
				{
					return RSQueryArgHelper.tryCreateValueArg(key, valueOrNull, ParamDataType.create(type.asSingleValue().getType(), false));
				}
			}
			else if (type.isValueList())
			{
				return RSQueryArgHelper.tryCreateValueArg(key, PromptingArgFunc.getValue(TypeSyncFunc.asEditableValueList(input), type.asValueList().getType(), decimalPoint), ParamDataType.create(type.asValueList().getType(), true));
			}
			else
			{
				throw Err.errM(type);
			}
		}

		/// <summary>
		/// Entity and editable-list inputs are invalid for a single-value parameter and throw.
		/// </summary>
		private static RSQueryArgValue tryGetSingleArg(ParameterInputValue input, DataType type, char decimalPoint)
		{
			if (input.isBooleanValue())
			{
				return PromptingArgFunc.getValue(input.asBooleanValue(), type, decimalPoint);
			}
			else if (input.isSingleValue())
			{
				return PromptingArgFunc.getValue(input.asSingleValue(), type, decimalPoint);
			}
			else if (input.isSingleValueFromList())
			{
				return PromptingArgFunc.tryGetValue(input.asSingleValueFromList(), type, decimalPoint);
			}
			else if (input.isEntityValue() || input.isEditableValueList())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(input);
			}
		}

		private static RSQueryArgValue getValue(PromptSetFromStaticList list, DataType type, char decimalPoint)
		{
			return RSQueryArgValue.createValue(PromptSetFromStaticListFunc.getResult(list, type, decimalPoint));
		}

		private static RSQueryArgValue tryGetValue(SingleValueFromListInput input, DataType type, char decimalPoint)
		{
			string resOrNull = PromptParamInputFunc.tryGetResult(input);
			if (resOrNull == null)
			{
				return null;
			}
			else
			{
				return createSingle(resOrNull, type, decimalPoint);
			}
		}

		/// <summary>
		/// Normalises the decimal separator before wrapping the string as a one-element value
		/// array.
		/// </summary>
		private static RSQueryArgValue createSingle(string res, DataType type, char decimalPoint)
		{
			res = unifyValue(res, type, decimalPoint);
			DataValueArray valueArr = DataValueArray.EMPTY.add(res);
			return RSQueryArgValue.createValue(valueArr);
		}

		private static RSQueryArgValue getValue(SingleValueInput input, DataType type, char decimalPoint)
		{
			return createSingle(input.getValue(), type, decimalPoint);
		}

		/// <summary>
		/// Each primary key part is unified with the data type at the same position. Parts beyond
		/// the type count get a null type and pass unchanged; for example, with three parts and two
		/// types the third is kept as is.
		/// </summary>
		private static RSQueryArgValue tryGetValue(EntityInput input, DataTypeArray typeArr, char decimalPoint)
		{
			PrimaryKeyCombination pkOrNull = EntityInputFunc.tryGetResult(input);
			if (pkOrNull == null)
			{
				return null;
			}
			else
			{
				DataValueArray valueArr = DataValueArray.EMPTY;
				PrimaryKey[] pkArr = pkOrNull.getAll();
				int i = 0;
				while (i < pkArr.Length)
				{
					PrimaryKey pkp = pkArr[i];
					Err.errN(pkp);
					DataType dataTypeOrNull = i >= typeArr.size() ? null : typeArr.get(i);
					valueArr = valueArr.add(unifyValue(pkp.getValue(), dataTypeOrNull, decimalPoint));
					++i;
				}
				return RSQueryArgValue.createValue(valueArr);
			}
		}

		/// <summary>
		/// Only for the decimal type, replaces '.' with the locale's decimal point; with ',' the
		/// value "3.14" prints as "3,14". Other or null types are returned unchanged.
		/// </summary>
		public static string printValue(string value, DataType tOrNull, char decimalPoint)
		{
			if (tOrNull == null || !tOrNull.eq(DataType.createDecimal()))
			{
				return value;
			}
			if (!(decimalPoint == '.'))
			{
				return value.Replace('.', decimalPoint);
			}
			else
			{
				return value;
			}
		}

		public static StaticValueList printValue(StaticValueList value, DataType tOrNull, char decimalPoint)
		{
			if (tOrNull == null || !tOrNull.eq(DataType.createDecimal()))
			{
				return value;
			}
			if (!(decimalPoint == '.'))
			{
				StaticValueList retList = StaticValueList.EMPTY;
				int i = 0, n = value.size();
				while (i < n)
				{
					retList = retList.add(value.get(i).Replace('.', decimalPoint));
					++i;
				}
				return retList;
			}
			else
			{
				return value;
			}
		}

		/// <summary>
		/// Inverse of printValue for every list element: with ',' and the decimal type, "3,14"
		/// becomes "3.14". Every occurrence of the separator is replaced.
		/// </summary>
		public static StaticValueList unifyValue(StaticValueList value, DataType tOrNull, char decimalPoint)
		{
			if (tOrNull == null || !tOrNull.eq(DataType.createDecimal()))
			{
				return value;
			}
			if (!(decimalPoint == '.'))
			{
				StaticValueList retList = StaticValueList.EMPTY;
				int i = 0, n = value.size();
				while (i < n)
				{
					retList = retList.add(value.get(i).Replace(decimalPoint, '.'));
					++i;
				}
				return retList;
			}
			else
			{
				return value;
			}
		}

		public static string unifyValue(string value, DataType tOrNull, char decimalPoint)
		{
			if (tOrNull == null || !tOrNull.eq(DataType.createDecimal()))
			{
				return value;
			}
			if (!(decimalPoint == '.'))
			{
				return value.Replace(decimalPoint, '.');
			}
			else
			{
				return value;
			}
		}

		/// <summary>
		/// True and false map to the literal strings "true" and "false"; any other boolean value
		/// throws.
		/// </summary>
		private static RSQueryArgValue getValue(BooleanValueInput input, DataType type, char decimalPoint)
		{
			BooleanValue val = input.getValue();
			if (val.isTrue())
			{
				return createSingle("true", type, decimalPoint);
			}
			else if (val.isFalse())
			{
				return createSingle("false", type, decimalPoint);
			}
			else
			{
				throw Err.errM(val);
			}
		}

		/// <summary>
		/// A none value returns null, so callers treat an unset argument as no value.
		/// </summary>
		public static string tryGetSingleValue(RSQueryArg val, DataType type, char decimalPoint)
		{
			RSQueryArgValue value = RSQueryArgHelper.getValueArgValue(val, ParamDataType.create(type, false));
			if (value.isNone())
			{
				return null;
			}
			else if (value.isValue())
			{
				// Converts the stored value to the local separator through printValue; only the
				// first value is read.
				return printValue(value.asValue().get(0), type, decimalPoint);
			}
			else
			{
				throw Err.errM(value);
			}
		}
	}
}
