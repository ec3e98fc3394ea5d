/*
 * Bundles an AppODDLSchema, an ODDLIndex, a UFSchema and an RSQueryArgsOption into one immutable
 * value. create and each setter require all four to be non-null and return a new instance that
 * copies the other three from the current one, so an instance only changes by being replaced. eq
 * compares the four fields in declaration order with their own eq methods and stops at the first
 * mismatch. GetHashCode mixes all four into a value cached in the hash field on first use, and
 * ToString prints them in the same order.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using genrap.odl.intf.types.erschema;
	using genrap.ufn.intf.types;

	public class SetMetadataEditorResult : ImmObject
	{
	
		private const int TYPE_HASH = -235170789;

		/// <summary>
		/// hashCode jest liczony lazy, gdy wynosi 0
		/// jest to przepisane na TYPE_HASH
		/// </summary>
		private int hash;

		private readonly AppODDLSchema schema;

		private readonly ODDLIndex index;

		private readonly UFSchema ufs;

		/// <summary>
		/// Must be non-null like the other three fields; create and setArgsToUpdate both check it.
		/// </summary>
		private readonly RSQueryArgsOption argsToUpdate;

		/// <summary>
		/// Private. The checks in create and the setters make every field non-null, which
		/// GetHashCode relies on when it calls GetHashCode on each field without a null test.
		/// </summary>
		private SetMetadataEditorResult(AppODDLSchema schema, ODDLIndex index, UFSchema ufs, RSQueryArgsOption argsToUpdate)
		{
			this.hash = 0;
			this.schema = schema;
			this.index = index;
			this.ufs = ufs;
			this.argsToUpdate = argsToUpdate;
		}

		public static SetMetadataEditorResult create(AppODDLSchema schema, ODDLIndex index, UFSchema ufs, RSQueryArgsOption argsToUpdate)
		{
			SchemaException.ensure((schema != null));
			SchemaException.ensure((index != null));
			SchemaException.ensure((ufs != null));
			SchemaException.ensure((argsToUpdate != null));
			return new SetMetadataEditorResult(schema, index, ufs, argsToUpdate);
		}

		public virtual AppODDLSchema getSchema()
		{
			return this.schema;
		}

		public virtual ODDLIndex getIndex()
		{
			return index;
		}

		public virtual UFSchema getUfs()
		{
			return ufs;
		}

		public virtual RSQueryArgsOption getArgsToUpdate()
		{
			return argsToUpdate;
		}

		public virtual SetMetadataEditorResult setSchema(AppODDLSchema schema)
		{
			SchemaException.ensure((schema != null));
			return new SetMetadataEditorResult(schema, index, ufs, argsToUpdate);
		}

		/// <summary>
		/// Builds a new result with the given index and the other three fields taken from this one.
		/// This instance is unchanged.
		/// </summary>
		public virtual SetMetadataEditorResult setIndex(ODDLIndex index)
		{
			SchemaException.ensure((index != null));
			return new SetMetadataEditorResult(this.schema, index, ufs, argsToUpdate);
		}

		public virtual SetMetadataEditorResult setUfs(UFSchema ufs)
		{
			SchemaException.ensure((ufs != null));
			return new SetMetadataEditorResult(this.schema, index, ufs, argsToUpdate);
		}

		public virtual SetMetadataEditorResult setArgsToUpdate(RSQueryArgsOption argsToUpdate)
		{
			SchemaException.ensure((argsToUpdate != null));
			return new SetMetadataEditorResult(this.schema, index, ufs, argsToUpdate);
		}

		public override bool Equals(object obj)
		{
			return (obj is SetMetadataEditorResult && eq((SetMetadataEditorResult)obj));
		}

		public virtual bool eq(SetMetadataEditorResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// && short-circuits, so a schema mismatch skips the index, ufs and args comparisons.
			return (eqSchema(this, obj) && eqIndex(this, obj) && eqUfs(this, obj) && eqArgsToUpdate(this, obj));
		}

		/// <summary>
		/// Null is handled symmetrically: two nulls compare equal, and one null compares unequal.
		/// eq is called only when both values are present.
		/// </summary>
		private static bool eqSchema(SetMetadataEditorResult o1, SetMetadataEditorResult o2)
		{
			AppODDLSchema v1 = o1.getSchema();
			AppODDLSchema v2 = o2.getSchema();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		private static bool eqIndex(SetMetadataEditorResult o1, SetMetadataEditorResult o2)
		{
			ODDLIndex v1 = o1.getIndex();
			ODDLIndex v2 = o2.getIndex();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		private static bool eqUfs(SetMetadataEditorResult o1, SetMetadataEditorResult o2)
		{
			UFSchema v1 = o1.getUfs();
			UFSchema v2 = o2.getUfs();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		private static bool eqArgsToUpdate(SetMetadataEditorResult o1, SetMetadataEditorResult o2)
		{
			RSQueryArgsOption v1 = o1.getArgsToUpdate();
			RSQueryArgsOption v2 = o2.getArgsToUpdate();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("schema=");
			buf.append((object)getSchema());
			buf.append(", ");
			buf.append("index=");
			buf.append((object)getIndex());
			buf.append(", ");
			buf.append("ufs=");
			buf.append((object)getUfs());
			buf.append(", ");
			buf.append("argsToUpdate=");
			buf.append((object)getArgsToUpdate());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = TYPE_HASH;
				// Each field's hash plus its own constant is XORed into the running value. Because
				// + binds tighter than ^, the constant is added before mixing.
				v = v ^ this.schema.GetHashCode() + 2062515953;
				v = v ^ index.GetHashCode() + -1604946558;
				v = v ^ ufs.GetHashCode() + 1227390130;
				v = v ^ argsToUpdate.GetHashCode() + 385040497;
				// If the four mixes cancel to 0, TYPE_HASH is stored instead, so zero still marks
				// an empty cache.
				this.hash = (v != 0 ? v : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy. The four field references and the cached hash are copied as they
		/// are, and they stay consistent because no field can change.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
