using System;
using genrap.logic.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
namespace genrap.logic.intf.appliers
{
	public class DetectionType:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 453784383;
		
		private int hash;
		
		private readonly int variant;
		private readonly System.Object value;
		
		private DetectionType(int variant, System.Object value)
		{
			hash = 0;
			// Every instance therefore carries a payload, so the null branches in eq and
			// GetHashCode are not reached for instances built here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static DetectionType createExpr(ExprData value)
		{
			return new DetectionType(0, value);
		}
		public static DetectionType createField(AttrRefExpr value)
		{
			return new DetectionType(1, value);
		}
		/// <summary>
		/// Builds the ExprData from its three parts and wraps it as variant 0.
		/// </summary>
		public static DetectionType mkExpr(ValueExpr expr, System.String entityName, ExtendedEnv env)
		{
			return createExpr(ExprData.create(expr, entityName, env));
		}
		public virtual bool isExpr()
		{
			return variant == 0;
		}
		public virtual ExprData asExpr()
		{
			schema.runtime.err.SchemaException.ensure(isExpr());
			return (ExprData) value;
		}
		public virtual bool isField()
		{
			return variant == 1;
		}
		/// <summary>
		/// Fails the check if this is an expression, so a field cast is never tried on ExprData.
		/// </summary>
		public virtual AttrRefExpr asField()
		{
			schema.runtime.err.SchemaException.ensure(isField());
			return (AttrRefExpr) value;
		}
		public virtual void  match()
		{
			if (isExpr())
			{
				return ;
			}
			if (isField())
			{
				return ;
			}
			// Only reachable with a variant other than 0 or 1, which the two factories never set.
			throw ocean.common.Err.errM(this);
		}
		public virtual void  matchUnpack()
		{
			if (isExpr())
			{
				asExpr();
			}
			else if (isField())
			{
				asField();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public  override System.String ToString()
		{
			if (isExpr())
			{
				return new System.Text.StringBuilder().Append("expr(").Append(asExpr()).Append(")").ToString();
			}
			if (isField())
			{
				return new System.Text.StringBuilder().Append("field(").Append(asField()).Append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(DetectionType obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (System.Object) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// Payloads are compared with object Equals, so two values match only if their
				// ExprData or AttrRefExpr instances report equal.
				if (value == null?obj.value == null:(obj.value != null) && value.Equals(obj.value))
				{
					return true;
				}
			}
			return false;
		}

        public override bool Equals(System.Object obj)
        {
            return ((obj is DetectionType)) && (eq((DetectionType)obj));
        }
        public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds from the variant, where 0 gives 1601 and 1 gives 1*(-78)+1601 = 1523, then
				// XORs in the payload's hash.
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int tempResult = result;
					System.Object tempObject = value;
					result = tempResult ^ (tempObject is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) tempObject): com.ms.vjsharp.lang.ObjectImpl.hashCode(tempObject));
				}
				else
				{
					result ^= TYPE_HASH;
				}
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
