/*
 * Validates, builds and converts query arguments whose value is either None or an array of
 * strings, checking the strings against declared types. Value arguments are checked as a single
 * value or a list against a ParamDataType. Entity arguments are checked position by position
 * against a DataTypeArray of an entity's key column types. The key layout comes from the schema
 * mapping: SQL mappings supply the entity's key columns, and XML mappings give one key column,
 * with a string column named after the entity when it is unmapped. The extract and empty-value
 * methods derive names, types and blank placeholders from that same mapping, so entity args built
 * from them fit the checks in tryCreateEntityArg and getTypedEntityArgValue.
 */
namespace genrap.odl.intf.types.query {
public class RSQueryArgHelper
{
	/// <summary>
	/// Number of key columns an XML-mapped entity has; mkEmptyValues uses it, so an XML entity
	/// placeholder holds exactly one blank string.
	/// </summary>
	public const int XML_PK_SIZE = 1;
	private const string ID = "ID";
	/// <summary>
	/// Gives the mapped key column's reference when the entity is mapped, otherwise a reference
	/// named entity plus ID, so an unmapped entity Order gives OrderID.
	/// </summary>
	private static genrap.odl.intf.types.expr.AttrRef getID(string entity, genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping)
	{
		genrap.odl.intf.types.erschema.EntityXMLMapping xmlEntityMapping = xmlMapping.tryGet(entity);
		
		if (xmlEntityMapping == null)
		{
			return genrap.odl.intf.types.expr.AttrRef.create(entity + ID);
		}
		else
		{
			return xmlEntityMapping.getPkCols().getAttrRef();
		}
	}
	public static string getArgName(genrap.odl.intf.types.query.RSQueryArg arg)
	{
		return arg.getName();
	}
	/*
	* Value
	*/
	public static genrap.odl.intf.types.query.RSQueryArgValue getValueArgValue(genrap.odl.intf.types.query.RSQueryArg arg, genrap.odl.intf.types.query.ParamDataType type)
	{
		// A value that fails the type check is turned into None rather than rejected, so callers
		// get an absent argument instead of an error.
		genrap.odl.intf.types.query.RSQueryArgValue argValue = arg.getValue();
		genrap.odl.intf.types.datatypes.DataValueArray valueArray;
		
		if (argValue.isNone())
		{
			return argValue;
		}
		else if (argValue.isValue())
		{
			valueArray = argValue.asValue();
			if (!isTypeCorrect(valueArray, type))
			{
				return genrap.odl.intf.types.query.RSQueryArgValue.createNone();
			}
			return argValue;
		}
		else
		{
			// Reached only for a value that is neither None nor a value array; the value itself is
			// handed to Err.errM.
			throw ocean.common.Err.errM(argValue);
		}
	}
	public static genrap.odl.intf.types.datatypes.TypedArgValue getTypedValueArgValue(genrap.odl.intf.types.query.RSQueryArg arg, genrap.odl.intf.types.query.ParamDataType type)
	{
		genrap.odl.intf.types.query.RSQueryArgValue argValue = arg.getValue();
		genrap.odl.intf.types.datatypes.DataValueArray valueArray;
		
		if (argValue.isNone())
		{
			return genrap.odl.intf.types.datatypes.TypedArgValue.createNone();
		}
		else if (argValue.isValue())
		{
			valueArray = argValue.asValue();
			// Unlike getValueArgValue, a type mismatch here goes to Err.ensure instead of being
			// downgraded to None.
			ocean.common.Err.ensure(isTypeCorrect(valueArray, type));
			return getTypedValue(valueArray, type);
		}
		else
		{
			throw ocean.common.Err.errM(argValue);
		}
	}
	/// <summary>
	/// Pairs every string with the parameter's simple type, so a list-of-integers parameter holding
	/// 1 and 2 becomes two typed values that both carry the integer type.
	/// </summary>
	private static genrap.odl.intf.types.datatypes.TypedArgValue getTypedValue(genrap.odl.intf.types.datatypes.DataValueArray valueArray, genrap.odl.intf.types.query.ParamDataType type)
	{
		// add returns a collection that is reassigned on each pass, starting from the shared EMPTY
		// instance.
		genrap.odl.intf.types.datatypes.TypedValues args = genrap.odl.intf.types.datatypes.TypedValues.EMPTY;
		int list_len, i;
		
		for (list_len = valueArray.size(), i = 0; i < list_len; i++)
		{
			args = args.add(genrap.odl.intf.types.datatypes.TypedValue.create(valueArray.get(i), type.getSimpleType()));
		}
		return genrap.odl.intf.types.datatypes.TypedArgValue.createValue(args);
	}
	/*
	* Entity
	*/
	public static genrap.odl.intf.types.query.RSQueryArgValue getEntityArgValue(genrap.odl.intf.types.query.RSQueryArg arg, genrap.odl.intf.types.datatypes.DataTypeArray type)
	{
		// Checks an entity key value without changing it: the array needs one string per key
		// column, and each non-empty string must fit the type at the same position.
		genrap.odl.intf.types.query.RSQueryArgValue argValue = arg.getValue();
		genrap.odl.intf.types.datatypes.DataValueArray valueArray;
		int list_len, i;
		
		if (argValue.isNone())
		{
			return argValue;
		}
		else if (argValue.isValue())
		{
			valueArray = argValue.asValue();
			
			// A length mismatch, such as two strings for a one-column key, goes to Err.ensure
			// before any element is read, which also keeps type.get(i) in range in the loop below.
			ocean.common.Err.ensure(valueArray.size() == type.size() ? true : false);
			for (list_len = valueArray.size(), i = 0; i < list_len; i++)
			{
				// Empty strings skip the type check, so the blank placeholders made by
				// mkEmptyValues are accepted for any column type.
				int val_; if ((valueArray.get(i) != "") && !isTypeCorrect(valueArray.get(i), type.get(i))) 
				{ 
					val_ = 0; 
				} 
				else 
				{ 
					val_ = 1; 
				} 
				ocean.common.Err.ensure(val_ != 0);
			}
			return argValue;
		}
		else
		{
			throw ocean.common.Err.errM(argValue);
		}
	}
	public static genrap.odl.intf.types.datatypes.TypedArgValue getTypedEntityArgValue(genrap.odl.intf.types.query.RSQueryArg arg, genrap.odl.intf.types.datatypes.DataTypeArray type)
	{
		// Same checks as getEntityArgValue, but each string is also paired with its column's type,
		// keeping the key's column order.
		genrap.odl.intf.types.query.RSQueryArgValue argValue = arg.getValue();
		genrap.odl.intf.types.datatypes.DataValueArray valueArray;
		genrap.odl.intf.types.datatypes.TypedValues vals;
		int list_len, i;string value;genrap.odl.intf.types.datatypes.DataType dataType;
		
		if (argValue.isNone())
		{
			return genrap.odl.intf.types.datatypes.TypedArgValue.createNone();
		}
		else if (argValue.isValue())
		{
			valueArray = argValue.asValue();
			
			vals = genrap.odl.intf.types.datatypes.TypedValues.EMPTY;
			
			ocean.common.Err.ensure(valueArray.size() == type.size() ? true : false);
			for (list_len = valueArray.size(), i = 0; i < list_len; i++)
			{
				value = valueArray.get(i);
				dataType = type.get(i);
				
				int val_; if ((value != "") && !isTypeCorrect(value, dataType)) 
				{ 
					val_ = 0; 
				} 
				else 
				{ 
					val_ = 1; 
				} 
				ocean.common.Err.ensure(val_ != 0);
				vals = vals.add(genrap.odl.intf.types.datatypes.TypedValue.create(value, dataType));
			}
			return genrap.odl.intf.types.datatypes.TypedArgValue.createValue(vals);
		}
		else
		{
			throw ocean.common.Err.errM(argValue);
		}
	}
	//----------------
	// Empty arg values
	//----------------
	public static genrap.odl.intf.types.query.RSQueryArg createArgWithEmptyValue(string name)
	{
		// The argument gets None as its value, not an empty array.
		return genrap.odl.intf.types.query.RSQueryArg.create(name, genrap.odl.intf.types.query.RSQueryArgValue.createNone());
	}
	
