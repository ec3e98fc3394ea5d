/*
 * Wraps a single required UFSchemaCompact in an immutable value whose equality delegates to that
 * schema's eq and whose hash is computed once and cached. create and setUfn both reject null, and
 * setUfn returns a new wrapper instead of changing this one.
 */
using System.Text;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.fileFormat {
	public class GenrapUfn : schema.runtime.datatypes.ImmObject{
		private static readonly int TYPE_HASH = - 1647147188;

		private int hash;

		/// <summary>
		/// Never null after create or setUfn, so GetHashCode can call it directly.
		/// </summary>
		private readonly genrap.ufn.intf.types.UFSchemaCompact ufn;

		private GenrapUfn(genrap.ufn.intf.types.UFSchemaCompact ufn) {

			hash = 0;
			this.ufn = ufn;
		}

		public static GenrapUfn create(genrap.ufn.intf.types.UFSchemaCompact ufn) {
			SchemaException.ensure(ufn != null);
			return new GenrapUfn(ufn);
		}

		public virtual genrap.ufn.intf.types.UFSchemaCompact getUfn() {
		return this.ufn;
		}

		public virtual GenrapUfn setUfn(genrap.ufn.intf.types.UFSchemaCompact ufn) {
			SchemaException.ensure(ufn != null);
			return new GenrapUfn(ufn);
		} 

		public override bool Equals(object obj) {
		return ((obj is GenrapUfn) && eq((GenrapUfn) obj));
		} 

		public virtual bool eq(GenrapUfn obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqUfn(this, obj);
		}

		/// <summary>
		/// Follows the same pattern as the other eq helpers: two nulls count as equal, one null as
		/// unequal, otherwise UFSchemaCompact.eq decides.
		/// </summary>
		private static bool eqUfn(GenrapUfn o1, GenrapUfn o2) {
			UFSchemaCompact o1Ufn = o1.getUfn();
			UFSchemaCompact o2Ufn = o2.getUfn();
			bool ret;
			if (o1Ufn == null) {
				if (o2Ufn != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2Ufn == null) || !o1Ufn.eq(o2Ufn)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("ufn=");
			sb.Append(getUfn());
			sb.Append("}");
			return (sb.ToString());
		}

		/// <summary>
		/// Caches the seed XOR (ufn hash + 1227390125); a zero result is replaced by TYPE_HASH so
		/// zero is never stored.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int tot = TYPE_HASH;
				tot = ((tot) ^ ((this.ufn.GetHashCode()) + 1227390125));
				hash = (tot != 0)?tot:TYPE_HASH;
			}
			return hash;
		} 

	} 
} 
