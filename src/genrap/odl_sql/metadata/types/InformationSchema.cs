/*
 * Bundles three indexed collections (tables, keys and functions) into one immutable value. create
 * and each setter reject null for the collection they take, so all three fields are always set and
 * GetHashCode can read them without null checks. Setters return new instances that carry over the
 * other two collections. eq compares the collections through their own eq methods, and the hash is
 * computed once and then cached.
 */
namespace genrap.odl_sql.metadata.types
{
	using System;
	
	#pragma warning disable CA1034
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InformationSchema : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1804027341;
		
		/// <summary>
		/// Cached hash; 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private readonly ISIndexedTables tables;
		
		private readonly ISIndexedKeys keys;
		
		private readonly ISIndexedFunctions functions;
		
		private InformationSchema(ISIndexedTables tables, ISIndexedKeys keys, ISIndexedFunctions functions)
		{
			{
				this.hash = 0;
				this.tables = tables;
				this.keys = keys;
				this.functions = functions;
			}
		}
		
		/// <summary>
		/// No empty default exists here, so callers must pass an indexed collection for each part
		/// rather than null.
		/// </summary>
		public static InformationSchema create(ISIndexedTables tables, ISIndexedKeys keys, ISIndexedFunctions functions)
		{
			schema.runtime.err.SchemaException.ensure((tables != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((keys != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((functions != null ? 1 : 0) != 0);
			return new InformationSchema(tables, keys, functions);
		}
		
		public virtual ISIndexedTables getTables()
		{
			return this.tables;
		}
		
		public virtual ISIndexedKeys getKeys()
		{
			return this.keys;
		}
		
		public virtual ISIndexedFunctions getFunctions()
		{
			return this.functions;
		}
		
		public virtual InformationSchema setTables(ISIndexedTables tables)
		{
			schema.runtime.err.SchemaException.ensure((tables != null ? 1 : 0) != 0);
			return new InformationSchema(tables, this.keys, this.functions);
		}
		
		public virtual InformationSchema setKeys(ISIndexedKeys keys)
		{
			schema.runtime.err.SchemaException.ensure((keys != null ? 1 : 0) != 0);
			return new InformationSchema(this.tables, keys, this.functions);
		}
		
		public virtual InformationSchema setFunctions(ISIndexedFunctions functions)
		{
			schema.runtime.err.SchemaException.ensure((functions != null ? 1 : 0) != 0);
			return new InformationSchema(this.tables, this.keys, functions);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return (!((obj is InformationSchema)) || !eq((InformationSchema) obj) ? 0 : 1) != 0;
		}
		
		/// <summary>
		/// A null argument gives false and the same reference gives true. After that, tables, keys
		/// and functions are compared in that order, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(InformationSchema obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			return (eqTables(this, obj) && eqKeys(this, obj) && eqFunctions(this, obj) ? 1 : 0) != 0;
		}
		
		private static bool eqTables(InformationSchema o1, InformationSchema o2)
		{
			ISIndexedTables f1 = o1.getTables();
			ISIndexedTables f2 = o2.getTables();
			// Two nulls count as equal and a null against a non-null does not; eqKeys and
			// eqFunctions use the same pattern.
			return (null != f1 ? null != f2 && f1.eq(f2):null == f2);
		}
		
		private static bool eqKeys(InformationSchema o1, InformationSchema o2)
		{
			ISIndexedKeys f1 = o1.getKeys();
			ISIndexedKeys f2 = o2.getKeys();
			return (null != f1 ? null != f2 && f1.eq(f2):null == f2);
		}
		
		private static bool eqFunctions(InformationSchema o1, InformationSchema o2)
		{
			ISIndexedFunctions f1 = o1.getFunctions();
			ISIndexedFunctions f2 = o2.getFunctions();
			return (null != f1 ? null != f2 && f1.eq(f2):null == f2);
		}
		
		/// <summary>
		/// The output has the form "{tables=..., keys=..., functions=...}", with each part taken
		/// from the collection's own ToString.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("tables=");
			sb.append(getTables());
			sb.append(", ");
			sb.append("keys=");
			sb.append(getKeys());
			sb.append(", ");
			sb.append("functions=");
			sb.append(getFunctions());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if ((this.hash == 0 ? 1 : 0) != 0)
			{
				int h = TYPE_HASH;
				// Each collection's hash is shifted by its own constant before being XORed into
				// the TYPE_HASH seed.
				h ^= (this.tables.GetHashCode() + 2089125813);
				h ^= (this.keys.GetHashCode() + - 605910204);
				h ^= (this.functions.GetHashCode() + 623148107);
				// 0 is replaced by TYPE_HASH so a stored value is never mistaken for "not
				// computed".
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
            // Returns base.MemberwiseClone's shallow copy, which shares all three collections with
            // this instance; the ObjectImpl.clone result is discarded.
            return base.MemberwiseClone();
        }

        #endregion

	}
}
