/*
 * Carries one of three outcomes, tagged by an int variant: 0 for cancel, 1 for error and 2 for a
 * result that carries an ISColumns payload. The cancel and error cases are shared single instances
 * made in the static constructor, while createResult builds a new object on each call. asResult is
 * the only way to read the payload and is guarded by isResult. The hash is computed on first use
 * and cached in the one field that is not readonly.
 */
namespace genrap.odl_sql.metadata.types
{
	using System;
	
	#pragma warning disable CA1034
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ISColumnsResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 735776080;
		/// <summary>
		/// Cached hash; 0 means not computed yet, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		private static readonly ISColumnsResult CONST_CANCEL;
		private static readonly ISColumnsResult CONST_ERROR;
		
		private readonly int variant;
		private readonly System.Object value;
		
		private ISColumnsResult(int variant)
		{
			{
				this.hash = 0;
				this.variant = variant;
				this.value = null;
			}
		}
		
		/// <summary>
		/// Used only for the result variant and requires a non-null value, so only the one-argument
		/// constructor leaves value null.
		/// </summary>
		private ISColumnsResult(int variant, System.Object value)
		{
			{
				this.hash = 0;
				schema.runtime.err.SchemaException.ensure((value != null ? 1 : 0) != 0);
				this.variant = variant;
				this.value = value;
			}
		}
		
		public static ISColumnsResult createCancel()
		{
			return CONST_CANCEL;
		}
		
		public static ISColumnsResult createError()
		{
			return CONST_ERROR;
		}
		
		public static ISColumnsResult createResult(ISColumns value)
		{
			return new ISColumnsResult(2, value);
		}
		
		public virtual bool isCancel()
		{
			return (this.variant == 0 ? 1 : 0) != 0;
		}
		
		public virtual bool isError()
		{
			return (this.variant == 1 ? 1 : 0) != 0;
		}
		
		public virtual bool isResult()
		{
			return (this.variant == 2 ? 1 : 0) != 0;
		}
		
		public virtual ISColumns asResult()
		{
			schema.runtime.err.SchemaException.ensure(isResult());
			return (ISColumns) this.value;
		}
		
		/// <summary>
		/// Tests the variants in the order cancel, error, result and does nothing for any of them;
		/// a variant outside 0 to 2 reaches the throw built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isCancel()){}
			else if (isError()){}
			else if (isResult())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Differs from match only in calling asResult for the result variant, which repeats the
		/// isResult check and the cast; the payload itself is not returned.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isCancel()){}
			else if (isError()){}
			else if (isResult())
			{
				asResult();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isCancel())
			{
				return "cancel";
			}
			if (isError())
			{
				return "error";
			}
			if (isResult())
			{
				return new java.lang.StringBuffer().append("result(").append(asResult()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(ISColumnsResult obj)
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
			// which for ISColumns compares the wrapped arrays.
			return (this.variant == obj.variant && (this.value == null?obj.value == null:(null != obj.value && this.value.Equals(obj.value))) ? 1 : 0) != 0;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return (!((obj is ISColumnsResult)) || !eq((ISColumnsResult) obj) ? 0 : 1) != 0;
		}
		
		public override int GetHashCode()
		{
			if ((this.hash == 0 ? 1 : 0) != 0)
			{
				// The seed depends on the variant alone: cancel 0 gives 1601, error 1 gives
				// 1*(1-79)+1601 = 1523, and result 2 gives 2*(2-79)+1601 = 1447.
				int h = (this.variant * (this.variant - 79) + 1601);
				if (this.value != null)
				{
					System.Object boxedValue = this.value;
					// A string payload is hashed by StringImpl.hashCode and any other payload by
					// ObjectImpl.hashCode; cancel and error have no payload and XOR in TYPE_HASH
					// instead.
					h ^= (!(boxedValue is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(boxedValue): com.ms.vjsharp.lang.StringImpl.hashCode(((System.String) boxedValue)));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH, so the cache test above never mistakes it
				// for "not computed" and recomputes on every call.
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

		
		static ISColumnsResult()
		{
			CONST_CANCEL = new ISColumnsResult(0);
			CONST_ERROR = new ISColumnsResult(1);
		}
	}
}
