/*
 * Carries the outcome of producing an InformationSchema: variant 0 is error, 1 is cancel, and 2 is
 * a result whose payload is the schema. The error and cancel numbering is the reverse of
 * ISColumnsResult's, so variant ints must not be compared across the two types. Error and cancel
 * are shared single instances built by the static constructor, while createResult and mkResult
 * make a new object per call. asResult reads the payload only after the isResult check, and the
 * hash is computed lazily and cached.
 */
namespace genrap.odl_sql.metadata.types
{
	
	#pragma warning disable CA1034
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InformationSchemaResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1716497482;
		/// <summary>
		/// Cached hash; 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private static readonly InformationSchemaResult CONST_ERROR;
		private static readonly InformationSchemaResult CONST_CANCEL;
		
		private readonly int variant;
		private readonly System.Object value;
		
		private InformationSchemaResult(int variant)
		{
			{
				this.hash = 0;
				this.variant = variant;
				this.value = null;
			}
		}
		
		/// <summary>
		/// Only the result variant goes through here, and its payload must not be null.
		/// </summary>
		private InformationSchemaResult(int variant, System.Object value)
		{
			{
				this.hash = 0;
				schema.runtime.err.SchemaException.ensure((value != null ? 1 : 0) != 0);
				this.variant = variant;
				this.value = value;
			}
		}
		
		public static InformationSchemaResult createError()
		{
			return CONST_ERROR;
		}
		
		public static InformationSchemaResult createCancel()
		{
			return CONST_CANCEL;
		}
		
		public static InformationSchemaResult createResult(InformationSchema value)
		{
			return new InformationSchemaResult(2, value);
		}
		
		/// <summary>
		/// The schema is built from its three parts first, so a null part fails
		/// InformationSchema.create's checks before any result object exists.
		/// </summary>
		public static InformationSchemaResult mkResult(ISIndexedTables tables, ISIndexedKeys keys, ISIndexedFunctions functions)
		{
			return createResult(InformationSchema.create(tables, keys, functions));
		}
		
		public virtual bool isError()
		{
			return (this.variant == 0 ? 1 : 0) != 0;
		}
		
		public virtual bool isCancel()
		{
			return (this.variant == 1 ? 1 : 0) != 0;
		}
		
		public virtual bool isResult()
		{
			return (this.variant == 2 ? 1 : 0) != 0;
		}
		
		public virtual InformationSchema asResult()
		{
			schema.runtime.err.SchemaException.ensure(isResult());
			return (InformationSchema) this.value;
		}
		
		/// <summary>
		/// Checks error, then cancel, then result, and does nothing for each; any other variant
		/// reaches the throw from Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isError()){}
			else if (isCancel())
			{
			}
			else if (isResult())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// For the result variant this calls asResult, which runs the isResult check and the cast;
		/// the schema itself is not handed back.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isError()){}
			else if (isCancel()){}
			else if (isResult())
			{
				asResult();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Gives "error", "cancel", or "result(" followed by the schema's ToString and ")". A
		/// variant outside 0 to 2 ends in SchemaException.err.
		/// </summary>
		public override System.String ToString()
		{
			if (isError())
			{
				return "error";
			}
			if (isCancel())
			{
				return "cancel";
			}
			if (isResult())
			{
				return new java.lang.StringBuffer().append("result(").append(asResult()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(InformationSchemaResult obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			// Variants must match, and the payloads must be both null or equal through Equals,
			// which for InformationSchema compares tables, keys and functions.
			return (this.variant == obj.variant && (this.value == null?obj.value == null:(null != obj.value && this.value.Equals(obj.value))) ? 1 : 0) != 0;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return (!((obj is InformationSchemaResult)) || !eq((InformationSchemaResult) obj) ? 0 : 1) != 0;
		}
		
		public override int GetHashCode()
		{
			if ((this.hash == 0 ? 1 : 0) != 0)
			{
				// The seed comes from the variant alone: error 0 gives 1601, cancel 1 gives 1523,
				// and result 2 gives 2*(2-79)+1601 = 1447. Here error and cancel take the seeds
				// that ISColumnsResult gives to cancel and error.
				int h = (this.variant * (this.variant - 79) + 1601);
				if (this.value != null)
				{
					System.Object boxedValue = this.value;
					// The result payload is an InformationSchema rather than a string, so the
					// ObjectImpl.hashCode branch is the one taken; error and cancel XOR in
					// TYPE_HASH instead.
					h ^= (!(boxedValue is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(boxedValue): com.ms.vjsharp.lang.StringImpl.hashCode(((System.String) boxedValue)));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed 0 is stored as TYPE_HASH so the cache test does not recompute it on
				// every call.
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

		
		static InformationSchemaResult()
		{
			// Both singletons use the one-argument constructor, so neither carries a payload.
			CONST_ERROR = new InformationSchemaResult(0);
			CONST_CANCEL = new InformationSchemaResult(1);
		}
	}
}
