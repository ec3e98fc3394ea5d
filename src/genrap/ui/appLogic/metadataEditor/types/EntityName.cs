/*
 * Wraps a single non-null entity name string as an immutable value. create and setEntityName both
 * reject null and build a new instance, so the receiver of setEntityName plays no part in its
 * result. Equality compares the strings by value. GetHashCode computes the hash once and caches
 * it, using 0 to mean not yet computed.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.metadataEditor.types
{
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class EntityName : ImmObject
	{
		private const int TYPE_HASH = 510264622;
		/// <summary>
		/// 0 marks the hash as not yet computed.
		/// </summary>
		private int hash = 0;
		private readonly string entityName;

		private EntityName(string entityName)
		{
			this.entityName = entityName;
		}

		// ---------- Factory methods ----------

		public static EntityName create(string entityName)
		{
			SchemaException.ensure(entityName != null);
			return new EntityName(entityName);
		}

		// ---------- Accessor methods ----------

		public virtual string getEntityName()
		{
			return entityName;
		}

		// ---------- Modifier methods (with-* methods) ----------

		public virtual EntityName setEntityName(string entityName)
		{
			SchemaException.ensure(entityName != null);
			return new EntityName(entityName);
		}

		// ---------- equals ----------

		public override bool Equals(object obj)
		{
			return obj is EntityName && eq((EntityName)obj);
		}

		public virtual bool eq(EntityName obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqEntityName(this, obj);
		}

		private static bool eqEntityName(EntityName o1, EntityName o2)
		{
			string x1 = o1.getEntityName();
			string x2 = o2.getEntityName();
			if (x1 == null) {
				if (x2 != null)
					return false;
			}
			else if (x2 == null || !com.ms.vjsharp.lang.StringImpl.equals(x1, (object)x2))
				return false;
			return true;
		}

		// ---------- toString ----------

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			// Produces text such as {entityName=Orders}.
			sb.append("entityName=").append(getEntityName());
			sb.append("}");
			return sb.ToString();
		}

		// ---------- hashCode ----------

		public override int GetHashCode()
		{
			// The fixed offset is added to the string hash before the XOR with TYPE_HASH, and a
			// result of 0 is replaced by TYPE_HASH so the cache is never mistaken for uncomputed.
			if (hash == 0) {
				int result = TYPE_HASH;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558;
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		// ---------- clone ----------

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
