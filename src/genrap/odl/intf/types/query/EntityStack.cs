/*
 * Immutable wrapper around a single non-null EnvStack. Instances are built through create or
 * setEnvStack, which both reject null and return a fresh object. Equality delegates to
 * EnvStack.eq, and the hash is cached after the first call.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types.query;
using com.ms.vjsharp.lang;


namespace genrap.odl.intf.types.query
{
	public class EntityStack : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)(-1356493755));
		
		private int hash;
		
		private genrap.odl.intf.types.query.EnvStack envStack;
		
		private EntityStack(genrap.odl.intf.types.query.EnvStack envStack) : base()
		{
			this.envStack = envStack;
		}
		
		/// <summary>
		/// This ensure check is the only guard, because the private constructor itself accepts
		/// null.
		/// </summary>
		public static genrap.odl.intf.types.query.EntityStack create(genrap.odl.intf.types.query.EnvStack envStack)
		{
			schema.runtime.err.SchemaException.ensure(envStack != null);
			return new genrap.odl.intf.types.query.EntityStack(envStack);
		}
		
		public virtual genrap.odl.intf.types.query.EnvStack getEnvStack()
		{
			return envStack;
		}
		
		/// <summary>
		/// Leaves this instance unchanged and returns a new one that holds envStack.
		/// </summary>
		public virtual genrap.odl.intf.types.query.EntityStack setEnvStack(genrap.odl.intf.types.query.EnvStack envStack)
		{
			schema.runtime.err.SchemaException.ensure(envStack != null);
			return new genrap.odl.intf.types.query.EntityStack(envStack);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is genrap.odl.intf.types.query.EntityStack && this.eq((genrap.odl.intf.types.query.EntityStack) obj);
		}
		
		public virtual bool eq(genrap.odl.intf.types.query.EntityStack obj)
		{
			return obj != null && (this == obj || eqEnvStack(this, obj));
		}
		
		private static bool eqEnvStack(genrap.odl.intf.types.query.EntityStack o1, genrap.odl.intf.types.query.EntityStack o2)
		{
			genrap.odl.intf.types.query.EnvStack a = o1.getEnvStack();
			genrap.odl.intf.types.query.EnvStack b = o2.getEnvStack();
			
			// Null-safe comparison, although create keeps both sides non-null.
			return a == null?b == null:b != null && a.eq(b);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("envStack=");
            buf.Append(getEnvStack());
			buf.Append("}");

			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Relies on envStack being non-null, which create and setEnvStack guarantee. The
				// constant offsets the nested hash before it is xored into TYPE_HASH.
				h ^= envStack.GetHashCode() + unchecked((int) 0x2B890AEB);
				// Zero marks a hash that has not been computed yet, so a zero result is stored as
				// TYPE_HASH instead.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}

        public virtual System.Object MemberwiseClone()
        {
            System.Object result = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }
	}
}
