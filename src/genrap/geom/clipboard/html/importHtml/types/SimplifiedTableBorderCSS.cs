/*
 * Holds an immutable set of four optional border styles, one for each of the top, right, bottom
 * and left sides, any of which may be null. create stores them without checks, and each set method
 * returns a new instance with one side replaced. eq compares side by side, with a null side equal
 * only to another null side. GetHashCode caches an XOR of one term per side.
 */
using System;
using schema.runtime.datatypes;
using Vjsharp = com.ms.vjsharp.cor;
using Vjslang = com.ms.vjsharp.lang;

namespace genrap.geom.clipboard.html.importHtml.types {
	[Vjsharp.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SimplifiedTableBorderCSS : ImmObject {
		
		/// <summary>
		/// The hash seed, and also the value stored whenever the computed hash is 0.
		/// </summary>
		private const int TYPE_HASH = -1560023135;
		
		/// <summary>
		/// Cached hash, 0 until first computed. Instances from set methods start over at 0.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Any of the four sides may be null, meaning no style was given for that side.
		/// </summary>
		private readonly SimplifiedTableBorderCSSStyle top;
		
		private readonly SimplifiedTableBorderCSSStyle right;
		
		private readonly SimplifiedTableBorderCSSStyle bottom;
		
		private readonly SimplifiedTableBorderCSSStyle left;
		
		/*private*/ private SimplifiedTableBorderCSS(SimplifiedTableBorderCSSStyle top, SimplifiedTableBorderCSSStyle right, SimplifiedTableBorderCSSStyle bottom, SimplifiedTableBorderCSSStyle left) {
			this.hash = 0;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
			this.left = left;
		}
		
		/*public*/ public static SimplifiedTableBorderCSS create(SimplifiedTableBorderCSSStyle topOrNull, SimplifiedTableBorderCSSStyle rightOrNull, SimplifiedTableBorderCSSStyle bottomOrNull, SimplifiedTableBorderCSSStyle leftOrNull) {
			// No argument is required, so create(null, null, null, null) gives a valid instance
			// that is equal to any other all-null instance.
			return new SimplifiedTableBorderCSS(topOrNull, rightOrNull, bottomOrNull, leftOrNull);
		}
		
		/*public*/ public virtual SimplifiedTableBorderCSSStyle tryGetTop() {
			return this.top;
		}
		
		/*public*/ public virtual SimplifiedTableBorderCSSStyle tryGetRight() {
			return this.right;
		}
		
		/*public*/ public virtual SimplifiedTableBorderCSSStyle tryGetBottom() {
			return this.bottom;
		}
		
		/*public*/ public virtual SimplifiedTableBorderCSSStyle tryGetLeft() {
			return this.left;
		}
		
		/*public*/ public virtual SimplifiedTableBorderCSS setTop(SimplifiedTableBorderCSSStyle topOrNull) {
			// Returns a copy with only the top side replaced; the right, bottom and left
			// references are shared with this instance.
			return new SimplifiedTableBorderCSS(topOrNull, this.right, this.bottom, this.left);
		}
		
		/*public*/ public virtual SimplifiedTableBorderCSS setRight(SimplifiedTableBorderCSSStyle rightOrNull) {
			return new SimplifiedTableBorderCSS(this.top, rightOrNull, this.bottom, this.left);
		}
		
		/*public*/ public virtual SimplifiedTableBorderCSS setBottom(SimplifiedTableBorderCSSStyle bottomOrNull) {
			return new SimplifiedTableBorderCSS(this.top, this.right, bottomOrNull, this.left);
		}
		
		/*public*/ public virtual SimplifiedTableBorderCSS setLeft(SimplifiedTableBorderCSSStyle leftOrNull) {
			return new SimplifiedTableBorderCSS(this.top, this.right, this.bottom, leftOrNull);
		}
		
		/*public*/ public override Boolean Equals(System.Object obj) {
			// The type test runs first, so null and other types are unequal without reaching eq.
			return (((obj is SimplifiedTableBorderCSS) && this.eq((SimplifiedTableBorderCSS)((SimplifiedTableBorderCSS)obj))))?true:false;
		}
		
		/*public*/ public virtual Boolean eq(SimplifiedTableBorderCSS obj) {
			if ((System.Object)obj == null)
				return false;
			if (this  == obj)
				return true;
			// Compares top, right, bottom and left in that order and stops at the first side that
			// differs.
			return (((SimplifiedTableBorderCSS.eqTop(this, obj) && SimplifiedTableBorderCSS.eqRight(this, obj) && SimplifiedTableBorderCSS.eqBottom(this, obj))?true:false) && SimplifiedTableBorderCSS.eqLeft(this, obj));
		}
		
		/*private*/ private static Boolean eqTop(SimplifiedTableBorderCSS o1, SimplifiedTableBorderCSS o2) {
			// Both null is equal and one null is unequal; otherwise
			// SimplifiedTableBorderCSSStyle.eq decides. The other three helpers follow the same
			// rule.
			SimplifiedTableBorderCSSStyle v1 = o1.tryGetTop();
			SimplifiedTableBorderCSSStyle v2 = o2.tryGetTop();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((SimplifiedTableBorderCSSStyle)((SimplifiedTableBorderCSSStyle)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqRight(SimplifiedTableBorderCSS o1, SimplifiedTableBorderCSS o2) {
			SimplifiedTableBorderCSSStyle v1 = o1.tryGetRight();
			SimplifiedTableBorderCSSStyle v2 = o2.tryGetRight();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((SimplifiedTableBorderCSSStyle)((SimplifiedTableBorderCSSStyle)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqBottom(SimplifiedTableBorderCSS o1, SimplifiedTableBorderCSS o2) {
			SimplifiedTableBorderCSSStyle v1 = o1.tryGetBottom();
			SimplifiedTableBorderCSSStyle v2 = o2.tryGetBottom();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((SimplifiedTableBorderCSSStyle)((SimplifiedTableBorderCSSStyle)v2))))?true:false));
			}
		}
		
		/*private*/ private static Boolean eqLeft(SimplifiedTableBorderCSS o1, SimplifiedTableBorderCSS o2) {
			SimplifiedTableBorderCSSStyle v1 = o1.tryGetLeft();
			SimplifiedTableBorderCSSStyle v2 = o2.tryGetLeft();
			if ((System.Object)v1 == null) {
				return (((System.Object)v2 == null)?true:false);
			} else {
				return ((((!((System.Object)v2 == null) && v1.eq((SimplifiedTableBorderCSSStyle)((SimplifiedTableBorderCSSStyle)v2))))?true:false));
			}
		}
		
		/*public*/ public override System.String ToString() {
			// Debug form such as {top=..., right=..., bottom=..., left=...}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("top=");
			sb.append((System.Object)this.tryGetTop());
			sb.append(", ");
			sb.append("right=");
			sb.append((System.Object)this.tryGetRight());
			sb.append(", ");
			sb.append("bottom=");
			sb.append((System.Object)this.tryGetBottom());
			sb.append(", ");
			sb.append("left=");
			sb.append((System.Object)this.tryGetLeft());
			sb.append("}");
			return sb.ToString();
		}
		
		/*public*/ public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				// Each side XORs in its hash plus its own constant, or the constant alone when the
				// side is null, so an all-null border still gets a fixed hash.
				System.Int32 h = TYPE_HASH;
				h ^= ((!((System.Object)this.top == null))?this.top.GetHashCode() + 1227389445:1227389445);
				h ^= ((!((System.Object)this.right == null))?this.right.GetHashCode() + -1596780852:-1596780852);
				h ^= ((!((System.Object)this.bottom == null))?this.bottom.GetHashCode() + 1587274619:1587274619);
				h ^= ((!((System.Object)this.left == null))?this.left.GetHashCode() + -605881001:-605881001);
				// A computed 0 is replaced by TYPE_HASH so the cache test above does not take it
				// for a hash not yet computed.
				this.hash = ((h != 0)?h:TYPE_HASH);
			}
			return this.hash;
		}
		
		[Vjsharp.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[Vjsharp.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone() {
			// Shallow copy that shares the four side references and the cached hash; it comes
			// after the clone call, whose result is discarded.
			Vjslang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
