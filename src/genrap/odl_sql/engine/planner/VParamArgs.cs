/*
 * Gives the query planner typed access to the arguments of one call. Each lookup first finds the
 * declared parameter type by name in the params, then scans the args list for the first argument
 * with that name and converts its value. getArg flattens all values into one comma-separated
 * string, while getArgs keeps them as a list of typed values. An unknown parameter name, or a
 * declared parameter with no matching argument, raises ODLSqlErr.err().
 */
namespace genrap.odl_sql.engine.planner
{
	using System;
	using genrap.odl_sql.common;

	using Err = ocean.common.Err;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using TypedSqlValue = genrap.odl.intf.types.datatypes.TypedSqlValue;
	using RSQueryArg = genrap.odl.intf.types.query.RSQueryArg;
	using RSQueryArgHelper = genrap.odl.intf.types.query.RSQueryArgHelper;
	using RSQueryArgValue = genrap.odl.intf.types.query.RSQueryArgValue;
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;
	using RSQueryValueParams = genrap.odl.intf.types.query.RSQueryValueParams;
	using ParamDataType = genrap.odl.intf.types.query.ParamDataType;
	using SqlDataType = genrap.odl.intf.types.datatypes.SqlDataType;
	using TypedArgValue = genrap.odl.intf.types.datatypes.TypedArgValue;
	using DataValueArray = genrap.odl.intf.types.datatypes.DataValueArray;
	using TypedSqlValues = genrap.odl.intf.types.datatypes.TypedSqlValues;
	using ExprTypes = genrap.odl_sql.engine.planner.common.ExprTypes;

	/// <summary>
	/// class for access to args of queryAsTable call
	/// </summary>
	public class VParamArgs
	{
		public VParamArgs(RSQueryValueParams @params, RSQueryArgs args)
		{
			this.@params = @params;
			this.args = args;
		}
		private readonly RSQueryValueParams @params;
		private readonly RSQueryArgs args;

		/// <summary>
		/// For a list parameter the joined text is typed as string, e.g. values a, b, c give "a, b,
		/// c" of string type; otherwise the type is mapped from the parameter's simple type. An
		/// argument whose value is none passes a null value to TypedSqlValue.create.
		/// </summary>
		public virtual TypedSqlValue getArg(string name)
		{
			ParamDataType type = @params.tryGet(name);
			if (type != null)
			{
				bool isList = type.getList();

				return TypedSqlValue.create(tryGetArgValue(args, name, type), isList ? SqlDataType.createString() : ExprTypes.getSqlDataType(type.getSimpleType()));
			}
			else
			{
				throw ODLSqlErr.err();
			}
		}

		/// <summary>
		/// Maps only the simple type and does not look at the list flag, so for a list parameter it
		/// can differ from the string type that getArg reports.
		/// </summary>
		public virtual SqlDataType getArgType(string name)
		{
			ParamDataType type = @params.tryGet(name);
			if (type != null)
			{
				return ExprTypes.getSqlDataType(type.getSimpleType());
			}
			else
			{
				throw ODLSqlErr.err();
			}
		}

		/// <summary>
		/// An argument whose value is none gives TypedSqlValues.EMPTY; any other state that is not
		/// a value is raised through Err.errM.
		/// </summary>
		public virtual TypedSqlValues getArgs(string name)
		{
			ParamDataType type = @params.tryGet(name);
			if (type != null)
			{
				int i, pSize;

				for (i = 0, pSize = args.size(); i < pSize; i++)
				{
					RSQueryArg arg = args.get(i);
					if (RSQueryArgHelper.getArgName(arg).Equals(name))
					{
						TypedArgValue typedValueArgValue = RSQueryArgHelper.getTypedValueArgValue(arg, type);
						if (typedValueArgValue.isNone())
						{
							return TypedSqlValues.EMPTY;
						}
						else if (typedValueArgValue.isValue())
						{
							return ExprTypes.getTypedSqlValues(typedValueArgValue.asValue());
						}
						else
						{
							throw Err.errM(typedValueArgValue);
						}
					}
				}
			}
			throw ODLSqlErr.err();
		}

		virtual public object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		/// <summary>
		/// Joins the values in order with ", ", so a single value is returned as is, and an empty
		/// array or a none value gives null.
		/// </summary>
		private static string tryGetArgValue(RSQueryArgs args, string name, ParamDataType typeOrNull)
		{
			if (typeOrNull == null)
			{
				return null;
			}
			else
			{
				int i, pSize;

				for (i = 0, pSize = args.size(); i < pSize; i++)
				{
					RSQueryArg arg = args.get(i);
					string argName = RSQueryArgHelper.getArgName(arg);
					if (argName.Equals(name))
					{
						RSQueryArgValue /*OrNull*/ valueArgValue = RSQueryArgHelper.getValueArgValue(arg, typeOrNull);
						if (valueArgValue.isNone())
						{
							return null;
						}
						else if (valueArgValue.isValue())
						{
							DataValueArray values = valueArgValue.asValue();
							int _size;
							if ((_size = values.size()) > 0)
							{
								string buf = values.get(0);
								int index;
								for (index = 1; index < _size; index++)
								{
									buf = new System.Text.StringBuilder().Append(buf).Append(", ").Append(values.get(index)).ToString();
								}
								return buf;
							}
							return null;
						}
						else
						{
							throw Err.errM(valueArgValue);
						}
					}
				}
				// Reached when no argument in the list carries the requested name.
				throw ODLSqlErr.err();
			}
		}
	}
}
