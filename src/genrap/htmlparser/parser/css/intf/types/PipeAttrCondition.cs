/*
 * Holds an immutable name/value attribute condition made of two required strings. create and the
 * setters reject null, and each setter returns a new instance. Equality compares the names first
 * and then the values, both with StringImpl.equals. The hash mixes both string hashes and caches
 * the result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.htmlparser.parser.css.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PipeAttrCondition : ImmObject 
	{
		private const int TYPE_HASH = -1231230212;

		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		private int hash;

		private readonly string name;

		private readonly string value;

		private PipeAttrCondition(string name, string value)
		{
			hash = 0;
			this.name = name;
			this.value = value;
		}

		public static PipeAttrCondition create(string name, string value) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(value != null);
			return new PipeAttrCondition(name, value);
		}

		public virtual string getName() {
			return name;
		}

		public virtual string getValue() {
			return value;
		}

		/// <summary>
		/// Keeps the current value and returns a new condition with the given name.
		/// </summary>
		public virtual PipeAttrCondition setName(string name) {
			SchemaException.ensure(name != null);
			return new PipeAttrCondition(name, value);
		}

		public virtual PipeAttrCondition setValue(string value) {
			SchemaException.ensure(value != null);
			return new PipeAttrCondition(name, value);
		}

		public override bool Equals(object obj) {
			return (((obj is PipeAttrCondition)) && eq((PipeAttrCondition)obj));
		}

		public virtual bool eq(PipeAttrCondition obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Both the name and the value must match; the value is checked only when the names are
			// equal.
			return (eqName(this, obj) && eqValue(this, obj));
		}

		private static bool eqName(PipeAttrCondition o1, PipeAttrCondition o2) {
			string o1c = o1.getName();
			string o2c = o2.getName();
			return (o1c == null ? o2c == null : (o2c != null && StringImpl.equals(o1c, o2c)));
		}

		private static bool eqValue(PipeAttrCondition o1, PipeAttrCondition o2) {
			string o1c = o1.getValue();
			string o2c = o2.getValue();
			return (o1c == null ? o2c == null : (o2c != null && StringImpl.equals(o1c, o2c)));
		}

		/// <summary>
		/// Produces "{name=N, value=V}".
		/// </summary>
		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("name=");
			buf.append(getName());
			buf.append(", ");
			buf.append("value=");
			buf.append(getValue());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode() {
			// The name and value get different offsets, so a condition with its name and value
			// swapped contributes differently to the XOR. Zero is replaced by TYPE_HASH so that it
			// is never cached.
			if (hash == 0) {
				int x = TYPE_HASH;
				x ^= StringImpl.hashCode(name) + -605825061;
				x ^= StringImpl.hashCode(value) + -1593319903;
				hash = x != 0 ? x : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