	/// <summary>
	/// Builds a blank key value: one empty string per key column, or None when an SQL schema has no
	/// mapping for the entity.
	/// </summary>
	public static genrap.odl.intf.types.query.RSQueryArgValue getEmptyEntityArgValue(string entityName, genrap.odl.intf.types.erschema.ODDLSchema oddl)
	{
		genrap.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
		genrap.odl.intf.types.erschema.EntitySQLMapping eMapSql;
		int num;
		genrap.odl.intf.types.erschema.EntityXMLMapping eMapXml;
		
		if (mapping.isSql())
		{
			eMapSql = mapping.asSql().getEntities().tryGet(entityName);
			if (eMapSql == null)
			{
				return genrap.odl.intf.types.query.RSQueryArgValue.createNone();
			}
			else
			{
				num = eMapSql.getPkCols().size();
				return mkEmptyValues(num);
			}
		}
		else if (mapping.isXml())
		{
			eMapXml = mapping.asXml().getEntities().tryGet(entityName);
			if (eMapXml == null)
			{
				// Both XML branches yield a single blank string, matching the one fallback key
				// column that getXMLPKColumns makes for unmapped entities.
				return mkEmptyValues(RSQueryArgHelper.XML_PK_SIZE);
			}
			else
			{
				return mkEmptyValues(RSQueryArgHelper.XML_PK_SIZE);
			}
		}
		else
		{
			throw ocean.common.Err.errM(mapping);
		}
	}
	
