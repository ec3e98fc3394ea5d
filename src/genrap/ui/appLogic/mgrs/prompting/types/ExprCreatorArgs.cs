using System;
using java.lang;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

using genrap.odl.intf.types.query;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	/*package*/
	/// <summary>
	///  Implementation of algebraic type ExprCreatorArgs.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprCreatorArgs:ImmObject
	{
		/// <summary>
		/// Seeds the combined hash so that records of other types with equal fields are unlikely to
		/// hash alike.
		/// </summary>
		private const int TYPE_HASH = 915151316;

		override public int GetHashCode()
		{
			// Zero marks "not yet computed", so the hash is worked out once and cached; the fields
			// are readonly, so the cached value stays valid.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field hash is offset by its own constant before the XOR, so swapping two
				// fields with equal hashes still changes the result.
				h ^= StringImpl.hashCode(value) + unchecked((int) 0xa107de21);
				h ^= type.GetHashCode() + unchecked((int) 0xdbe6ec8a);
				h ^= env.GetHashCode() + unchecked((int) 0x4928419d);
				// A computed zero would look like "not yet computed" and be recomputed on every
				// call, so it is replaced by TYPE_HASH.
				this.hash = h == 0 ? TYPE_HASH:h;
			}
			return hash;
		}

		///	<summary> Creates new object of type ExprCreatorArgs. </summary>
		/*package*/
		/// <param name="value"> The value for field value. </param>
		/// <param name="type"> The value for field type. </param>
		/// <param name="env"> The value for field env. </param>
		/// <returns>  </returns>
		/// <exception cref="SchemaException"> If any aggregate argument was null (all aggregate fields must be non-null). </exception>
		public static ExprCreatorArgs create(String /*!*/ value_0
			, ExprType /*!*/ type_1
			, ExtendedEnv /*!*/ env_2)
		{
			// All three fields must be non-null; the checks run before construction, so a failing
			// call creates no object.
			SchemaException.ensure(value_0 != null);
			SchemaException.ensure(type_1 != null);
			SchemaException.ensure(env_2 != null);
			return new ExprCreatorArgs(value_0, type_1, env_2);
		}

		private int hash;
		/// <summary>
		/// The private constructor does not check for null; every public path runs the checks
		/// first.
		/// </summary>
		private ExprCreatorArgs(String /*!*/ value_0
			, ExprType /*!*/ type_1
			, ExtendedEnv /*!*/ env_2)
		{
			hash = 0;
			this.value = value_0;
			this.type = type_1;
			this.env = env_2;
		}
		private readonly String /*!*/ value;
		private readonly ExprType /*!*/ type;
		private readonly ExtendedEnv /*!*/ env;


		/// <summary>Field accessor: getValue.</summary>
		/// <returns> Value of field value. </returns>
		public virtual String /*!*/ getValue()
		{
			return value;
		}
		/// <summary>Field accessor: getType.</summary>
		/// <returns> Value of field type. </returns>
		public virtual ExprType /*!*/ getType()
		{
			return type;
		}
		/// <summary>Field accessor: getEnv.</summary>
		/// <returns> Value of field env. </returns>
		public virtual ExtendedEnv /*!*/ getEnv()
		{
			return env;
		}

		/// <summary>Field mutator (wither): setValue.</summary>
		/// <param name="value"> New value for field value. </param>
		/// <returns>  new object with some field modified.</returns>
		public virtual ExprCreatorArgs /*!*/ setValue(String /*!*/ value_0)
		{
			// Withers return a new instance and leave this one unchanged, so the hash of the copy
			// starts uncached.
			SchemaException.ensure(value_0 != null);
			return new ExprCreatorArgs(value_0, type, env);
		}
		/// <summary>Field mutator (wither): setType.</summary>
		/// <param name="type"> New value for field type. </param>
		/// <returns>  new object with some field modified.</returns>
		public virtual ExprCreatorArgs /*!*/ setType(ExprType /*!*/ type_0)
		{
			SchemaException.ensure(type_0 != null);
			return new ExprCreatorArgs(value, type_0, env);
		}
		/// <summary>Field mutator (wither): setEnv.</summary>
		/// <param name="env"> New value for field env. </param>
		/// <returns>  new object with some field modified.</returns>
		public virtual ExprCreatorArgs /*!*/ setEnv(ExtendedEnv /*!*/ env_0)
		{
			SchemaException.ensure(env_0 != null);
			return new ExprCreatorArgs(value, type, env_0);
		}


		/// <summary> Equality criterion for ExprCreatorArgs. </summary>
		/// <param name="obj"> object ExprCreatorArgs for comparison; it may be null. </param>
		/// <returns>  true, if this is equal (deep structural) to obj. </returns>
		public override bool Equals(Object obj)
				{ return obj is ExprCreatorArgs && eq((ExprCreatorArgs)obj); }
		/// <summary> Equality criterion for ExprCreatorArgs.</summary>
		/// <param name="obj"> object ExprCreatorArgs for comparison; it may be null. </param>
		/// <returns>  true, if this is equal (deep structural) to obj. </returns>
		public virtual bool eq(ExprCreatorArgs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Compares fields in declaration order and stops at the first mismatch; it agrees with
			// GetHashCode, which uses the same three fields.
			return eqValue(this, obj)
				&& eqType(this, obj)
				&& eqEnv(this, obj)
				;
		}
		private static bool eqValue(ExprCreatorArgs /*!*/ o1, ExprCreatorArgs /*!*/ o2)
		{
			String v1 = o1.getValue();
			String v2 = o2.getValue();
			// The null branches are defensive, since create and the withers never let a null field
			// through.
			return v1 == null
				? v2 == null
				: v2 != null && StringImpl.equals(v1, v2);
		}
		private static bool eqType(ExprCreatorArgs /*!*/ o1, ExprCreatorArgs /*!*/ o2)
		{
			ExprType v1 = o1.getType();
			ExprType v2 = o2.getType();
			return v1 == null
				? v2 == null
				: v2 != null && v1.eq(v2);
		}
		private static bool eqEnv(ExprCreatorArgs /*!*/ o1, ExprCreatorArgs /*!*/ o2)
		{
			ExtendedEnv v1 = o1.getEnv();
			ExtendedEnv v2 = o2.getEnv();
			return v1 == null
				? v2 == null
				: v2 != null && v1.eq(v2);
		}



		/// <summary> Readable string representation. </summary>
		public override String /*!*/ ToString()
		{
			StringBuffer /*!*/ b = new StringBuffer();
			b.append("{");
			b.append("value=");
			b.append(getValue());
			b.append(", ");
			b.append("type=");
			b.append(getType());
			b.append(", ");
			b.append("env=");
			b.append(getEnv());
			b.append("}");
			return b.ToString();
		}
	}
}
