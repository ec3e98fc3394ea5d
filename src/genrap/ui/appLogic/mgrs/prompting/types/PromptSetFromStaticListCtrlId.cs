/*
 * Immutable identifier with two values, input or list; each value is a shared singleton, and
 * equality, hashing and text depend only on the variant number 0 or 1.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types

{
	/// <summary>
	/// komponenty, które będą wychwytywały komunikaty sterujące od innych komponentów<br />
	/// Lista komponentów sterowanych przez listPrompt fromStaticList
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetFromStaticListCtrlId
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -719301286;
		/// <summary>
		/// The constructor is private and only these two instances exist, so createInput and
		/// createList return the same object on every call.
		/// </summary>
		private static readonly PromptSetFromStaticListCtrlId CONST_INPUT = new PromptSetFromStaticListCtrlId(0);
		private static readonly PromptSetFromStaticListCtrlId CONST_LIST = new PromptSetFromStaticListCtrlId(1);
		private readonly int variant;

		private PromptSetFromStaticListCtrlId(
			int variant)
		
		{
			this.variant = variant;
		}

		/// <summary>
		/// Okienko z regionem w kontrolowanym dokumencie
		/// </summary>
		public static PromptSetFromStaticListCtrlId createInput()
		
		{
			return PromptSetFromStaticListCtrlId.CONST_INPUT;
		}

		/// <summary>
		/// Okienko z rozwijaną w górę listą
		/// </summary>
		public static PromptSetFromStaticListCtrlId createList()
		
		{
			return PromptSetFromStaticListCtrlId.CONST_LIST;
		}

		/// <summary>
		/// Checks that the tag is input or list and throws with this identifier attached otherwise.
		/// </summary>
		public virtual void match()
		
		{
			do {
				if (isInput()) {
				} else if (isList()) {
				} else {
					throw ocean.common.Err.errM(this);
				}
			} while (false);
		}

		public virtual bool isInput()
		
		{
			return variant == 0;
		}

		public virtual bool isList()
		
		{
			return variant == 1;
		}

		public override string ToString()
		
		{
			if (isInput()) {
				return "input";
			} else if (isList()) {
				return "list";
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}

		/// <summary>
		/// Compares tags, so any two instances of the same variant are equal; null is unequal.
		/// </summary>
		public virtual bool eq(PromptSetFromStaticListCtrlId obj)
		
		{
			return obj != null && variant == obj.variant;
		}

		public override bool Equals(object obj)
		
		{
			return obj is PromptSetFromStaticListCtrlId && eq((PromptSetFromStaticListCtrlId)obj);
		}

		public override int GetHashCode()
		
		{
			// Addition binds before XOR: input gives 1601 ^ -719301286, and list gives
			// 1*(1-79)+1601 = 1523, XORed with the same constant.
			return variant * (variant - 79) + 1601 ^ -719301286;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
