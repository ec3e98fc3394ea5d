// Schema runtime: a reference to a type defined in another schema.
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace schema.runtime.types
{
	/// <summary>
	/// Schema product: externTypeRef{schemaRef:SchemaRef, schema:?Schema, type:String}. schemaRef
	/// names the other schema, schema is that schema once it is loaded (or null), type is the name
	/// of the type definition in it.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExternTypeRef : ImmObject
	{
		private const int TYPE_HASH = -1171003146;
		private int hash = 0;

		private readonly SchemaRef schemaRef;
		private readonly Schema schemaOrNull;
		private readonly string type;

		private ExternTypeRef(SchemaRef schemaRef, Schema schemaOrNull, string type)
		{
			this.schemaRef = schemaRef;
			this.schemaOrNull = schemaOrNull;
			this.type = type;
		}

		public static ExternTypeRef create(SchemaRef schemaRef, Schema schemaOrNull, string type)
		{
			SchemaException.ensure(schemaRef != null);
			SchemaException.ensure(type != null);
			return new ExternTypeRef(schemaRef, schemaOrNull, type);
		}

		public virtual SchemaRef getSchemaRef()
		{
			return schemaRef;
		}

		public virtual Schema tryGetSchema()
		{
			return schemaOrNull;
		}

		public virtual string getType()
		{
			return type;
		}

		public virtual ExternTypeRef setSchema(Schema schemaOrNull)
		{
			return new ExternTypeRef(schemaRef, schemaOrNull, type);
		}

		public override bool Equals(object obj)
		{
			return obj is ExternTypeRef && eq((ExternTypeRef) obj);
		}

		/// <summary>
		/// The loaded schema takes part only by presence and name, so two references to the same
		/// type of the same schema are equal without comparing whole schemas.
		/// </summary>
		public virtual bool eq(ExternTypeRef obj)
		{
			if (obj == null)
				return false;
			if ((object) this == (object) obj)
				return true;
			if (!schemaRef.eq(obj.schemaRef) || !type.Equals(obj.type))
				return false;
			if (schemaOrNull == null || obj.schemaOrNull == null)
				return schemaOrNull == null && obj.schemaOrNull == null;
			return schemaOrNull.getName() == obj.schemaOrNull.getName();
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{schemaRef=");
			sb.append(schemaRef.ToString());
			sb.append(", schema=");
			sb.append(schemaOrNull == null ? "null" : schemaOrNull.getName());
			sb.append(", type=");
			sb.append(type);
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= schemaRef.GetHashCode() + 1195259493;
				h ^= StringImpl.hashCode(type) + -1787230755;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
