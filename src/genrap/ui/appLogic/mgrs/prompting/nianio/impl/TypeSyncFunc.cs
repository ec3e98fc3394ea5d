/*
 * Narrows the variant values used by the prompting code to a single case. Each method tests the
 * case it wants with the value's is-predicate and returns the result of the matching as-accessor.
 * The methods take one of four input types: PromptSetAdvanced and PromptingTypeDataFetchResult,
 * each with single, list and entity cases; ParamPromptType, with single value, entity and value
 * list cases; and ParameterInputValue, with five cases. If the value is another known case, the
 * method throws Err.err(). If it matches none of the tested cases, it is passed to Err.errM and
 * that result is thrown. No state is kept, so the methods can be called in any order.
 */
using ocean.common;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.reportschema.document;
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
	public class TypeSyncFunc
	{
		public static PromptSetSingleState asSingle(PromptSetAdvanced r)
		{
			PromptSetSingleState result;
			// Example: for a list value, isSingle is false and isList is true, so Err.err() is
			// thrown. Only when all three predicates are false is the value itself passed to
			// Err.errM.
			if (r.isSingle())
				result = r.asSingle();
			else if ((r.isList() || r.isEntity()))
				throw Err.err();
			else
				throw Err.errM(r);
			return result;
		}

		public static PromptSetList asList(PromptSetAdvanced r)
		{
			PromptSetList result;
			if (r.isList())
				result = r.asList();
			else if ((r.isSingle() || r.isEntity()))
				throw Err.err();
			else
				throw Err.errM(r);
			return result;
		}

		public static PrompSetEntity asEntity(PromptSetAdvanced r)
		{
			PrompSetEntity result;
			if (r.isEntity())
				result = r.asEntity();
			else if ((r.isList() || r.isSingle()))
				throw Err.err();
			else
				throw Err.errM(r);
			return result;
		}

		public static PromptSetFromStaticList asEditableValueList(ParameterInputValue input)
		{
			// For ParameterInputValue, the other four known cases are rejected before the wanted
			// case is tested. The order of checks differs from the PromptSetAdvanced methods, but
			// each case ends the same way.
			if ((input.isBooleanValue() || input.isSingleValue() || input.isSingleValueFromList() || input.isEntityValue()))
				throw Err.err();
			PromptSetFromStaticList result;
			if (input.isEditableValueList())
				result = input.asEditableValueList();
			else
				throw Err.errM(input);
			return result;
		}

		public static EntityInput asEntityValue(ParameterInputValue input)
		{
			if ((input.isBooleanValue() || input.isSingleValue() || input.isSingleValueFromList() || input.isEditableValueList()))
				throw Err.err();
			EntityInput result;
			if (input.isEntityValue())
				result = input.asEntityValue();
			else
				throw Err.errM(input);
			return result;
		}

		public static BooleanValueInput asBooleanValue(ParameterInputValue input)
		{
			if ((input.isSingleValueFromList() || input.isEditableValueList() || input.isSingleValue() || input.isEntityValue()))
				throw Err.err();
			BooleanValueInput result;
			if (input.isBooleanValue())
				result = input.asBooleanValue();
			else
				throw Err.errM(input);
			return result;
		}

		public static SingleValueFromListInput asSingleValueFromList(ParameterInputValue input)
		{
			if ((input.isBooleanValue() || input.isEditableValueList() || input.isSingleValue() || input.isEntityValue()))
				throw Err.err();
			SingleValueFromListInput result;
			if (input.isSingleValueFromList())
				result = input.asSingleValueFromList();
			else
				throw Err.errM(input);
			return result;
		}

		public static SingleValueInput asSingleValue(ParameterInputValue input)
		{
			if ((input.isBooleanValue() || input.isEditableValueList() || input.isSingleValueFromList() || input.isEntityValue()))
				throw Err.err();
			SingleValueInput result;
			if (input.isSingleValue())
				result = input.asSingleValue();
			else
				throw Err.errM(input);
			return result;
		}

		/// <summary>
		/// This overload takes a ParamPromptType, whose tested cases are single value, entity and
		/// value list; asValueList below handles the list case.
		/// </summary>
		public static SingleValueParamPrompt asSingleValue(ParamPromptType type)
		{
			SingleValueParamPrompt result;
			if (type.isSingleValue())
				result = type.asSingleValue();
			else if ((type.isEntity() || type.isValueList()))
				throw Err.err();
			else
				throw Err.errM(type);
			return result;
		}

		public static EntityParamPrompt asEntity(ParamPromptType type)
		{
			EntityParamPrompt result;
			if (type.isEntity())
				result = type.asEntity();
			else if ((type.isSingleValue() || type.isValueList()))
				throw Err.err();
			else
				throw Err.errM(type);
			return result;
		}

		public static ListValueParamPrompt asValueList(ParamPromptType type)
		{
			ListValueParamPrompt result;
			if (type.isValueList())
				result = type.asValueList();
			else if ((type.isSingleValue() || type.isEntity()))
				throw Err.err();
			else
				throw Err.errM(type);
			return result;
		}

		/// <summary>
		/// These overloads share names with the PromptSetAdvanced methods above, so the argument's
		/// static type decides which one C# picks.
		/// </summary>
		public static PromptingSVTypeDataFetchResult asSingle(PromptingTypeDataFetchResult t)
		{
			PromptingSVTypeDataFetchResult result;
			if (t.isSingle())
				result = t.asSingle();
			else if ((t.isList() || t.isEntity()))
				throw Err.err();
			else
				throw Err.errM(t);
			return result;
		}

		public static StaticListData asList(PromptingTypeDataFetchResult t)
		{
			StaticListData result;
			if (t.isList())
				result = t.asList();
			else if ((t.isSingle() || t.isEntity()))
				throw Err.err();
			else
				throw Err.errM(t);
			return result;
		}

		public static PromptingEVTypeDataFetchResult asEntity(PromptingTypeDataFetchResult t)
		{
			PromptingEVTypeDataFetchResult result;
			if (t.isEntity())
				result = t.asEntity();
			else if ((t.isSingle() || t.isList()))
				throw Err.err();
			else
				throw Err.errM(t);
			return result;
		}
	}
}
