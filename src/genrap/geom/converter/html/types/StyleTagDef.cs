/*
 * Pairs a Names list with a CSSParams block as one immutable style definition. create and the two
 * setters refuse null parts before calling the private constructor, and each setter returns a new
 * definition with one part replaced. eq compares the names list and the CSS parameters through
 * their own eq methods. GetHashCode mixes the hash codes of both parts once and caches the result.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.geom.converter.html.types {

    public class StyleTagDef : ImmObject {

		private const int TYPE_HASH = unchecked((int)0x5277d6fc);
		
		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly Names names;
		private readonly CSSParams cssParams;

		StyleTagDef(Names names, 
					CSSParams cssParams) {
			hash = 0;
			this.names = names;
			this.cssParams = cssParams;
		} 


		
		public static StyleTagDef create(Names names, 
										 CSSParams cssParams) {
			SchemaException.ensure(names != null);
			SchemaException.ensure(cssParams != null);
			return new StyleTagDef(names, 
								cssParams);
		}

	
		public virtual Names getNames() {
			return names;
		}

		public virtual CSSParams getCssParams() {
			return cssParams;
		}
	
		

		public virtual StyleTagDef setNames(Names names) {
			SchemaException.ensure(names != null);
			return new StyleTagDef(names, 
								cssParams);
		}

		public virtual StyleTagDef setCssParams(CSSParams cssParams) {
			SchemaException.ensure(cssParams != null);
			return new StyleTagDef(names, 
								cssParams);
		}


		

		public override bool Equals(System.Object obj) {
			return obj is StyleTagDef && eq((StyleTagDef) obj);
		}


		public virtual bool eq(StyleTagDef obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Both parts must match, and each helper treats two nulls as equal.
			return eqNames(this, obj) && eqCssParams(this, obj);
		}


		private static bool eqNames(StyleTagDef o1, StyleTagDef o2) {
			Names value1 = o1.getNames();
			Names value2 = o2.getNames();
			return (value1 == null) ? value2 == null : (value2 != null && value1.eq(value2));
		}


		private static bool eqCssParams(StyleTagDef o1, StyleTagDef o2) {
			CSSParams value1 = o1.getCssParams();
			CSSParams value2 = o2.getCssParams();
			return (value1 == null) ? value2 == null : (value2 != null && value1.eq(value2));
		}
		

		/// <summary>
		/// Prints as {names=[...], cssParams=...}, with each part written by its own ToString.
		/// </summary>
		public override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("names=");
			buf.Append(getNames());
			buf.Append(", ");
			buf.Append("cssParams=");
			buf.Append(getCssParams());
			buf.Append("}");
			return buf.ToString();
		}

	

		public override int GetHashCode() {
			if (hash == 0) {
				// The local hash shadows the field. The type constant is XORed with each part's
				// hash plus a fixed offset, and a zero result is replaced by the type constant so
				// the cache test stays meaningful.
				int hash = TYPE_HASH;
				hash ^= names.GetHashCode() + unchecked((int)0xa09723f8);
				hash ^= cssParams.GetHashCode() + unchecked((int)0x7fa00e19);
				
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}

		
		public new virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
