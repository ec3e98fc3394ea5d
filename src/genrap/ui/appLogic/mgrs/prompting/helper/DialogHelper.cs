/*
 * Wraps models for the prompting dialogs. createCachedFilter puts a FilterModel under a
 * CachedModel that compares by equality. The bool-option methods wrap a model in BoolOptionFilter,
 * so each Boolean value becomes an option, negated first when asked. convertType maps a DataType
 * to its expression-creator return type by testing integer, boolean, decimal, string and datetime
 * in that order, and throws for any other type.
 */
using System;
using ocean.models;
using ocean.common;
using genrap.odl.intf.types.datatypes;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.helpers;
namespace genrap.ui.appLogic.mgrs.prompting.helper
{
	public class DialogHelper
	{

		public static Model createCachedFilter(Model m, Filter f)
		{
			return new CachedModel(new FilterModel(m, f), Comparators.getEqualsComparator());
		}

		public static Model getNegatedBoolOptionModel(Model boolM)
		{
			return getBoolOptionModel(boolM, true);
		}

		public static Model getBoolOptionModel(Model boolM)
		{
			return getBoolOptionModel(boolM, false);
		}

		private static Model getBoolOptionModel(Model boolM, bool negate)
		{
            return new FilterModel(boolM, new BoolOptionFilter(negate));
		}

		public class BoolOptionFilter : Filter
		{

			public readonly bool negated;

			/// <summary>
			/// The cast needs o to be a java.lang.Boolean, and any other type throws. Negation runs
			/// before getOption, so getOption sees the negated value.
			/// </summary>
			public virtual object filter(object o)
			{
				java.lang.Boolean _val = (java.lang.Boolean)o;
				if (negated)
				{
					_val = BoolOptionHelper.negate(_val);
				}
				return BoolOptionHelper.getOption(_val);
			}

			public BoolOptionFilter(bool negated)
			{
				this.negated = negated;
			}
		}

		public static ExpressionCreatorReturnType convertType(DataType paramType)
		{
			ExpressionCreatorReturnType resultType;
			if (paramType.isInteger())
			{
				resultType = ExpressionCreatorReturnType.createInteger();
			}
			else
			{
				if (paramType.isBoolean())
				{
					resultType = ExpressionCreatorReturnType.createBoolean();
				}
				else
				{
					if (paramType.isDecimal())
					{
						resultType = ExpressionCreatorReturnType.createDecimal();
					}
					else
					{
						if (paramType.isString())
						{
							resultType = ExpressionCreatorReturnType.createString();
						}
						else
						{
							if (paramType.isDatetime())
							{
								resultType = ExpressionCreatorReturnType.createDatetime();
							}
							else
							{
								// An error type throws Err.err() with no argument, while any other
								// unmatched type throws Err.errM with the type itself.
								if (paramType.isError())
								{
									throw Err.err();
								}
								else
								{
									throw Err.errM(paramType);
								}
							}
						}
					}
				}
			}
			return resultType;
		}
	}
}
