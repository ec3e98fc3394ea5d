/*
 * Wraps the DrawCmds of one printed page as an immutable value. create and setCmds refuse null and
 * return a new page. eq compares the commands through DrawCmds.eq, and GetHashCode derives a
 * cached hash from the commands' hash.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrintDocPage
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2132102298;
		/// <summary>
		/// Cached hash; 0 until GetHashCode has run once on this instance.
		/// </summary>
		private int hash;
		private readonly genrap.renderschema.DrawCmds cmds;
		
		//#region <init>

		private PrintDocPage(genrap.renderschema.DrawCmds cmds)
		{
			hash = 0;
			this.cmds = cmds;
		}
		
		//#endregion

		//#region create

		public static genrap.renderschema.PrintDocPage create(genrap.renderschema.DrawCmds cmds)
		{
			schema.runtime.err.SchemaException.ensure(cmds != null);
			return new genrap.renderschema.PrintDocPage(cmds);
		}

		#region set
		
		public virtual genrap.renderschema.DrawCmds getCmds()
		{
			return cmds;
		}
		
		public virtual genrap.renderschema.PrintDocPage setCmds(genrap.renderschema.DrawCmds cmds)
		{
			schema.runtime.err.SchemaException.ensure(cmds != null);
			return new genrap.renderschema.PrintDocPage(cmds);
		}

		#endregion

		//#endregion

		//#region eq

		public override bool Equals(System.Object obj)
		{
			return obj is genrap.renderschema.PrintDocPage
				&& eq((genrap.renderschema.PrintDocPage)obj)
					? true : false;
		}
		
		public virtual bool eq(genrap.renderschema.PrintDocPage obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				// The same instance is equal without comparing the commands.
				return true;
			}
			return  
				eqCmds(this, obj)
								? true : false;
		}
		
		private static bool eqCmds(genrap.renderschema.PrintDocPage o1, genrap.renderschema.PrintDocPage o2)
		{
			genrap.renderschema.DrawCmds v1 = o1.getCmds();
			genrap.renderschema.DrawCmds v2 = o2.getCmds();
			// Two null command lists count as equal and one null as unequal, though create and
			// setCmds never store null.
			return 
				v1 == null 
					? v2 == null 
						: v2 != null && v1.eq(v2)
							? true : false;
		}

		//#endregion

		//#region toString

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("cmds=");
			buf.append("" + (getCmds()));
			buf.append("}");
			return buf.ToString();
		}

		#region hash
		
		public override int GetHashCode()
		{
			if (hash != 0)
			{
				return hash;
			}
			int value = TYPE_HASH;
			// cmds is used without a null check because every constructor call here follows the
			// non-null check. The constant shift and the XOR with TYPE_HASH separate this hash
			// from the plain DrawCmds hash.
			value ^= (cmds.GetHashCode() + (-606141495));
			// Zero is replaced by TYPE_HASH so the cache check above holds after the first call.
			return hash = value != 0 ? value : TYPE_HASH;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.PrintDocPage res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.PrintDocPage)base.MemberwiseClone();
			return res;
		}
		#endregion
		
		//#endregion
	}
}
