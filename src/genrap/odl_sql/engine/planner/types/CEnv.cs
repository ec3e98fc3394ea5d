/*
 * Bundles the state a planner environment carries: the query environment, a CEnvStack and a
 * CEnvParams. Instances are immutable: create and the setX methods require every part to be
 * non-null. Each setX returns a new CEnv with one part swapped, so updating the environment means
 * passing the returned object on. Equality compares the three parts through their own eq methods
 * in order, and the hash is computed once from all three and then cached.
 */
using System;
namespace genrap.odl_sql.engine.planner.types
{
	using QueryEnv=genrap.odl.intf.types.query.QueryEnv;
	using SchemaException=schema.runtime.err.SchemaException;
	using ImmObject=schema.runtime.datatypes.ImmObject;

	///*
	//*
	//* Corresponds to the following ASD type:
	//* --------------------------------------
	//*
	//* cdatatype CEnv:
	//*   env(
	//*      QueryEnv qenv,
	//*      CEnvStack stack,
	//*      CEnvParams params
	//*   )
	//* end;
	//*
	//*/

	public class CEnv : ImmObject
	{
		private const int TYPE_HASH = 2065834;

		private int hash = 0;

		private readonly QueryEnv qenv;
		private readonly CEnvStack stack;
		private readonly CEnvParams @params;
		
		/// <summary>
		/// Skips validation; only create and the setters call it, after their checks.
		/// </summary>
		private CEnv(QueryEnv qenv, CEnvStack stack, CEnvParams @params)
		{
			this.qenv = qenv;
			this.stack = stack;
			this.@params = @params;
		}

		public static CEnv create(QueryEnv qenv, CEnvStack stack, CEnvParams @params)
		{
			SchemaException.ensure((qenv != null));
			SchemaException.ensure((stack != null));
			SchemaException.ensure((@params != null));
			return new CEnv(qenv, stack, @params);
		}

		public virtual QueryEnv getQenv()
		{
			return qenv;
		}

		public virtual CEnvStack getStack()
		{
			return stack;
		}

		public virtual CEnvParams getParams()
		{
			return @params;
		}

		public virtual CEnv setQenv(QueryEnv qenv)
		{
			SchemaException.ensure((qenv != null));
			return new CEnv(qenv, stack, @params);
		}

		/// <summary>
		/// Returns a new environment with the given stack; the qenv and params references are
		/// passed over from the receiver as they are.
		/// </summary>
		public virtual CEnv setStack(CEnvStack stack)
		{
			SchemaException.ensure((stack != null));
			return new CEnv(qenv, stack, @params);
		}

		public virtual CEnv setParams(CEnvParams @params)
		{
			SchemaException.ensure((@params != null));
			return new CEnv(qenv, stack, @params);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is CEnv)?eq((CEnv) obj):false;
		}

		public virtual bool eq(CEnv obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!eqQenv(this, obj))
				return false;
			if (!eqStack(this, obj))
				return false;
			if (!eqParams(this, obj))
				return false;
			return true;
		}

		private static bool eqQenv(CEnv o1, CEnv o2)
		{
			QueryEnv oqenv = o1.getQenv();
			QueryEnv cqenv = o2.getQenv();
			if ((oqenv != null?(cqenv == null || !oqenv.eq(cqenv)):cqenv != null))
				return false;
			return true;
		}

		private static bool eqStack(CEnv o1, CEnv o2)
		{
			CEnvStack ostack = o1.getStack();
			CEnvStack cstack = o2.getStack();
			// Stacks are compared with CEnvStack.eq; a stack missing on only one side gives false.
			if ((ostack != null?(cstack == null || !ostack.eq(cstack)):cstack != null))
				return false;
			return true;
		}

		private static bool eqParams(CEnv o1, CEnv o2)
		{
			CEnvParams oparams = o1.getParams();
			CEnvParams cparams = o2.getParams();
			if ((oparams != null?(cparams == null || !oparams.eq(cparams)):cparams != null))
				return false;
			return true;
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("qenv=");
			buf.Append(getQenv());
			buf.Append(", ");
			buf.Append("stack=");
			buf.Append(getStack());
			buf.Append(", ");
			buf.Append("params=");
			buf.Append(getParams());
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field has a different offset, so the same hash in two fields does not xor
				// away to nothing; the result is stored in hash and reused.
				int h = TYPE_HASH;
				h ^= qenv.GetHashCode() + -605731796;
				h ^= stack.GetHashCode() + -1595535560;
				h ^= @params.GetHashCode() + 1975075542;
				// A zero result is remapped because 0 means the cache is empty.
				if (h == 0)
					h = TYPE_HASH;
				hash = h;
			}
			return hash;
		}
	}
}
