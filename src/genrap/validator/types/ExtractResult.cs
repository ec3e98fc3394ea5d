/*
 * Bundles the outcome of an extraction step as one immutable value: a new ERSchema together with
 * BadAttrs and BadEntities collections. create and each setX check their argument with
 * SchemaException.ensure and build a fresh instance through the private constructor, copying the
 * other two fields from the current instance. Equality compares the three fields with their own eq
 * methods. GetHashCode folds the three field hashes into one value, which it caches in hash.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.validator.types
{


	public class ExtractResult : ImmObject
	{
		private const int TYPE_HASH = 150182878;

		/// <summary>
		/// 0 means the hash is not computed yet; see GetHashCode.
		/// </summary>
		private int hash;

		private readonly odl.intf.types.erschema.ERSchema newSchema;
		private readonly BadAttrs badAttrs;
		private readonly BadEntities badEntities;

		private ExtractResult(odl.intf.types.erschema.ERSchema newSchema, BadAttrs badAttrs, BadEntities badEntities)
		{
			hash = 0;
			this.newSchema = newSchema;
			this.badAttrs = badAttrs;
			this.badEntities = badEntities;
		}

		/// <summary>
		/// Public entry point for building an instance. Every argument goes through a null check
		/// before construction.
		/// </summary>
		public static ExtractResult create(odl.intf.types.erschema.ERSchema newSchema, BadAttrs badAttrs,BadEntities badEntities)
		{
			SchemaException.ensure(newSchema != null);
			SchemaException.ensure(badAttrs != null);
			SchemaException.ensure(badEntities != null);
			return new ExtractResult(newSchema, badAttrs, badEntities);
		}

		public virtual odl.intf.types.erschema.ERSchema getNewSchema()
		{
			return newSchema;
		}

		public virtual BadAttrs getBadAttrs()
		{
			return badAttrs;
		}

		public virtual BadEntities getBadEntities()
		{
			return badEntities;
		}

		/// <summary>
		/// Returns a new result with only the schema replaced. This instance keeps its own fields.
		/// </summary>
		public virtual ExtractResult setNewSchema(odl.intf.types.erschema.ERSchema newSchema)
		{
			SchemaException.ensure(newSchema != null);
			return new ExtractResult(newSchema, badAttrs, badEntities);
		}

		public virtual ExtractResult setBadAttrs(BadAttrs badAttrs)
		{
			SchemaException.ensure(badAttrs != null);
			return new ExtractResult(newSchema, badAttrs, badEntities);
		}

		public virtual ExtractResult setBadEntities(BadEntities badEntities)
		{
			SchemaException.ensure(badEntities != null);
			return new ExtractResult(newSchema, badAttrs, badEntities);
		}

		public override bool Equals(Object obj)
		{
			return (((obj is ExtractResult) && eq((ExtractResult)obj)) ? 1 : 0) != 0;
		}

		public virtual bool eq(ExtractResult obj)
		{
			if (ReferenceEquals(obj,null))
			{
				return false;
			}
			if (object.ReferenceEquals(this,obj))
			{
				return true;
			}
			// The fields are compared in the order schema, attributes, entities, and && stops at
			// the first mismatch.
			return (eqNewSchema(this, obj) && eqBadAttrs(this, obj) && eqBadEntities(this, obj) ? 1 : 0) != 0;
		}

		private static bool eqNewSchema(ExtractResult o1, ExtractResult o2)
		{
			odl.intf.types.erschema.ERSchema a = o1.getNewSchema();
			odl.intf.types.erschema.ERSchema b = o2.getNewSchema();
			// Null-safe comparison, although create and the setters check every field for null.
			return (a == null ? b == null : ((b != null && a.eq(b)) ? 1 : 0) != 0);
		}

		private static bool eqBadAttrs(ExtractResult o1, ExtractResult o2)
		{
			BadAttrs a = o1.getBadAttrs();
			BadAttrs b = o2.getBadAttrs();
			return (a == null ? b == null : ((b != null && a.eq(b)) ? 1 : 0) != 0);
		}

		private static bool eqBadEntities(ExtractResult o1, ExtractResult o2)
		{
			BadEntities a = o1.getBadEntities();
			BadEntities b = o2.getBadEntities();
			return (a == null ? b == null : ((b != null && a.eq(b)) ? 1 : 0) != 0);
		}

		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("newSchema=");
			buf.Append(getNewSchema());
			buf.Append(", ");
			buf.Append("badAttrs=");
			buf.Append(getBadAttrs());
			buf.Append(", ");
			buf.Append("badEntities=");
			buf.Append(getBadEntities());
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from TYPE_HASH and XORs in each field's hash, offset by a per-field
				// constant. Because of the offsets, the same hash value contributes differently
				// depending on which field holds it.
				int code = TYPE_HASH;
				code ^= newSchema.GetHashCode() + 152012817;
				code ^= badAttrs.GetHashCode() + 612362477;
				code ^= badEntities.GetHashCode() + -492479594;
				// A computed 0 is replaced by TYPE_HASH so that the cache check above does not
				// recompute the hash on every call.
				hash = code == 0 ? TYPE_HASH : code;
			}
			return hash;
		}
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
