/*
 * Immutable command that wraps one non-null UFSchemaElems value. It is built through create and
 * changed only by setElems, which returns a new command instead of altering this one. Equality
 * defers to the wrapped value's eq, and the hash code is derived from that value once and then
 * cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.logic.intf.appliers
{
	
	public class AutoSetUFNamesCmd : ImmObject {
		private const int TYPE_HASH = 659196630;
		private int hash;
		
		private readonly genrap.ufn.intf.types.UFSchemaElems elems;
		
		private AutoSetUFNamesCmd(genrap.ufn.intf.types.UFSchemaElems elems) {
			hash = 0;
			this.elems = elems;
		}
		
		/// <summary>
		/// Rejects null through SchemaException.ensure; this is the only public way to build the
		/// command.
		/// </summary>
		public static genrap.logic.intf.appliers.AutoSetUFNamesCmd create(genrap.ufn.intf.types.UFSchemaElems elems) {
			SchemaException.ensure((elems != null));
			return new AutoSetUFNamesCmd(elems);
		}
		
		public virtual genrap.ufn.intf.types.UFSchemaElems getElems() {
			return this.elems;
		}
		
		/// <summary>
		/// Uses nothing from the receiver, since elems is the only field, so this behaves exactly
		/// like create(elems).
		/// </summary>
		public virtual genrap.logic.intf.appliers.AutoSetUFNamesCmd setElems(genrap.ufn.intf.types.UFSchemaElems elems) {
			SchemaException.ensure((elems != null));
			return new AutoSetUFNamesCmd(elems);
		}

		public override bool Equals(object obj) {
			return ((obj is genrap.logic.intf.appliers.AutoSetUFNamesCmd) && eq((genrap.logic.intf.appliers.AutoSetUFNamesCmd)obj));
		}
		
		/// <summary>
		/// Returns true for the same reference; otherwise the result is the wrapped values' eq,
		/// since elems is the only field.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.AutoSetUFNamesCmd obj) {
			if ((obj == null)) return false;
			if ((((object)this) == ((object)obj))) return true;
			return genrap.logic.intf.appliers.AutoSetUFNamesCmd.eqElems(this, obj);
		}
		
		private static bool eqElems(genrap.logic.intf.appliers.AutoSetUFNamesCmd o1, genrap.logic.intf.appliers.AutoSetUFNamesCmd o2) {
			genrap.ufn.intf.types.UFSchemaElems v1 = o1.getElems();
			genrap.ufn.intf.types.UFSchemaElems v2 = o2.getElems();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}

		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("elems=");
			sb.append(((object)this.getElems()));
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// The hash is TYPE_HASH XOR (hash of elems plus an offset), computed on the first call and
		/// then cached. A result of 0 stores TYPE_HASH instead, so the cache reads as filled.
		/// </summary>
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int i = TYPE_HASH;
				i ^= (this.elems.GetHashCode() + -1608699020);
				this.hash = ((i != 0) ? i : TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Returns a shallow copy from base.MemberwiseClone that shares the same elems object and
		/// cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(((object)this));
			return base.MemberwiseClone();
		}
	}
}
