/*
 * Immutable list of WizardsSetupExtCmd values over an ObjectArray, where each edit returns a new
 * wrapper and elements may not be null. The nested AccST lets code post commands one by one
 * through the AccIntfFunc interface and then collect the finished list once. Its single field
 * holds the list built so far and is cleared when the result is taken. The required order is
 * therefore: construct, post any number of times, then call getResult once.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using java.lang;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;
	using global::schema.runtime.@internal.datatypes;

	public class WizardsSetupExtCmds : ImmObject
	{
		public static readonly WizardsSetupExtCmds EMPTY = new WizardsSetupExtCmds();

		private readonly ObjectArray arr;

		private WizardsSetupExtCmds(ObjectArray arr)
		{
			this.arr = arr;
		}

		public WizardsSetupExtCmds() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(WizardsSetupExtCmds obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is WizardsSetupExtCmds && eq((WizardsSetupExtCmds)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual WizardsSetupExtCmds add(WizardsSetupExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new WizardsSetupExtCmds(arr.add(elem));
		}

		public virtual WizardsSetupExtCmds put(int i, WizardsSetupExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new WizardsSetupExtCmds(arr.put(i, elem));
		}

		public virtual WizardsSetupExtCmds insert(int pos, WizardsSetupExtCmd elem)
		{
			SchemaException.ensure(elem != null);
			return new WizardsSetupExtCmds(arr.insert(pos, elem));
		}

		public virtual WizardsSetupExtCmds remove(int index)
		{
			return new WizardsSetupExtCmds(arr.remove(index));
		}

		public virtual WizardsSetupExtCmds move(int oldpos, int newpos)
		{
			return new WizardsSetupExtCmds(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds the argument's commands after this list's, keeping their order and creating one
		/// intermediate list per element.
		/// </summary>
		public virtual WizardsSetupExtCmds concat(WizardsSetupExtCmds obj)
		{
			WizardsSetupExtCmds res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual WizardsSetupExtCmd get(int ix)
		{
			return (WizardsSetupExtCmd)(arr.get(ix));
		}

		public virtual int find(WizardsSetupExtCmd elem)
		{
			return arr.find(elem);
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append((object)get(i));
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public class AccST : WizardsSetupExtCmds.AccIntfFunc
		{
			/// <summary>
			/// The list built so far, which is null once getResult has handed it out.
			/// </summary>
			private WizardsSetupExtCmds resOrNull;

			public virtual WizardsSetupExtCmds getResult()
			{
				// Takes the list and clears the field in one step, so a second call, or a post
				// after this one, fails Err.ensure.
				WizardsSetupExtCmds res = resOrNull;
				resOrNull = null;
				ocean.common.Err.ensure(res != null);
				return res;
			}

			public virtual void post(WizardsSetupExtCmd cmd)
			{
				WizardsSetupExtCmds res = resOrNull;
				ocean.common.Err.ensure(res != null);
				// Each post replaces the held list with a longer copy, so posting three commands
				// leaves a list of size three in posting order.
				res = res.add(cmd);
				resOrNull = res;
			}

			public AccST()
			{
				// Starts from the shared empty list so that the first post works, and a getResult
				// with no posts returns EMPTY.
				resOrNull = WizardsSetupExtCmds.EMPTY;
			}

			public new virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Narrow sink implemented by AccST, so code that produces commands only needs post.
		/// </summary>
		public interface AccIntfFunc
		{
			void post(WizardsSetupExtCmd cmd);
		}
	}
}
