/*
 * Holds the paste dialog's state, the currently selected clipboard format, as an immutable value
 * that the handler functions in PasteCmd receive and return. Changing it means calling
 * setClipFormat, which builds a new state instead of modifying this one.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.ui.appLogic.intf.types;

namespace genrap.ui.appLogic.mgrs.types
{
	public class PasteDialogState : ImmObject
	{
		private const int TYPE_HASH = -2131105866;
		private int hash;

		private readonly ClipDataFormat clipFormat;
		private PasteDialogState(ClipDataFormat clipFormat)
		{
			hash = 0;
			this.clipFormat = clipFormat;
		}
		/// <summary>
		/// Rejects a null format, as setClipFormat does, so every state carries a format.
		/// </summary>
		public static PasteDialogState create(ClipDataFormat clipFormat)
		{
			SchemaException.ensure(clipFormat != null);
			return new PasteDialogState(clipFormat);
		}

		public virtual ClipDataFormat getClipFormat()
		{
			return clipFormat;
		}
		public virtual PasteDialogState setClipFormat(ClipDataFormat clipFormat)
		{
			SchemaException.ensure(clipFormat != null);
			return new PasteDialogState(clipFormat);
		}
		public override bool Equals(object obj)
		{
			return obj is PasteDialogState && eq((PasteDialogState)obj);
		}
		public virtual bool eq(PasteDialogState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqClipFormat(this, obj);
		}

		/// <summary>
		/// Compares the formats with ClipDataFormat.eq rather than by reference.
		/// </summary>
		private static bool eqClipFormat(PasteDialogState o1, PasteDialogState o2)
		{
			ClipDataFormat a = o1.getClipFormat();
			ClipDataFormat b = o2.getClipFormat();
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}
		public override string ToString()
		{
			System.Text.StringBuilder a = new System.Text.StringBuilder();
			a.Append("{");
			a.Append("clipFormat=");
			a.Append(getClipFormat());
			a.Append("}");
			return a.ToString();
		}
		public override int GetHashCode()
		{
			// Computed once: the type constant is XORed with the format's hash plus a fixed
			// offset. A zero result is replaced by the constant so the cache check on zero still
			// works.
			if (hash == 0)
			{
				int a = -2131105866;
				a ^= clipFormat.GetHashCode() + -968299337;
				hash = ((a != 0) ? a : -2131105866);
			}
			return hash;
		}
	}
}
