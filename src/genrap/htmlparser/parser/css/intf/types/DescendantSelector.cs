/*
 * Holds an immutable pair of selectors: an ancestor selector and the actual selector it scopes.
 * create and both setters reject null, so neither field is ever null. Each setter returns a fresh
 * instance and keeps the other field as it was. eq compares the ancestor first and only then the
 * actual selector. The hash mixes both selectors once and caches the result.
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
	public class DescendantSelector : ImmObject 
	{
		/// <summary>
		/// Seed for GetHashCode, also used as the replacement when the mixed value is exactly zero.
		/// </summary>
		private const int TYPE_HASH = -1804577764;

		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;

		private readonly Selector ancestorSelector;

		private readonly Selector actualSelector;

		private DescendantSelector(Selector ancestorSelector, Selector actualSelector)
		{
			hash = 0;
			this.ancestorSelector = ancestorSelector;
			this.actualSelector = actualSelector;
		}

		public static DescendantSelector create(Selector ancestorSelector, Selector actualSelector) {
			SchemaException.ensure(ancestorSelector != null);
			SchemaException.ensure(actualSelector != null);
			return new DescendantSelector(ancestorSelector, actualSelector);
		}

		public virtual Selector getAncestorSelector() {
			return ancestorSelector;
		}

		public virtual Selector getActualSelector() {
			return actualSelector;
		}

		/// <summary>
		/// Returns a new instance with the same actual selector; this object stays as it was.
		/// </summary>
		public virtual DescendantSelector setAncestorSelector(Selector ancestorSelector) {
			SchemaException.ensure(ancestorSelector != null);
			return new DescendantSelector(ancestorSelector, actualSelector);
		}

		public virtual DescendantSelector setActualSelector(Selector actualSelector) {
			SchemaException.ensure(actualSelector != null);
			return new DescendantSelector(ancestorSelector, actualSelector);
		}

		public override bool Equals(object obj) {
			return (((obj is DescendantSelector)) && eq((DescendantSelector)obj));
		}

		public virtual bool eq(DescendantSelector obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The && short-circuits, so the actual selectors are not compared when the ancestors
			// already differ.
			return (eqAncestorSelector(this, obj) && eqActualSelector(this, obj));
		}

		private static bool eqAncestorSelector(DescendantSelector o1, DescendantSelector o2) {
			Selector o1c = o1.getAncestorSelector();
			Selector o2c = o2.getAncestorSelector();
			return (o1c == null ? o2c == null : (o2c != null && o1c.eq(o2c)));
		}

		private static bool eqActualSelector(DescendantSelector o1, DescendantSelector o2) {
			Selector o1c = o1.getActualSelector();
			Selector o2c = o2.getActualSelector();
			return (o1c == null ? o2c == null : (o2c != null && o1c.eq(o2c)));
		}

		/// <summary>
		/// Produces "{ancestorSelector=A, actualSelector=B}", where A and B are the nested
		/// selectors' own ToString output.
		/// </summary>
		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("ancestorSelector=");
			buf.append(getAncestorSelector());
			buf.append(", ");
			buf.append("actualSelector=");
			buf.append(getActualSelector());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode() {
			// Each selector's hash is offset by its own constant before XOR. Without the offsets,
			// swapping two equal-hashing selectors between the fields would give identical
			// contributions.
			if (hash == 0) {
				int x = TYPE_HASH;
				x ^= ancestorSelector.GetHashCode() + -1499315166;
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
