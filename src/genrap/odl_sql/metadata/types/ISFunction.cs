/*
 * Describes a function as one immutable record of a qualified name, a parameter list, a datatype
 * string and an optional data scale string. create is the only public way to build one, and it
 * requires the first three fields to be non-null; the data scale may be null, which its
 * tryGetDataScale getter reflects. Each set method copies the other three fields into a new
 * instance with a fresh hash cache, so the original never changes. Equality compares all four
 * fields null-safely, and the hash mixes all four and is cached after the first call.
 */
namespace genrap.odl_sql.metadata.types
{
	using System;
	
	#pragma warning disable CA1034
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ISFunction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 290133794;
		
		/// <summary>
		/// Cached hash; 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private readonly ISQName name;
		
		private readonly ISParameters parameters;
		
		private readonly System.String datatype;
		
		private readonly System.String dataScale;
		
		private ISFunction(ISQName name, ISParameters parameters, System.String datatype, System.String dataScale)
		{
			{
				this.hash = 0;
				this.name = name;
				this.parameters = parameters;
				this.datatype = datatype;
				this.dataScale = dataScale;
			}
		}
		
		public static ISFunction create(ISQName name, ISParameters parameters, System.String datatype, System.String dataScaleOrNull)
		{
			schema.runtime.err.SchemaException.ensure((name != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((parameters != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((datatype != null ? 1 : 0) != 0);
			return new ISFunction(name, parameters, datatype, dataScaleOrNull);
		}
		
		public virtual ISQName getName()
		{
			return this.name;
		}
		
		public virtual ISParameters getParameters()
		{
			return this.parameters;
		}
		
		public virtual System.String getDatatype()
		{
			return this.datatype;
		}
		
		public virtual System.String tryGetDataScale()
		{
			return this.dataScale;
		}
		
		public virtual ISFunction setName(ISQName name)
		{
			schema.runtime.err.SchemaException.ensure((name != null ? 1 : 0) != 0);
			return new ISFunction(name, this.parameters, this.datatype, this.dataScale);
		}
		
		public virtual ISFunction setParameters(ISParameters parameters)
		{
			schema.runtime.err.SchemaException.ensure((parameters != null ? 1 : 0) != 0);
			return new ISFunction(this.name, parameters, this.datatype, this.dataScale);
		}
		
		public virtual ISFunction setDatatype(System.String datatype)
		{
			schema.runtime.err.SchemaException.ensure((datatype != null ? 1 : 0) != 0);
			return new ISFunction(this.name, this.parameters, datatype, this.dataScale);
		}
		
		/// <summary>
		/// Unlike the other setters this one has no null check, so passing null clears the scale.
		/// </summary>
		public virtual ISFunction setDataScale(System.String dataScaleOrNull)
		{
			return new ISFunction(this.name, this.parameters, this.datatype, dataScaleOrNull);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return (!((obj is ISFunction)) || !eq((ISFunction) obj) ? 0 : 1) != 0;
		}
		
		/// <summary>
		/// A null argument gives false and the same reference gives true before any field is read.
		/// The field checks then run in the order name, parameters, datatype, data scale and stop
		/// at the first mismatch.
		/// </summary>
		public virtual bool eq(ISFunction obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			return (eqName(this, obj) && eqParameters(this, obj) && eqDatatype(this, obj) && eqDataScale(this, obj) ? 1 : 0) != 0;
		}
		
		private static bool eqName(ISFunction o1, ISFunction o2)
		{
			ISQName f1 = o1.getName();
			ISQName f2 = o2.getName();
			// Two nulls count as equal and a null against a non-null does not; the three helpers
			// below follow the same pattern.
			return (null != f1 ? null != f2 && f1.eq(f2):null == f2);
		}
		
		private static bool eqParameters(ISFunction o1, ISFunction o2)
		{
			ISParameters f1 = o1.getParameters();
			ISParameters f2 = o2.getParameters();
			return (null != f1 ? null != f2 && f1.eq(f2):null == f2);
		}
		
		private static bool eqDatatype(ISFunction o1, ISFunction o2)
		{
			System.String f1 = o1.getDatatype();
			System.String f2 = o2.getDatatype();
			// Strings are compared by content through StringImpl.equals, not by reference.
			return (null != f1 ? null != f2 && com.ms.vjsharp.lang.StringImpl.equals(f1, f2):null == f2);
		}
		
		private static bool eqDataScale(ISFunction o1, ISFunction o2)
		{
			System.String f1 = o1.tryGetDataScale();
			System.String f2 = o2.tryGetDataScale();
			return (null != f1 ? null != f2 && com.ms.vjsharp.lang.StringImpl.equals(f1, f2):null == f2);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(getName());
			sb.append(", ");
			sb.append("parameters=");
			sb.append(getParameters());
			sb.append(", ");
			sb.append("datatype=");
			sb.append(getDatatype());
			sb.append(", ");
			sb.append("dataScale=");
			sb.append(tryGetDataScale());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if ((this.hash == 0 ? 1 : 0) != 0)
			{
				int h = TYPE_HASH;
				// name, parameters and datatype are read without null checks, relying on create
				// and the setters never storing null in them. Each field's hash is shifted by its
				// own constant before it is XORed in.
				h ^= (this.name.GetHashCode() + - 605825061);
				h ^= (this.parameters.GetHashCode() + - 1635720390);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.datatype) + 290639668);
				// A null data scale adds only the offset constant, so whether a scale is set still
				// changes the hash.
				h ^= ((null != this.dataScale)?com.ms.vjsharp.lang.StringImpl.hashCode(this.dataScale) + 388749424:388749424);
				// 0 is swapped for TYPE_HASH so the cached value can never look "not computed".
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
            // The result of ObjectImpl.clone is dropped; the returned copy is
            // base.MemberwiseClone's shallow copy, which shares the name and parameters objects.
            return base.MemberwiseClone();
        }

        #endregion

	}
}