	/// <summary>
	/// Returns size empty strings; size 0 gives an empty array wrapped as a value, which is still
	/// not None.
	/// </summary>
	private static genrap.odl.intf.types.query.RSQueryArgValue mkEmptyValues(int size)
	{
		genrap.odl.intf.types.datatypes.DataValueArray value = genrap.odl.intf.types.datatypes.DataValueArray.EMPTY;
		int ii;
		
		for (ii = 0; ii < size; ii++)
		{
			value = value.add("");
		}
		return genrap.odl.intf.types.query.RSQueryArgValue.createValue(value);
	}
	//----------------
	// RSQueryArg creation (arg + type)
	//----------------
	/*
	* Value
	*/
	public static genrap.odl.intf.types.query.RSQueryArg createValueArg(string name, genrap.odl.intf.types.query.RSQueryArgValue value, genrap.odl.intf.types.query.ParamDataType type)
	{
		// Throwing counterpart of tryCreateValueArg: the null it returns on a failed check is
		// passed to Err.errN.
		genrap.odl.intf.types.query.RSQueryArg res = tryCreateValueArg(name, value, type);
		
		ocean.common.Err.errN(res);
		return res;
	}
	
	public static genrap.odl.intf.types.query.RSQueryArg tryCreateValueArg(string name, genrap.odl.intf.types.query.RSQueryArgValue value, genrap.odl.intf.types.query.ParamDataType type)
	{
		genrap.odl.intf.types.datatypes.DataValueArray valueList;
		
		if (value.isNone())
		{
			return genrap.odl.intf.types.query.RSQueryArg.create(name, value);
		}
		else if (value.isValue())
		{
			valueList = value.asValue();
			// An empty array is rejected even for list parameters, so a list argument needs at
			// least one element and absence must be expressed as None.
			if (valueList.size() < 1)
			{
				return null;
			}
			if (!isTypeCorrect(valueList, type))
			{
				return null;
			}
			return genrap.odl.intf.types.query.RSQueryArg.create(name, value);
		}
		else
		{
			throw ocean.common.Err.errM(value);
		}
	}
	/*
	* Entity
	*/
	public static genrap.odl.intf.types.query.RSQueryArg createEntityArg(string name, genrap.odl.intf.types.query.RSQueryArgValue value, genrap.odl.intf.types.datatypes.DataTypeArray type)
	{
		// Throwing counterpart of tryCreateEntityArg; a null result is passed to Err.errN.
		genrap.odl.intf.types.query.RSQueryArg res = tryCreateEntityArg(name, value, type);
		
		ocean.common.Err.errN(res);
		return res;
	}
	
