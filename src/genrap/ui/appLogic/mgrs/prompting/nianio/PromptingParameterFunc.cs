using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.mgrs.prompting.nianio.impl;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.ufn;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.nianio
{
	/// <summary>
	/// Default prompts for query parameters that have no prompt of their own: the prompt is
	/// required, always shown, editable and unlabelled (the dialog then shows the name).
	/// </summary>
	public class PromptingParameterFunc
	{
		/// <summary>
		/// A value parameter gets the language default of its type (PromptingArgFunc); a list
		/// parameter is editable, with its list default left unset and that value as the default
		/// of a new field.
		/// </summary>
		public static ParamPrompt getDefaultPrompt(string name, ParamDataType type, PromptingDefValConst dictionary)
		{
			DataType dt = type.getSimpleType();
			string defVal = PromptingArgFunc.getDefaultValue(dt, dictionary);
			ParamPromptType promptType;
			if (type.getList())
				promptType = ParamPromptType.mkValueList(dt, ListValueParamInKind.createEditable(), ListValueParamDefault.createNotSet(), NewListValueDefault.createVal(defVal));
			else
				promptType = ParamPromptType.mkSingleValue(dt, null, SingleValueParamDefault.createVal(defVal));
			return create(name, promptType);
		}

		/// <summary>
		/// An entity parameter lists every entity of its type; the entity's first default field
		/// (fieldsOrNull, from the user-friendly names) is shown for each, else none is and the
		/// list is sorted by primary key.
		/// </summary>
		public static ParamPrompt getDefaultPrompt(string name, EntityRef type, DefaultFields fieldsOrNull)
		{
			ValueExpr displayExpr = tryGetDisplayExpr(fieldsOrNull);
			return create(name, ParamPromptType.mkEntity(type, null, displayExpr));
		}

		/// <summary>
		/// Adds a default prompt for each value parameter that has none yet; existing prompts stay.
		/// </summary>
		public static ParameterPrompts addParameters(ParameterPrompts prompts, RSQueryValueParams valueParams, PromptingDefValConst dictionary)
		{
			foreach (RSQueryValueParams.Entry entry in valueParams.getAll())
			{
				if (!prompts.hasKey(entry.key))
					prompts = prompts.put(getDefaultPrompt(entry.key, entry.value, dictionary));
			}
			return prompts;
		}

		/// <summary>
		/// Adds a default prompt for each entity parameter that has none yet; existing prompts stay.
		/// </summary>
		public static ParameterPrompts addParameters(ParameterPrompts prompts, RSEntityParams entityParams, UFNames ufn)
		{
			foreach (RSEntityParams.Entry entry in entityParams.getAll())
			{
				if (!prompts.hasKey(entry.key))
				{
					EntityRef eRef = entry.value.getRef();
					prompts = prompts.put(getDefaultPrompt(entry.key, eRef, UFNFactory.create().tryGetEntityUFFields(ufn, eRef)));
				}
			}
			return prompts;
		}

		private static ParamPrompt create(string name, ParamPromptType type)
		{
			return ParamPrompt.create(name, true, null, null, ParamPromptCondition.createAllways(), ParamPromptCondition.createNever(), type);
		}

		/// <summary>
		/// An attribute field becomes the attribute read through its link path from the listed
		/// entity; an expression field is used only when it sits on the entity itself. Aggregated
		/// fields are skipped.
		/// </summary>
		private static ValueExpr tryGetDisplayExpr(DefaultFields fieldsOrNull)
		{
			if (fieldsOrNull == null)
				return null;
			for (int i = 0; i < fieldsOrNull.size(); i++)
			{
				DefaultField field = fieldsOrNull.get(i);
				ScalarLinkPath path = field.getLinkPath();
				if (!path.isSimple())
					continue;
				AttrOrExpr aore = field.getAttrOrExpr();
				if (aore.isAttr())
					return ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), aore.asAttr(), path.asSimple());
				if (aore.isExpr() && path.asSimple().size() == 0)
					return aore.asExpr().getExpr();
			}
			return null;
		}
	}
}
