/*
 * Holds a delete command's user id and ER schema as an immutable value. It is built through create
 * and replaced field by field through setUserId and setSchema, each of which checks that its
 * argument is non-null. Equality compares the user id as a string and the schema through its eq,
 * and the hash is cached after the first call.
 */
namespace genrap.logic.intf.types
{
	public class DeleteCmd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1645231983;
		private int hash;
		private readonly System.String userId;
		/// <summary>
		/// Because this field and the matching parameters are named schema, the bare name schema
		/// inside the class refers to them, so the schema.runtime namespace has to be reached
		/// through global:: below.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		private DeleteCmd(System.String userId, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			this.hash = 0;
			this.userId = userId;
			this.schema = schema;
		}
		public static genrap.logic.intf.types.DeleteCmd create(System.String userId, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			global::schema.runtime.err.SchemaException.ensure((userId != null ? 1 : 0) != 0);
			global::schema.runtime.err.SchemaException.ensure((schema != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DeleteCmd(userId, schema);
		}
		public virtual System.String getUserId()
		{
			return this.userId;
		}
		public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
		{
			return this.schema;
		}
		public virtual genrap.logic.intf.types.DeleteCmd setUserId(System.String userId)
		{
			global::schema.runtime.err.SchemaException.ensure((userId != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DeleteCmd(userId, this.schema);
		}
		/// <summary>
		/// Copies userId into a fresh instance whose hash cache starts at 0.
		/// </summary>
		public virtual genrap.logic.intf.types.DeleteCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			global::schema.runtime.err.SchemaException.ensure((schema != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DeleteCmd(this.userId, schema);
		}
		public override bool Equals(System.Object obj)
		{
			return ((obj is DeleteCmd) && eq((DeleteCmd) obj) ? true : false);
		}
		public virtual bool eq(genrap.logic.intf.types.DeleteCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (eqUserId(this, obj) && eqSchema(this, obj))
				return true;
			return false;
		}
		private static bool eqUserId(genrap.logic.intf.types.DeleteCmd o1, genrap.logic.intf.types.DeleteCmd o2)
		{
			System.String v1 = o1.getUserId();
			System.String v2 = o2.getUserId();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 != null)
			{
				if (!v1.Equals(v2))
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null-safe comparison; since the construction checks keep both schemas non-null, this
		/// reduces to v1.eq(v2).
		/// </summary>
		private static bool eqSchema(genrap.logic.intf.types.DeleteCmd o1, genrap.logic.intf.types.DeleteCmd o2)
		{
			genrap.odl.intf.types.erschema.ERSchema v1 = o1.getSchema();
			genrap.odl.intf.types.erschema.ERSchema v2 = o2.getSchema();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 != null)
			{
				if (!v1.eq(v2))
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("userId" + "=");
			buf.Append(getUserId());
			buf.Append(", ");
			buf.Append("schema" + "=");
			buf.Append(getSchema());
			buf.Append("}");
			return buf.ToString();
		}
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// TYPE_HASH is XORed with each field's hash plus a fixed per-field offset, and a
				// final 0 is remapped to TYPE_HASH so the cache marker stays unambiguous.
				this.hash = TYPE_HASH;
				this.hash ^= getUserId().GetHashCode() + 2134472598;
				this.hash ^= this.schema.GetHashCode() + 2062515953;
				if (this.hash == 0)
					this.hash = TYPE_HASH;
			}
			return this.hash;
		}
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