	public static genrap.odl.intf.types.query.RSQueryArg tryCreateEntityArg(string name, genrap.odl.intf.types.query.RSQueryArgValue value, genrap.odl.intf.types.datatypes.DataTypeArray type)
	{
		genrap.odl.intf.types.datatypes.DataValueArray valueList;
		int list_len, i;
		
		if (value.isNone())
		{
			return genrap.odl.intf.types.query.RSQueryArg.create(name, value);
		}
		else if (value.isValue())
		{
			valueList = value.asValue();
			// One string per key column is required, and this check must come first because the
			// loop indexes type with the value's positions.
			if (valueList.size() != type.size())
			{
				return null;
			}
			for (list_len = valueList.size(), i = 0; i < list_len; i++)
			{
				// Blank strings are accepted in any column, as in getEntityArgValue.
				if ((valueList.get(i) != "") && !isTypeCorrect(valueList.get(i), type.get(i)))
				{
					return null;
				}
			}
			return genrap.odl.intf.types.query.RSQueryArg.create(name, value);
		}
		else
		{
			throw ocean.common.Err.errM(value);
		}
	}
	//----------------
	// Entity info
	//----------------
	public static genrap.odl.intf.types.datatypes.StringArray extractEntityPKColNames(genrap.odl.intf.types.erschema.ODDLSchema oddl, string entityName)
	{
		// Lists the attribute keys of the entity's key columns in column order; an SQL entity
		// without mapping gives an empty array, while an XML entity always gives one name.
		genrap.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
		genrap.odl.intf.types.erschema.EntitySQLMapping entity;
		genrap.odl.intf.types.datatypes.StringArray result;
		genrap.odl.intf.types.erschema.PKColumns pkCols;
		int list_len, i;genrap.odl.intf.types.erschema.PKColumns pkColsXML;
		genrap.odl.intf.types.datatypes.StringArray argNames;
		int num;
		
		if (mapping.isSql())
		{
			entity = mapping.asSql().getEntities().tryGet(entityName);
			if (entity == null)
			{
				return genrap.odl.intf.types.datatypes.StringArray.EMPTY;
			}
			else
			{
				result = genrap.odl.intf.types.datatypes.StringArray.EMPTY;
				pkCols = entity.getPkCols();
				for (list_len = pkCols.size(), i = 0; i < list_len; i++)
				{
					result = result.add(pkCols.get(i).getAttrRef().getKey());
				}
				return result;
			}
		}
		else if (mapping.isXml())
		{
			// getXMLPKColumns returns exactly one column, so for an unmapped XML entity this
			// yields the key of the fallback reference built from the entity name plus ID.
			pkColsXML = RSQueryArgHelper.getXMLPKColumns(genrap.odl.intf.types.expr.EntityRef.create(entityName), mapping.asXml().getEntities());
			argNames = genrap.odl.intf.types.datatypes.StringArray.EMPTY;
			for (num = 0; num < pkColsXML.size(); num++)
			{
				argNames = argNames.add(pkColsXML.get(num).getAttrRef().getKey());
			}
			return argNames;
		}
		else
		{
			throw ocean.common.Err.errM(mapping);
		}
	}
	
