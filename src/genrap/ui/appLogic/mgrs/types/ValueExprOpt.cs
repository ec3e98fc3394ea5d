/*
 * Holds one of two alternatives: a ValueExpr, or an error string. An int variant tags which one it
 * is, 0 for the expression and 1 for the error, and only the two factory methods set it. Callers
 * test with isValueExpr or isError before calling the matching as-accessor, which asserts the tag
 * through SchemaException.ensure. Equality compares the tag first and then the payload, and the
 * hash is computed once and cached in the instance.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using SchemaException = schema.runtime.err.SchemaException;
	
	public class ValueExprOpt : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Fallback hash used when the mixed hash comes out as zero, so a stored zero can keep
		/// meaning not yet computed.
		/// </summary>
		private  const int TYPE_HASH = -475970067;
		
		private  int hash = 0;
		
		private readonly int variant;
		
		private readonly object value;
		
		private ValueExprOpt(int variant, object value)
		{
			// Neither alternative may carry null, so the accessors and Equals below can rely on a
			// non-null payload.
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}
		
		public static  ValueExprOpt createValueExpr(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new ValueExprOpt(0, value);
		}
		
		public static  ValueExprOpt createError(System.String value)
		{
			return new ValueExprOpt(1, value);
		}
		
		/////////////////////////////////////////////////////////////
		
		public virtual bool  isValueExpr()
		{
			return this.variant == 0;
		}
		
		public virtual genrap.odl.intf.types.expr.ValueExpr  asValueExpr()
		{
			SchemaException.ensure(isValueExpr());
			return (genrap.odl.intf.types.expr.ValueExpr) this.value;
		}
		
		public virtual bool  isError()
		{
			return this.variant == 1;
		}
		
		public virtual System.String  asError()
		{
			SchemaException.ensure(isError());
			return (System.String) this.value;
		}
		
		public virtual void  match()
		{
			if (isValueExpr())
			{
			}
			else if (isError())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			};
		}
		
		public virtual void  matchUnpack()
		{
			if (isValueExpr())
			{
				asValueExpr();
			}
			else if (isError())
			{
				asError();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			};
		}
		
		/////////////////////////////////////////////////////////////
		
		public  override System.String ToString()
		{
			if (isValueExpr())
			{
				return new System.Text.StringBuilder().Append("valueExpr(").Append(asValueExpr()).Append(")").ToString();
			}
			else if (isError())
			{
				return new System.Text.StringBuilder().Append("error(").Append(asError()).Append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			};
		}
		
		public virtual  bool eq(ValueExprOpt obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) (this) == (System.Object) obj)
				return true;
			return this.variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ValueExprOpt && this.eq((ValueExprOpt) obj);
		}
		
		public  override System.Int32 GetHashCode()
		{
			int result;
			if (this.hash != 0)
				result = this.hash;
			else
			{
				{
					// Seeds the hash from the tag: variant 0 gives 0*(-79)+1601 = 1601 and variant
					// 1 gives 1*(-78)+1601 = 1523, so the two alternatives start apart before the
					// payload hash is XORed in.
					int h = this.variant * (this.variant - 79) + 1601;
					
					{
						if (this.value != null)
							h = h ^ (!(this.value is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value));
						else
							h = h ^ TYPE_HASH;
					}
					
					result = hash = (h != 0?h:TYPE_HASH);
				}
			}
			
			return result;
		}
	}
}
