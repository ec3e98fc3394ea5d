/*
 * Holds an immutable pairing of a Condition with the Selector it qualifies. Instances are built
 * only through create, which rejects null for either part. The set methods leave the receiver
 * unchanged and return a new instance. Equality compares both parts through their own eq methods.
 * The hash is computed once from both parts and then cached.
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
	public class ConditionalSelector : ImmObject 
	{
		private const int TYPE_HASH = -1813325723;

		/// <summary>
		/// Cached hash, where zero means not yet computed. GetHashCode therefore never stores zero.
		/// </summary>
		private int hash;

		private readonly Condition condition;

		private readonly Selector actualSelector;

		/// <summary>
		/// Private so that create and the setters, which all reject null, are the only way in; both
		/// fields are therefore never null.
		/// </summary>
		private ConditionalSelector(Condition condition, Selector actualSelector)
		{
			hash = 0;
			this.condition = condition;
			this.actualSelector = actualSelector;
		}

		public static ConditionalSelector create(Condition condition, Selector actualSelector) {
			SchemaException.ensure(condition != null);
			SchemaException.ensure(actualSelector != null);
			return new ConditionalSelector(condition, actualSelector);
		}

		public virtual Condition getCondition() {
			return condition;
		}

		public virtual Selector getActualSelector() {
			return actualSelector;
		}

		/// <summary>
		/// Callers must keep the returned copy, because this instance's condition does not change.
		/// </summary>
		public virtual ConditionalSelector setCondition(Condition condition) {
			SchemaException.ensure(condition != null);
			return new ConditionalSelector(condition, actualSelector);
		}

		public virtual ConditionalSelector setActualSelector(Selector actualSelector) {
			SchemaException.ensure(actualSelector != null);
			return new ConditionalSelector(condition, actualSelector);
		}

		public override bool Equals(object obj) {
			return (((obj is ConditionalSelector)) && eq((ConditionalSelector)obj));
		}

		public virtual bool eq(ConditionalSelector obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The reference check is only a shortcut; field-wise comparison would give the same
			// answer.
			return (eqCondition(this, obj) && eqActualSelector(this, obj));
		}

		private static bool eqCondition(ConditionalSelector o1, ConditionalSelector o2) {
			Condition o1c = o1.getCondition();
			Condition o2c = o2.getCondition();
			// Null on both sides counts as equal, but since the fields are never null this comes
			// down to o1c.eq(o2c).
			return (o1c == null ? o2c == null : (o2c != null && o1c.eq(o2c)));
		}

		private static bool eqActualSelector(ConditionalSelector o1, ConditionalSelector o2) {
			Selector o1c = o1.getActualSelector();
			Selector o2c = o2.getActualSelector();
			return (o1c == null ? o2c == null : (o2c != null && o1c.eq(o2c)));
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("condition=");
			buf.append(getCondition());
			buf.append(", ");
			buf.append("actualSelector=");
			buf.append(getActualSelector());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode() {
			// The seed is XORed with each field's hash plus a fixed per-field offset. If the
			// result is zero, TYPE_HASH is stored instead, so the "not computed" marker is never
			// cached and the work is not redone on every call.
			if (hash == 0) {
				int x = TYPE_HASH;
				x ^= condition.GetHashCode() + -97590837;
				x ^= actualSelector.GetHashCode() + 1583647965;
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
