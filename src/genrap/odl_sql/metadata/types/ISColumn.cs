/*
 * Holds one column's description as an immutable value: a name, a datatype, a nullable flag and an
 * optional data scale. Instances come from create, which checks the required fields, or from a set
 * method, which builds a new instance and leaves the original unchanged. Equality compares the
 * four fields in a fixed order through the eq helpers. The hash is computed on first request and
 * cached in the only field that is not readonly.
 */
namespace genrap.odl_sql.metadata.types
{
	using System;
	
	#pragma warning disable CA1034
	/// <summary>
	/// Immutable column description; name and datatype are required, dataScale may be null.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ISColumn : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds every hash, and is also stored in place of a computed zero, because a cached 0
		/// means the hash has not been computed yet.
		/// </summary>
		private const int TYPE_HASH = 1048494368;
		
		/// <summary>
		/// Starts at 0 in every new instance, including those built by the set methods, so a copy
		/// never carries a stale hash from the instance it came from.
		/// </summary>
		private int hash;
		
		private readonly System.String name;
		
		private readonly System.String datatype;
		
		private readonly bool nullable;
		
		private readonly System.String dataScale;
		
		/// <summary>
		/// Performs no checks itself, so callers must check first; setDataScale passes its argument
		/// through unchecked because null is allowed there.
		/// </summary>
		private ISColumn(System.String name, System.String datatype, bool nullable, System.String dataScale)
		{
			{
				this.hash = 0;
				this.name = name;
				this.datatype = datatype;
				this.nullable = nullable;
				this.dataScale = dataScale;
			}
		}
		
		public static ISColumn create(System.String name, System.String datatype, bool nullable, System.String dataScaleOrNull)
		{
			// ensure is given false for a null name, which rejects it before any instance exists.
			schema.runtime.err.SchemaException.ensure((name != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((datatype != null ? 1 : 0) != 0);
			// Always passes; nullable is a bool and needs no check.
			schema.runtime.err.SchemaException.ensure(true);
			return new ISColumn(name, datatype, nullable, dataScaleOrNull);
		}
		
		public virtual System.String getName()
		{
			return this.name;
		}
		
		public virtual System.String getDatatype()
		{
			return this.datatype;
		}
		
		public virtual bool getNullable()
		{
			return this.nullable;
		}
		
		/// <summary>
		/// Returns null when no data scale was given.
		/// </summary>
		public virtual System.String tryGetDataScale()
		{
			return this.dataScale;
		}
		
		public virtual ISColumn setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure((name != null ? 1 : 0) != 0);
			// Copies the other three fields unchanged; the receiver keeps its old name.
			return new ISColumn(name, this.datatype, this.nullable, this.dataScale);
		}
		
		public virtual ISColumn setDatatype(System.String datatype)
		{
			schema.runtime.err.SchemaException.ensure((datatype != null ? 1 : 0) != 0);
			return new ISColumn(this.name, datatype, this.nullable, this.dataScale);
		}
		
		public virtual ISColumn setNullable(bool nullable)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ISColumn(this.name, this.datatype, nullable, this.dataScale);
		}
		
		/// <summary>
		/// Null is accepted here, clearing the data scale.
		/// </summary>
		public virtual ISColumn setDataScale(System.String dataScaleOrNull)
		{
			return new ISColumn(this.name, this.datatype, this.nullable, dataScaleOrNull);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			// Null or any other type fails the is-test and yields false; only an ISColumn reaches
			// eq.
			return (!((obj is ISColumn)) || !eq((ISColumn) obj) ? 0 : 1) != 0;
		}
		
		public virtual bool eq(ISColumn obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			// Fields are compared as name, datatype, nullable, then dataScale, and && stops at the
			// first difference.
			return (eqName(this, obj) && eqDatatype(this, obj) && eqNullable(this, obj) && eqDataScale(this, obj) ? 1 : 0) != 0;
		}
		
		private static bool eqName(ISColumn o1, ISColumn o2)
		{
			System.String f1 = o1.getName();
			System.String f2 = o2.getName();
			// Two nulls count as equal and one null as unequal, although create and setName keep
			// the name non-null.
			return (null != f1 ? null != f2 && com.ms.vjsharp.lang.StringImpl.equals(f1, f2):null == f2);
		}
		
		private static bool eqDatatype(ISColumn o1, ISColumn o2)
		{
			System.String f1 = o1.getDatatype();
			System.String f2 = o2.getDatatype();
			return (null != f1 ? null != f2 && com.ms.vjsharp.lang.StringImpl.equals(f1, f2):null == f2);
		}
		
		private static bool eqNullable(ISColumn o1, ISColumn o2)
		{
			bool f1 = o1.getNullable();
			bool f2 = o2.getNullable();
			return ((f1 == f2) ? 1 : 0) != 0;
		}
		
		private static bool eqDataScale(ISColumn o1, ISColumn o2)
		{
			System.String f1 = o1.tryGetDataScale();
			System.String f2 = o2.tryGetDataScale();
			// Here the null branch matters, because the data scale may really be null: null
			// against null is equal, null against a set scale is not.
			return (null != f1 ? null != f2 && com.ms.vjsharp.lang.StringImpl.equals(f1, f2):null == f2);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(getName());
			sb.append(", ");
			sb.append("datatype=");
			sb.append(getDatatype());
			sb.append(", ");
			sb.append("nullable=");
			sb.append(getNullable());
			sb.append(", ");
			sb.append("dataScale=");
			// StringBuffer appends a null scale as the text null, so a column without a scale
			// prints as dataScale=null.
			sb.append(tryGetDataScale());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if ((this.hash == 0 ? 1 : 0) != 0)
			{
				int h = TYPE_HASH;
				// Name and datatype are never null after create or a set method, so their hashes
				// are taken without a null check; each field adds its own offset before the XOR.
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + - 605825061);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.datatype) + 290639668);
				// The two nullable states XOR different constants, so true and false always hash
				// apart.
				h ^= (!this.nullable?- 889615538:889615537);
				// A null data scale still contributes the bare offset, so null and a present scale
				// whose string hash is 0 hash the same.
				h ^= ((null != this.dataScale)?com.ms.vjsharp.lang.StringImpl.hashCode(this.dataScale) + 388749424:388749424);
				// If the XOR cancels to 0, TYPE_HASH is stored instead, so the next call finds a
				// non-zero cache and does not recompute.
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}

        #region adapter for methods
        /// <exception cref="java.lang.CloneNotSupportedException">
        /// When the object does not implement <code>java.lang.Cloneable</code>, or the <code>clone()</code> of fields is not public.
        /// </exception>
        /// <seealso cref="System.Object.MemberwiseClone"/>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        #endregion

	}
}