	/// <summary>
	/// Returns the key column types in the same order and count as extractEntityPKColNames for the
	/// same entity, in the shape that createEntityArg and the entity checks expect.
	/// </summary>
	public static genrap.odl.intf.types.datatypes.DataTypeArray extractEntityArgType(genrap.odl.intf.types.erschema.ODDLSchema oddl, string entityName)
	{
		genrap.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
		genrap.odl.intf.types.erschema.EntitySQLMapping entity;
		genrap.odl.intf.types.datatypes.DataTypeArray result;
		genrap.odl.intf.types.erschema.PKColumns pkCols;
		int list_len, i;genrap.odl.intf.types.erschema.EntityXMLMapping entityXml;
		genrap.odl.intf.types.datatypes.DataTypeArray result2;
		
		if (mapping.isSql())
		{
			entity = mapping.asSql().getEntities().tryGet(entityName);
			if (entity == null)
			{
				return genrap.odl.intf.types.datatypes.DataTypeArray.EMPTY;
			}
			else
			{
				result = genrap.odl.intf.types.datatypes.DataTypeArray.EMPTY;
				pkCols = entity.getPkCols();
				for (list_len = pkCols.size(), i = 0; i < list_len; i++)
				{
					result = result.add(pkCols.get(i).getErType());
				}
				return result;
			}
		}
		else if (mapping.isXml())
		{
			entityXml = mapping.asXml().getEntities().tryGet(entityName);
			if (entityXml == null)
			{
				// Unmapped XML entities get one string column, the same type getXMLPKColumns gives
				// its fallback column.
				return genrap.odl.intf.types.datatypes.DataTypeArray.EMPTY.add(genrap.odl.intf.types.datatypes.DataType.createString());
			}
			else
			{
				result2 = genrap.odl.intf.types.datatypes.DataTypeArray.EMPTY;
				result2 = result2.add(entityXml.getPkCols().getErType());
				return result2;
			}
		}
		else
		{
			throw ocean.common.Err.errM(mapping);
		}
	}
	//----------------
	// Validation
	//----------------
	public static bool isTypeCorrect(genrap.odl.intf.types.datatypes.DataValueArray valueArray, genrap.odl.intf.types.query.ParamDataType type)
	{
		// Every element is checked against the simple type; a non-list parameter also needs
		// exactly one element, so two strings or none fail, while a list parameter accepts any
		// count including zero.
		genrap.odl.intf.types.datatypes.DataType simple = type.getSimpleType();
		int list_len, i;
		
		if ((!type.getList()) && (valueArray.size() != 1))
		{
			return false;
		}
		for (list_len = valueArray.size(), i = 0; i < list_len; i++)
		{
			if (!isTypeCorrect(valueArray.get(i), simple))
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// String and error types accept any text, boolean, decimal, integer and datetime use the
	/// strict checks below, and any other type goes to Err.err.
	/// </summary>
	public static bool isTypeCorrect(string value, genrap.odl.intf.types.datatypes.DataType type)
	{
		if (type.isBoolean())
		{
			return checkBoolean(value);
		}
		else if (type.isDecimal())
		{
			return checkDouble(value);
		}
		else if (type.isInteger())
		{
			return checkInteger(value);
		}
		else if (type.isString())
		{
			return true;
		}
		else if (type.isDatetime())
		{
			return checkDatetime(value);
		}
		else if (type.isError())
		{
			return true;
		}
		else
		{
			throw ocean.common.Err.err();
		}
	}
	/// <summary>
	/// Accepts a date, a date with time to seconds or with one, two or three fraction digits, or a
	/// time alone with or without three fraction digits. Each form is matched by its mask, then
	/// padded to the full date-time-milliseconds shape so one range check covers all; a time alone
	/// is given the date 1900-01-01. A day 30 in month 02 fits the date mask but fails the range
	/// check.
	/// </summary>
	private static bool checkDatetime(string v)
	{
		int val_; if ((!checkDatetimeMask(v, "????-??-??") || !checkDatetimeValue(v + " 00:00:00.000")) &&
			(!checkDatetimeMask(v, "????-??-?? ??:??:??") || !checkDatetimeValue(v + ".000")) &&
			(!checkDatetimeMask(v, "????-??-?? ??:??:??.?") || !checkDatetimeValue(v + "00")) &&
			(!checkDatetimeMask(v, "????-??-?? ??:??:??.??") || !checkDatetimeValue(v + "0")) &&
			(!checkDatetimeMask(v, "????-??-?? ??:??:??.???") || !checkDatetimeValue(v)) &&
			(!checkDatetimeMask(v, "??:??:??") || !checkDatetimeValue("1900-01-01 " + v + ".000")) &&
			(!checkDatetimeMask(v, "??:??:??.???") || !checkDatetimeValue("1900-01-01 " + v))) 
		{ 
			val_ = 0; 
		} 
		else 
		{ 
			val_ = 1; 
		} 
		return val_ != 0;
	}
	/// <summary>
	/// Each ? in the mask must be an ASCII digit and every other character must match exactly;
	/// lengths must be equal, which is what tells the forms apart.
	/// </summary>
	private static bool checkDatetimeMask(string value, string mask)
	{
		int len = mask.Length;
		int i;
		char vc, mc;
		
		if (value.Length != len)
		{
			return false;
		}
		for (i = 0; i < len; i++)
		{
			vc = value[i];
			mc = mask[i];
			if (mc == '?')
			{
				if (vc < '0' || vc > '9')
				{
					return false;
				}
			}
			else if (vc != mc)
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Reads fixed positions of the padded form, where the mask has already ensured digits;
	/// fraction digits after the seconds are checked only by the mask, never by range.
	/// </summary>
	private static bool checkDatetimeValue(string value)
	{
		int year = parseInt(value.Substring(0, 4));
		int mon = parseInt(value.Substring(5, 7 - 5));
		int day = parseInt(value.Substring(8, 10 - 8));
		int hour = parseInt(value.Substring(11, 13 - 11));
		int min = parseInt(value.Substring(14, 16 - 14));
		int sec = parseInt(value.Substring(17, 19 - 17));
		
		if (mon < 1 || mon > 12)
		{
			return false;
		}
		else if (day < 1 || day > 31)
		{
			return false;
		}
		else if (isLongMonth(mon) == false && day == 31)
		{
			return false;
		}
		else if (mon == 2)
		{
			if (day > 29)
			{
				return false;
			}
			else if (isEvenYear(year) == false && day == 29)
			{
				return false;
			}
		}
		// No lower bound is needed here because the masks only admit digits.
		if (hour > 23)
		{
			return false;
		}
		else if (min > 59)
		{
			return false;
		}
		else if (sec > 59)
		{
			return false;
		}
		else
		{
			return true;
		}
	}
	/// <summary>
	/// Returns -1 when IntegerHelper.tryParse gives null, a value the month and day checks above
	/// treat as out of range.
	/// </summary>
	private static int parseInt(string @string)
	{
		java.lang.Integer val_;int ret_val; if ((val_ = ocean.common.IntegerHelper.tryParse(@string)) != null) { ret_val = val_.intValue(); } else { ret_val = -1; } return ret_val;
	}
	/// <summary>
	/// True for months with 31 days: odd months up to 7 and even months from 8, so 7 and 8 both
	/// give true while 9 gives false.
	/// </summary>
	private static bool isLongMonth(int month)
	{
		if (month < 8)
		{
			return (month % 2 == 1 ? true : false);
		}
		else
		{
			int val_; if (month % 2 != 0) { val_ = 0; } else { val_ = 1; } return val_ != 0;
		}
	}
	/// <summary>
	/// Divisible by 4 except century years not divisible by 400, so 1900 gives false and 2000 gives
	/// true.
	/// </summary>
	private static bool isEvenYear(int year)
	{
		int val_; if ((year % 4 != 0) || ((year % 100 == 0) && (year % 400 != 0))) { val_ = 0; } else { val_ = 1; } return val_ != 0;
	}
	/// <summary>
	/// Accepts an optional leading minus then one or more digits as judged by StringHelper.isDigit;
	/// empty text or a lone minus fails, and length is not limited.
	/// </summary>
	private static bool checkInteger(string value)
	{
		int i = 0;
		int len;
		
		len = value.Length;
		if (len == 0)
		{
			return false;
		}
		if (value[0] == '-')
		{
			i++;
		}
		if (i >= len)
		{
			return false;
		}
		for (; i < len; i++)
		{
			if (!ocean.common.StringHelper.isDigit(value[i]))
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Accepts an optional minus, digits and at most one dot, with no trailing dot: 1.5 and .5
	/// pass, while 1. and 1.2.3 and a lone minus fail.
	/// </summary>
	private static bool checkDouble(string value)
	{
		int i = 0;
		int len;
		char c = '.';
		bool firstDotFound = false;
		
		len = value.Length;
		if (len == 0)
		{
			return false;
		}
		if (value[0] == '-')
		{
			i++;
		}
		if (i >= len)
		{
			return false;
		}
		for (; i < len; i++)
		{
			c = value[i];
			if (c == '.')
			{
				if (firstDotFound)
				{
					return false;
				}
				firstDotFound = true;
			}
			else if (!ocean.common.StringHelper.isDigit(c))
			{
				return false;
			}
		}
		// After the loop c holds the last character read, since the earlier checks guarantee at
		// least one pass.
		if (c == '.')
		{ // dont accept "1."
			return false;
		}
		return true;
	}
	/// <summary>
	/// Only the exact spellings true, TRUE, false and FALSE pass; mixed case such as True fails.
	/// </summary>
	private static bool checkBoolean(string value)
	{
		int val_; if ((value != "true") && (value != "TRUE") && (value != "false") && (value != "FALSE")) { val_ = 0; } else { val_ = 1; } return val_ != 0;
	}
	//----------------
	// XML utils
	//----------------
	public static genrap.odl.intf.types.erschema.PKColumns getXMLPKColumns(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.erschema.EntitiesXMLMapping xmlMapping)
	{
		// Always returns exactly one column: the mapped entity's key column, or a string column
		// whose reference is built by getID and whose last argument is an empty string.
		genrap.odl.intf.types.erschema.EntityXMLMapping xmlEntityMapping = xmlMapping.tryGet(entity.getEntityName());
		genrap.odl.intf.types.erschema.PKColumns pk;
		
		if (xmlEntityMapping == null)
		{
			// getID repeats the lookup, finds no mapping either, and so names the column after the
			// entity plus ID.
			pk = genrap.odl.intf.types.erschema.PKColumns.EMPTY.add(genrap.odl.intf.types.erschema.PKColumn.create(getID(entity.getEntityName(), xmlMapping), genrap.odl.intf.types.datatypes.DataType.createString(), ""));
		}
		else
		{
			pk = genrap.odl.intf.types.erschema.PKColumns.EMPTY.add(xmlEntityMapping.getPkCols());
		}
		return pk;
	}
}
}
