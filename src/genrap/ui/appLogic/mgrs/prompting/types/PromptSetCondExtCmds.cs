/*
 * Holds an immutable ordered list of PromptSetCondExtCmd values on top of an ObjectArray. Every
 * change (add, put, insert, remove, move, concat) leaves the current instance untouched and
 * returns a new instance that wraps whatever array the matching ObjectArray call returns. Equality
 * and hashing both delegate to that array, so they agree. The nested AccST accumulator starts from
 * EMPTY and grows one command per post call. It hands the finished list out once through getResult
 * and then refuses further use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetCondExtCmds : ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO; the public constructor builds a separate
		/// instance that compares equal to this one.
		/// </summary>
		public static readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds EMPTY = new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds();
		private readonly ObjectArray arr;

		private PromptSetCondExtCmds(ObjectArray arr)
		{
			this.arr = arr;
		}

		public PromptSetCondExtCmds()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Dereferences obj.arr directly, so a null argument throws here; Equals avoids that
		/// because its type test fails for null.
		/// </summary>
		public virtual bool eq(PromptSetCondExtCmds obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return ((obj is genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds) && eq((genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds)obj));
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual PromptSetCondExtCmds add(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmd elem)
		{
			// Null elements are rejected before the array is touched, so the list never gains a
			// null through add, put or insert.
			SchemaException.ensure((elem != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds(arr.add(elem)));
		}

		public virtual PromptSetCondExtCmds put(int i, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmd elem)
		{
			SchemaException.ensure((elem != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds(arr.put(i, elem)));
		}

		public virtual PromptSetCondExtCmds insert(int pos, genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmd elem)
		{
			SchemaException.ensure((elem != null));
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds(arr.insert(pos, elem)));
		}

		public virtual PromptSetCondExtCmds remove(int index)
		{
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds(arr.remove(index)));
		}

		public virtual PromptSetCondExtCmds move(int oldpos, int newpos)
		{
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds(arr.move(oldpos, newpos)));
		}

		/// <summary>
		/// Folds the other list in through repeated add, creating one intermediate instance per
		/// element: a 2-element list concatenated with a 3-element list passes through three new
		/// instances and ends with size 5. An empty argument returns this same instance.
		/// </summary>
		public virtual PromptSetCondExtCmds concat(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds obj)
		{
			genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmds res = this;
			for (int i = 0;i < obj.size();i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual PromptSetCondExtCmd get(int ix)
		{
			return (genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmd)(arr.get(ix));
		}

		public virtual int find(genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondExtCmd elem)
		{
			return arr.find(elem);
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// Puts a separator after every element but the last, so two elements give "[a, b]" and
			// an empty list gives "[]".
			for (int i = 0;i < size();i++)
			{
				sb.append(get(i));
				if (i < (size() - 1))
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return (sb.ToString());
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x29)]
		[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondExtCmds+AccIntfFunc;")]
		public class AccST : AccIntfFunc
		{
			/// <summary>
			/// Null means the result has already been taken by getResult.
			/// </summary>
			private PromptSetCondExtCmds resOrNull;

			/// <summary>
			/// Clears the field before the check, so a second call fails and any later post fails
			/// too; each AccST yields exactly one result.
			/// </summary>
			public virtual PromptSetCondExtCmds getResult()
			{
				PromptSetCondExtCmds localResOrNull = resOrNull;
				resOrNull = null;
				Err.ensure((localResOrNull != null));
				return localResOrNull;
			}

			/// <summary>
			/// Fails once getResult has run; otherwise it replaces the held list with a
			/// one-element-longer copy.
			/// </summary>
			public virtual void post(PromptSetCondExtCmd cmd)
			{
				PromptSetCondExtCmds localResOrNull = resOrNull;
				Err.ensure((localResOrNull != null));
				localResOrNull = localResOrNull.add(cmd);
				resOrNull = localResOrNull;
			}

			public AccST()
			{
				resOrNull = PromptSetCondExtCmds.EMPTY;
			}

			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Write-only side of the accumulator, so code that only feeds commands never sees the
		/// built list.
		/// </summary>
		[JavaInterface]
		[JavaFlags(0x609)]
		public interface AccIntfFunc
		{
			void post(PromptSetCondExtCmd cmd);
		}

	}
}
