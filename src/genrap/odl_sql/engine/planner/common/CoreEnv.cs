using genrap.odl.intf.types.query;
using genrap.odl_sql.engine.planner.types;

namespace genrap.odl_sql.engine.planner.common
{
	using System;

	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

	/// <summary>
	/// coreObj se svým odpovídajícím env na úrovni výrazů
	/// v coreObj jsou v subcore referencovány vnitřní QOCORE-X-COREENV-s
	/// 
	/// z env jsou přiřazené Core na SELECT, FROM, WHERE, HAVING, ORDERBY, GROUPBY
	/// </summary>
	public class CoreEnv
	{
		/// <summary>
		/// Pairs a core object with its expression-level environment.
		/// </summary>
		public readonly CoreObj core;
		public readonly Env env;

		public CoreEnv(CoreObj core, Env env)
		{
			this.core = core;
			this.env = env;
		}
		virtual public object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
