/*
 * Holds an immutable condition around one required string value. Instances come only from create
 * or setValue, which both reject null. Equality is string equality on the value, and the hash is
 * derived from it once and then cached.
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
	public class PseudoClassCondition : ImmObject 
	{
		private const int TYPE_HASH = -823973887;

		/// <summary>
		/// Cached hash; zero means not yet computed.
		/// </summary>
		private int hash;

		private readonly string value;

		private PseudoClassCondition(string value)
		{
			hash = 0;
			this.value = value;
		}

		public static PseudoClassCondition create(string value) {
			SchemaException.ensure(value != null);
			return new PseudoClassCondition(value);
		}

		public virtual string getValue() {
			return value;
		}

		/// <summary>
		/// Ignores the current value and builds a new condition from the argument.
		/// </summary>
		public virtual PseudoClassCondition setValue(string value) {
			SchemaException.ensure(value != null);
			return new PseudoClassCondition(value);
		}

		public override bool Equals(object obj) {
			return (((obj is PseudoClassCondition)) && eq((PseudoClassCondition)obj));
		}

		public virtual bool eq(PseudoClassCondition obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqValue(this, obj);
		}

		private static bool eqValue(PseudoClassCondition o1, PseudoClassCondition o2) {
			string o1c = o1.getValue();
			string o2c = o2.getValue();
			return (o1c == null ? o2c == null : (o2c != null && StringImpl.equals(o1c, o2c)));
		}

		/// <summary>
		/// Produces "{value=V}".
		/// </summary>
		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("value=");
			buf.append(getValue());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode() {
			// XORs the seed with the value's StringImpl hash plus an offset. A zero result is
			// stored as TYPE_HASH.
			if (hash == 0) {
				int x = TYPE_HASH;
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
