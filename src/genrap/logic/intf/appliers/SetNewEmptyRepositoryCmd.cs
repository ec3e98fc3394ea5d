/*
 * Carries one non-null label string as an immutable value. create and setLabel reject null, and
 * equality compares the label by content. The hash derived from the label is cached after the
 * first call.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class SetNewEmptyRepositoryCmd : ImmObject
	{
	
		private const int TYPE_HASH = -1336719391;

		/// <summary>
		/// hashCode jest liczony lazy, gdy wynosi 0
		/// jest to przepisane na TYPE_HASH
		/// </summary>
		private int hash;

		private readonly string label;

		/// <summary>
		/// Private, so the label has always passed the null check in create or setLabel.
		/// </summary>
		private SetNewEmptyRepositoryCmd(string label)
		{
			this.hash = 0;
			this.label = label;
		}

		public static SetNewEmptyRepositoryCmd create(string label)
		{
			SchemaException.ensure((label != null));
			return new SetNewEmptyRepositoryCmd(label);
		}

		public virtual string getLabel()
		{
			return label;
		}

		/// <summary>
		/// Returns a new command with the given label; this instance keeps its own label.
		/// </summary>
		public virtual SetNewEmptyRepositoryCmd setLabel(string label)
		{
			SchemaException.ensure((label != null));
			return new SetNewEmptyRepositoryCmd(label);
		}

		public override bool Equals(object obj)
		{
			return (obj is SetNewEmptyRepositoryCmd && eq((SetNewEmptyRepositoryCmd)obj));
		}

		public virtual bool eq(SetNewEmptyRepositoryCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqLabel(this, obj));
		}

		/// <summary>
		/// Labels compare by content through StringImpl.equals. Two null labels count as equal, and
		/// one null counts as unequal.
		/// </summary>
		private static bool eqLabel(SetNewEmptyRepositoryCmd o1, SetNewEmptyRepositoryCmd o2)
		{
			string v1 = o1.getLabel();
			string v2 = o2.getLabel();
			return (v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, (object)v2)));
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("label=");
			// The label is appended as plain text, so a label of main prints as {label=main}.
			buf.append(getLabel());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = TYPE_HASH;
				// StringImpl.hashCode of the label plus the constant is XORed with TYPE_HASH. A
				// result of 0 becomes TYPE_HASH on the next line.
				v = v ^ StringImpl.hashCode(label) + -1602565212;
				this.hash = (v != 0 ? v : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy that hides object.MemberwiseClone. The label reference and the
		/// cached hash are copied unchanged.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
