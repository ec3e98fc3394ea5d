/*
 * Wraps the ClipDataFormat given to the paste dialog as its input in an immutable value object.
 * The format is never null, equality is by value and the hash is lazily cached. setFormat returns
 * a new instance and leaves this one unchanged.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.ui.appLogic.intf.types;

namespace genrap.ui.appLogic.mgrs.types
{
	public class PasteDialogInputs : ImmObject
	{
		private const int TYPE_HASH = -1931156636;
		private int hash;

		private readonly ClipDataFormat format;
		private PasteDialogInputs(ClipDataFormat format)
		{
			hash = 0;
			this.format = format;
		}
		/// <summary>
		/// Null formats are rejected here and in setFormat, the only two ways to build an instance.
		/// </summary>
		public static PasteDialogInputs create(ClipDataFormat format)
		{
			SchemaException.ensure(format != null);
			return new PasteDialogInputs(format);
		}

		public virtual ClipDataFormat getFormat()
		{
			return format;
		}
		public virtual PasteDialogInputs setFormat(ClipDataFormat format)
		{
			SchemaException.ensure(format != null);
			return new PasteDialogInputs(format);
		}
		public override bool Equals(object obj)
		{
			return obj is PasteDialogInputs && eq((PasteDialogInputs)obj);
		}
		public virtual bool eq(PasteDialogInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqFormat(this, obj);
		}

		/// <summary>
		/// Compares formats with ClipDataFormat.eq rather than by reference.
		/// </summary>
		private static bool eqFormat(PasteDialogInputs o1, PasteDialogInputs o2)
		{
			ClipDataFormat a = o1.getFormat();
			ClipDataFormat b = o2.getFormat();
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}
		public override string ToString()
		{
			System.Text.StringBuilder a = new System.Text.StringBuilder();
			a.Append("{");
			a.Append("format=");
			a.Append(getFormat());
			a.Append("}");
			return a.ToString();
		}
		public override int GetHashCode()
		{
			// Starts from TYPE_HASH and XORs in the format's hash plus a fixed offset; format is
			// non-null because construction rejects null. A zero result is replaced by TYPE_HASH
			// so 0 keeps meaning not yet computed.
			if (hash == 0)
			{
				int a = TYPE_HASH;
				a ^= format.GetHashCode() + 1701724487;
				hash = ((a != 0) ? a : TYPE_HASH);
			}
			return hash;
		}
	}
}
