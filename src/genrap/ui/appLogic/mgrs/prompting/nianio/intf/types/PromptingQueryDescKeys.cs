namespace genrap.ui.appLogic.mgrs.prompting.nianio.intf.types {
	/// <summary>
	/// The names that the prompt's fetch query gives its default and list vars and iterators; the
	/// query builder and the parser of the fetched tree read the same names, so each only has to
	/// differ from the others and from PromptingQueryFunc's own prefixes.
	/// </summary>
	public class PromptingQueryDescKeys {
		public const System.String SVDEF_PREFIX = "svdef_";
		public const System.String SVFROMLIST_PREFIX = "svlist_";
		public const System.String LVDEFNEW_PREFIX = "lvdefnew_";
		public const System.String LVDEFSEL_PREFIX = "lvdefsel_";
	}
}
