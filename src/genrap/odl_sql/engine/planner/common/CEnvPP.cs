/*
 * Renders a CEnv as indented text for diagnostics, pairing each planner-side entry with its
 * counterpart in the query environment returned by getQenv(). The stack is walked by level and
 * item position, and the params by key. Each entry goes on its own line through the shared
 * PPWriter, whose accumulated text is returned.
 */
namespace genrap.odl_sql.engine.planner.common
{
	using CEnv = genrap.odl_sql.engine.planner.types.CEnv;
	using CEnvGroupInfo = genrap.odl_sql.engine.planner.types.CEnvGroupInfo;
	using CEnvItem = genrap.odl_sql.engine.planner.types.CEnvItem;
	using CEnvItems = genrap.odl_sql.engine.planner.types.CEnvItems;
	using CEnvParams = genrap.odl_sql.engine.planner.types.CEnvParams;
	using CEnvStack = genrap.odl_sql.engine.planner.types.CEnvStack;
	using CEnvStackElem = genrap.odl_sql.engine.planner.types.CEnvStackElem;
	using CoreTblRef = genrap.odl_sql.engine.planner.types.CoreTblRef;

	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using EnvItem = genrap.odl.intf.types.query.EnvItem;
	using EnvStack = genrap.odl.intf.types.query.EnvStack;
	using EnvStackItem = genrap.odl.intf.types.query.EnvStackItem;
	using GroupEnv = genrap.odl.intf.types.query.GroupEnv;
	using RSQueryParams = genrap.odl.intf.types.query.RSQueryParams;

	using Err = ocean.common.Err;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

	/// <summary>
	/// Pretty printer pro CEnv
	/// </summary>
	public class CEnvPP
	{
		private readonly PPWriter @out;

		/// <summary>
		/// Uses a fresh printer and writer per call, so text from earlier prints never leaks into
		/// the result.
		/// </summary>
		public static string print(CEnv env)
		{
			CEnvPP pp = new CEnvPP();
			return pp.doPrint(env);
		}

		public CEnvPP()
		{
			@out = new PPWriter("   ", 160);
		}

		private string doPrint(CEnv env)
		{
			CEnvPP self = this;
			@out.echo("CEnv[");
			@out.incIndent();
			self.printStack(env.getStack(), env.getQenv().getStack());
			self.printParams(env.getParams(), env.getQenv().getParams());
			@out.decIndent();
			@out.echo("\n]");
			return @out.getString();
		}

		/// <summary>
		/// Either side may be absent; only the present ones print, and the cenv group always shows
		/// as a fixed placeholder.
		/// </summary>
		private void printGroup(CEnvGroupInfo cgOrNull, GroupEnv qgOrNull)
		{
			if (qgOrNull != null)
			{
				@out.br();
				@out.echo("qenv group entity=" + qgOrNull.getEntity());
			}

			if (cgOrNull != null)
			{
				@out.br();
				@out.echo("cenv group={...}");
			}
		}

		private void printStack(CEnvStack cs, EnvStack qs)
		{
			CEnvPP self = this;
			// A depth mismatch is only logged; printing still walks the cenv stack level by level.
			if (cs.size() != qs.size())
			{
				Err.info("invalid cenv, qs=" + qs);
			}

			int i;
			for (i = 0; i < cs.size(); i++)
			{
				CEnvStackElem ciElem = cs.get(i);
				CEnvItems citems = ciElem.getItems();
				for (int j = 0; j < citems.size(); j++)
				{
					CEnvItem cn = citems.get(j);
					EnvItem qn = getItem(qs.get(i), j);
					@out.br();
					@out.echo("stack[" + i + "] : type=" + qn + ", ref=" + cn);
				}
				self.printGroup(ciElem.tryGetGroup(), qs.get(i).tryGetGroup());
			}
		}

		/// <summary>
		/// Item 0 of a stack level is its main item and the rest come from getItems() shifted by
		/// one, e.g. index 2 reads getItems().get(1).
		/// </summary>
		private static EnvItem getItem(EnvStackItem item, int itemIx)
		{
			return itemIx == 0 ? item.getItem() : item.getItems().get(itemIx - 1);
		}

		/// <summary>
		/// Iterates the cenv params and looks each key up in the query params; the entity shown is
		/// whatever tryGet returns for that key.
		/// </summary>
		private void printParams(CEnvParams cp, RSQueryParams qp)
		{
			foreach (CEnvParams.Entry mix in cp.getAll())
			{
				string key = mix.key;
				CoreTblRef ctr = mix.value;
				EntityRef ent = qp.tryGet(key);
				@out.br();
				@out.echo("param " + key + " : entitiy=" + ent + ", ref=" + ctr);
			}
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
