/*
 * Holds a tagged union that is either a StyleRule (variant 0) or an ImportRule (variant 1), with
 * the payload stored as an object. The create functions pick the tag, and the mk functions first
 * build the payload from its parts. Callers test with isStyleRule or isImportRule before calling
 * the matching as method, which fails through SchemaException.ensure on the wrong variant.
 * Equality requires the same tag and Equals-equal payloads. The hash is derived from the tag and
 * the payload and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.convertschema;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.htmlparser.parser.css.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Rule : ImmObject 
	{
		private const int TYPE_HASH = 2558748;

		private int hash;

		/// <summary>
		/// 0 means StyleRule and 1 means ImportRule, set only by the two create methods.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		/// <summary>
		/// Private, so every instance comes from a create method with a known tag. The null check
		/// makes value always present.
		/// </summary>
		private Rule(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static Rule createStyleRule(StyleRule value) {
			return new Rule(0, value);
		}

		public static Rule createImportRule(ImportRule value) {
			return new Rule(1, value);
		}

		public static Rule mkStyleRule(Selectors selectors, StyleDeclaration declaration, MediaList mediaList) {
			return createStyleRule(StyleRule.create(selectors, declaration, mediaList));
		}

		public static Rule mkImportRule(string uri, MediaList mediaList) {
			return createImportRule(ImportRule.create(uri, mediaList));
		}

		public virtual bool isStyleRule() {
			return variant == 0;
		}

		/// <summary>
		/// Call only after isStyleRule returns true; otherwise ensure fails before the cast.
		/// </summary>
		public virtual StyleRule asStyleRule() {
			SchemaException.ensure(isStyleRule());
			return (StyleRule)value;
		}

		public virtual bool isImportRule() {
			return variant == 1;
		}

		public virtual ImportRule asImportRule() {
			SchemaException.ensure(isImportRule());
			return (ImportRule)value;
		}

		/// <summary>
		/// Returns for both known variants. Since every instance has tag 0 or 1, the Err.errM throw
		/// is not reached through the shown factories.
		/// </summary>
		public virtual void match() {
			if (isStyleRule()) {
				return;
			}
			if (isImportRule()) {
				return;
			}
			throw Err.errM(this);
		}

		public virtual void matchUnpack() {
			if (isStyleRule()) {
				StyleRule styleRule = asStyleRule();
				return;
			}
			if (isImportRule()) {
				ImportRule importRule = asImportRule();
				return;
			}
			throw Err.errM(this);
		}

		public override string ToString() {
			if (isStyleRule()) {
				return new StringBuffer().append("styleRule(").append(asStyleRule()).append(")").ToString();
			}
			if (isImportRule()) {
				return new StringBuffer().append("importRule(").append(asImportRule()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(Rule obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The tag is compared first, so a style rule never equals an import rule. Payloads are
			// then compared through their own Equals.
			return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(object obj) {
			return (((obj is Rule)) && eq((Rule)obj));
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// Gives each tag its own base: variant 0 yields 1601, and variant 1 yields
				// 1*(1-79)+1601 = 1523. The payload hash is then XORed in.
				int x = variant * (variant - 79) + 1601;
				if (value != null) {
					int b = x;
					if (value is string) {
						x = b ^ StringImpl.hashCode((string)value);
					}
					else {
						x = b ^ ObjectImpl.hashCode(value);
					}
				}
				else {
					x ^= TYPE_HASH;
				}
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
