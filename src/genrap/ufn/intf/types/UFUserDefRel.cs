/*
 * Holds an immutable record of an identifier, a name, a second name and a UserDefRel value, all of
 * which must be non-null. Instances come only from create, which checks each argument before
 * calling the private constructor. The set methods copy the other three fields into a fresh
 * instance, so a value never changes after it is built. Equals and eq compare field by field, the
 * strings by string equality and the rel through its own eq, while GetHashCode computes a hash
 * once and keeps it in a cached field.
 */
using System;

namespace genrap.ufn.intf.types { 
  public class UFUserDefRel : schema.runtime.datatypes.ImmObject {

		private UFUserDefRel(System.String ident, System.String name, System.String nameBkw, genrap.odl.intf.types.expr.UserDefRel rel)
		{
			// Zero marks the hash as not yet computed; GetHashCode fills it in on the first call.
			@hash = 0;
			this.@ident = ident;
			this.@name = name;
			this.@nameBkw = nameBkw;
			this.@rel = rel;
		}

		public static UFUserDefRel create(System.String ident, System.String name, System.String nameBkw, genrap.odl.intf.types.expr.UserDefRel rel)
		{
			// Each ensure runs before construction, so a null argument fails here and no partly
			// filled instance is ever created.
			schema.runtime.err.SchemaException.ensure(ident != null);
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(nameBkw != null);
			schema.runtime.err.SchemaException.ensure(rel != null);
			return new UFUserDefRel(ident, name, nameBkw, rel);
		}

		public virtual System.String getIdent()
		{
			return ident;
		}

		public virtual System.String getName()
		{
			return name;
		}

		public virtual System.String getNameBkw()
		{
			return nameBkw;
		}

		public virtual genrap.odl.intf.types.expr.UserDefRel getRel()
		{
			return rel;
		}

		/// <summary>
		/// Returns a new instance with only ident replaced; the receiver is left as it was, and the
		/// copy starts with an uncomputed hash.
		/// </summary>
		public virtual  UFUserDefRel setIdent(System.String ident)
		{
			schema.runtime.err.SchemaException.ensure(ident != null);
			return new UFUserDefRel(ident, name, nameBkw, rel);
		}

		public virtual  UFUserDefRel setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new UFUserDefRel(ident, name, nameBkw, rel);
		}

		public virtual  UFUserDefRel setNameBkw(System.String nameBkw)
		{
			schema.runtime.err.SchemaException.ensure(nameBkw != null);
			return new UFUserDefRel(ident, name, nameBkw, rel);
		}

		public virtual  UFUserDefRel setRel(genrap.odl.intf.types.expr.UserDefRel rel)
		{
			schema.runtime.err.SchemaException.ensure(rel != null);
			return new UFUserDefRel(ident, name, nameBkw, rel);
		}

		public override bool Equals(System.Object obj)
		{
			// The type test rejects null and other types before the cast, so eq only ever receives
			// a UFUserDefRel from here.
			return (obj is UFUserDefRel) && eq((UFUserDefRel)obj);
		}

		public virtual bool eq(UFUserDefRel obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object)obj)
				return true;
			// The && chain stops at the first field that differs; the helpers treat two null
			// fields as equal and a single null as unequal.
			return eqIdent(this, obj) && eqName(this, obj) && eqNameBkw(this, obj) && eqRel(this, obj);
		}

		private static bool eqIdent(UFUserDefRel o1, UFUserDefRel o2)
		{
			System.String v1 = o1.getIdent();
			System.String v2 = o2.getIdent();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !((System.String)v1).Equals(v2)) return false;	}

			return true;
		}

		private static bool eqName(UFUserDefRel o1, UFUserDefRel o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !((System.String)v1).Equals(v2)) return false;	}

			return true;
		}

		private static bool eqNameBkw(UFUserDefRel o1, UFUserDefRel o2)
		{
			System.String v1 = o1.getNameBkw();
			System.String v2 = o2.getNameBkw();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !((System.String)v1).Equals(v2)) return false;	}

			return true;
		}

		/// <summary>
		/// rel is compared with its eq rather than Equals, so equality of this record follows
		/// whatever UserDefRel.eq decides.
		/// </summary>
		private static bool eqRel(UFUserDefRel o1, UFUserDefRel o2)
		{
			genrap.odl.intf.types.expr.UserDefRel v1 = o1.getRel();
			genrap.odl.intf.types.expr.UserDefRel v2 = o2.getRel();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !v1.eq(v2)) return false;	}

			return true;
		}

		public override System.String ToString()
		{
            System.Text.StringBuilder result = new System.Text.StringBuilder();

			result.Append("{");
			result.Append("ident=");  result.Append(getIdent());  result.Append(", ");
			result.Append("name=");  result.Append(getName());  result.Append(", ");
			result.Append("nameBkw=");  result.Append(getNameBkw());  result.Append(", ");
			result.Append("rel=");  result.Append(getRel());
			result.Append("}");

			return result.ToString() ;
		}

		private const int TYPE_HASH = - 3490960;

		private int hash;

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;

				// Each field's hash is offset by its own constant before the XOR, so swapping
				// equal values between ident and name generally changes the result; the additions
				// wrap on overflow in the default unchecked context.
				h ^= ident.GetHashCode() + -1605243232;     
				h ^= name.GetHashCode() + -605825061;     
				h ^= nameBkw.GetHashCode() + -681747597;     
				h ^= rel.GetHashCode() + 1227387209;     

				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		/// <summary>
		/// Set once by the constructor; being readonly keeps the object immutable, which is what
		/// lets the hash be cached.
		/// </summary>
		private readonly System.String @ident;
		private readonly System.String @name;
		private readonly System.String @nameBkw;
		private readonly genrap.odl.intf.types.expr.UserDefRel @rel;
	}
}
