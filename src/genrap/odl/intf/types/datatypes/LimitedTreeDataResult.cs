/*
 * Three-case tagged union. Cancel (0) and error (1) carry nothing and are shared single instances,
 * while data (2) wraps a LimitedTreeData. mkData builds the payload from a TreeData and a
 * TreeDataLimits and wraps it in one call, so LimitedTreeData.create's non-null checks apply.
 * Callers test the case with isCancel, isError or isData and read the payload only through asData.
 */
namespace genrap.odl.intf.types.datatypes
{
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using java.lang;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LimitedTreeDataResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1883060927;
		private int hash;
		/// <summary>
		/// Shared instances for the payload-less cases. createCancel and createError return them,
		/// so each of these cases has exactly one object.
		/// </summary>
		private static readonly LimitedTreeDataResult CONST_CANCEL = new LimitedTreeDataResult(0);
		private static readonly LimitedTreeDataResult CONST_ERROR = new LimitedTreeDataResult(1);
		private readonly int variant;
		private readonly object value;
		private LimitedTreeDataResult(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Payload constructor. ensure checks the value for null, and createData is the only
		/// factory that calls it.
		/// </summary>
		private LimitedTreeDataResult(int variant, object value)
		{
			hash = 0;
			{
				schema.runtime.err.SchemaException.ensure(value != null);
			}
			this.variant = variant;
			this.value = value;
		}
		
		public static LimitedTreeDataResult createCancel()
		{
			return CONST_CANCEL;
		}
		
		public static LimitedTreeDataResult createError()
		{
			return CONST_ERROR;
		}
		
		public static LimitedTreeDataResult createData(LimitedTreeData value)
		{
			return new LimitedTreeDataResult(2, value);
		}
		
		/// <summary>
		/// Example: mkData(t, l) is the same as createData(LimitedTreeData.create(t, l)). A null t
		/// or l fails inside create before any result is built.
		/// </summary>
		public static LimitedTreeDataResult mkData(TreeData data, TreeDataLimits limits)
		{
			return createData(LimitedTreeData.create(data, limits));
		}
		
		public virtual bool isCancel()
		{
			return (variant == 0);
		}
		
		public virtual bool isError()
		{
			return (variant == 1);
		}
		
		public virtual bool isData()
		{
			return (variant == 2);
		}
		
		/// <summary>
		/// Only the data case has a payload. Calling this on cancel or error fails the ensure
		/// check.
		/// </summary>
		public virtual LimitedTreeData asData()
		{
			schema.runtime.err.SchemaException.ensure(this.isData());
			return (LimitedTreeData) value;
		}
		
		public virtual void match()
		{
			if (this.isCancel())
			{
				return ;
			}
			else if (this.isError())
			{
				return ;
			}
			else if (isData())
			{
				return ;
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void matchUnpack()
		{
			if (this.isCancel())
			{
			}
			else if (this.isError())
			{
			}
			else if (isData())
			{
				LimitedTreeData data = this.asData();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// The payload-less cases print their bare names, cancel and error. The data case prints
		/// data({data=..., limits=...}) through LimitedTreeData.ToString.
		/// </summary>
		public override string ToString()
		{
			if (this.isCancel())
			{
				return "cancel";
			}
			else if (this.isError())
			{
				return "error";
			}
			else if (this.isData())
			{
				return new StringBuffer().append("data(").append((object)this.asData()).append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(LimitedTreeDataResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// For cancel and error both values are null, so equality reduces to comparing
			// variants. For data it calls LimitedTreeData.Equals, which compares both parts
			// through eq.
			return variant == obj.variant && ((value == null)?(obj.value == null):(value.Equals(obj.value)));
		}
		
		public override bool Equals(object obj)
		{
			return obj is LimitedTreeDataResult && eq((LimitedTreeDataResult) obj);
		}
		
		/// <summary>
		/// The base term is 1601, 1523 or 1447 for variants 0, 1 and 2. The payload-less cases XOR
		/// in TYPE_HASH, and the data case XORs in ObjectImpl.hashCode of its LimitedTreeData.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = variant * (variant - 79) + 1601;
				h ^= ((value != null)?((value is string)?StringImpl.hashCode((string) value):ObjectImpl.hashCode(value)):TYPE_HASH);
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
