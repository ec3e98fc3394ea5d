using genrap.odl.intf.types.query;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{
	// STRUCT
	/**
	 * This type represents the pair of values
	 * that may be inserted in the symbol tables to
	 * provide default values for empty columns.
	 */
	public class DefaultField : ImmObject {
	     
		// HASHING
		private const int TYPE_HASH = -509350055;
		/// <summary>
		/// Cached hash code; 0 means not yet computed.
		/// </summary>
		private int hash;

		
		/**
		 * The column from which its value will be extracted
		 * to be shown as default for this one.
		 */
		private readonly AttrOrExpr attrOrExpr;

		/**
		 * The path leading to the extraction point: that is,
		 * from the physical root to the logical container
		 * of the source column.
		 */
		private readonly ScalarLinkPath linkPath;

		
		// MAIN CONSTRUCTOR.

		/**
		 * Local constructor.
		 */
		private DefaultField(AttrOrExpr attrOrExpr, ScalarLinkPath linkPath) {
			// Both fields are set only here, so a DefaultField never changes after creation.
			this.hash = 0;
			this.attrOrExpr = attrOrExpr;
			this.linkPath = linkPath;
		}
		
		/**
		 * Factory method.
		 * <br>
		 * <br>
		 * FIELDS' CONSTRAINTS:
		 * <br>
		 * <ul>
		 * <li> attrOrExpr != null
		 * <li> linkPath != null
		 * </ul>
		 */
		public static DefaultField create(AttrOrExpr attrOrExpr, ScalarLinkPath linkPath) {
			// Both parts of the pair are required; GetHashCode dereferences them without a null
			// check.
			SchemaException.ensure(attrOrExpr!=null);
			SchemaException.ensure(linkPath!=null);		
			return new DefaultField(attrOrExpr, linkPath);
		}

	     
		// ACCESSORS
		
		public virtual AttrOrExpr
		getAttrOrExpr() {
			return attrOrExpr;
		}

		public virtual ScalarLinkPath
		getLinkPath() {
			return linkPath;
		}
		
	     
		// WITHER ("FUNCTIONAL SETTERS")
		
		/**
		 * Constraints: <br>
		 * c1 = (attrOrExpr != null)
		 */
		public virtual DefaultField
		setAttrOrExpr(AttrOrExpr attrOrExpr) {
			SchemaException.ensure(attrOrExpr!=null);
			// Returns a new pair sharing the unchanged link path; this instance is left as it is.
			return new DefaultField(attrOrExpr: attrOrExpr, linkPath: linkPath);
		}

		/**
		 * Constraints: <br>
		 * c1 = (linkPath != null)
		 */
		public virtual DefaultField
		setLinkPath(ScalarLinkPath linkPath) {
			SchemaException.ensure(linkPath!=null);
			return new DefaultField(attrOrExpr: attrOrExpr, linkPath: linkPath);
		}
		
	     
		// EQUALITY
		
		public override bool Equals(object obj) {
			return obj is DefaultField
				&& eq((DefaultField) obj);
		}
		
		public virtual bool eq(DefaultField obj) {
			if (obj==null) return false;
			// Reference equality short-circuits the comparison of both parts.
			if ((object)this==(object)obj) return true;
			return
				eqAttrOrExpr(this, obj)
				&& eqLinkPath(this, obj)
				;
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqAttrOrExpr(DefaultField o1, DefaultField o2) {
			AttrOrExpr v1 = o1.getAttrOrExpr();
			AttrOrExpr v2 = o2.getAttrOrExpr();
			// Parts are compared with their own eq methods, so equality follows AttrOrExpr and
			// ScalarLinkPath semantics.
			return
				v1==null? v2==null : v2!=null && v1.eq(v2);
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqLinkPath(DefaultField o1, DefaultField o2) {
			ScalarLinkPath v1 = o1.getLinkPath();
			ScalarLinkPath v2 = o2.getLinkPath();
			return
				v1==null? v2==null : v2!=null && v1.eq(v2);
		}
		
	     
		// TOSTRING
		
		public override string
		ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("attrOrExpr="); buf.append((object)getAttrOrExpr());
			buf.append(", ");
			buf.append("linkPath="); buf.append((object)getLinkPath());
			buf.append("}");
			return buf.ToString();
		}

	     
		// HASHING LOGIC
		
		public override int
		GetHashCode() {
			if (hash==0) {
				int h = TYPE_HASH;
				// Per-field offsets keep swapped or equal part hashes from cancelling in the XOR.
				h ^= 1875149081 + attrOrExpr.GetHashCode();
				h ^= -305319793 + linkPath.GetHashCode();
				// A zero result is replaced by TYPE_HASH so 0 keeps meaning "not computed".
				hash = h!=0? h : TYPE_HASH;
			}
			return hash;
		}

	     
		// CLONE
		
		public new virtual object
		MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
