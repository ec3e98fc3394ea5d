using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.mgrs.prompting.nianio;
using genrap.ui.appLogic.mgrs.prompting.nianio.impl;
using genrap.ui.appLogic.mgrs.prompting.types;

namespace genrap.ui.appLogic.mgrs.prompting.dialogs
{
	/// <summary>
	/// Parameter helpers for code outside the prompting dialog: default prompts, the query a
	/// prompt runs to fill its lists, and the set of parameter names the prompting data source
	/// waits on.
	/// </summary>
	public class ParamFunc
	{
		public static ParamPrompt getDefaultPrompt(string name, ParamDataType type, PromptingDefValConst dictionary)
		{
			return PromptingParameterFunc.getDefaultPrompt(name, type, dictionary);
		}

		public static ParamPrompt getDefaultPrompt(string name, EntityRef type, DefaultFields fieldsOrNull)
		{
			return PromptingParameterFunc.getDefaultPrompt(name, type, fieldsOrNull);
		}

		/// <summary>
		/// The fixed query the prompt runs, with only the parameters it depends on.
		/// </summary>
		public static RSQuery createQuery(ParamPrompt prompt, ODDLSchema oddl, RSQueryValueParams valueParams, RSEntityParams entityParams, SchemaPrivilegesOption privileges)
		{
			return PromptingQueryFunc.createQuery(prompt, oddl, valueParams, entityParams, privileges);
		}

		/// <summary>
		/// The names of all entity and value parameters as one key set.
		/// </summary>
		public static ParameterKeySet asKeys(RSEntityParams entityParams, RSQueryValueParams valueParams)
		{
			ParameterKeySet keys = ParameterKeySet.EMPTY;
			foreach (RSEntityParams.Entry entry in entityParams.getAll())
				keys = keys.put(ParamKeyEntry.create(entry.key));
			foreach (RSQueryValueParams.Entry entry in valueParams.getAll())
				keys = keys.put(ParamKeyEntry.create(entry.key));
			return keys;
		}
	}
}
