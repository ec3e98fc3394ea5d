/*
 * An immutable, ordered list of UnionColumnExtCmd values backed by an ObjectArray. Every edit
 * wraps the array's result in a new instance and leaves the receiver as it was. add, put and
 * insert reject null elements through SchemaException.ensure, while remove and move pass their
 * indices straight to the array. The nested AccST accumulator starts from EMPTY, folds each posted
 * command into a fresh list, and hands the finished list out once through getResult. Equality and
 * hashing both delegate to the backing array.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionColumnExtCmds : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared zero-length instance, also the starting value of every AccST accumulator.
		/// </summary>
		public static readonly UnionColumnExtCmds EMPTY = new UnionColumnExtCmds();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private UnionColumnExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public UnionColumnExtCmds()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		////////////////////////////////////////
		// methods
		
		public virtual bool eq(UnionColumnExtCmds obj)
		{
			// obj.arr is read without a null check, so null handling comes from Equals, whose type
			// test rejects null first.
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj) {
	if ((obj is UnionColumnExtCmds) && this.eq((UnionColumnExtCmds) obj)) {
		return true;
	} else {
		return false;
	}
}
		public virtual int size()
		{
			return this.arr.size();
		}
		public virtual UnionColumnExtCmds add(UnionColumnExtCmd elem)
		{
			// Null elements never enter the list, so get can cast and return without checking.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionColumnExtCmds(this.arr.add(elem));
		}
		public virtual UnionColumnExtCmds put(int i, UnionColumnExtCmd elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionColumnExtCmds(this.arr.put(i, elem));
		}
		public virtual UnionColumnExtCmds insert(int pos, UnionColumnExtCmd elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionColumnExtCmds(this.arr.insert(pos, elem));
		}
		public virtual UnionColumnExtCmds remove(int index)
		{
			// Does no index check of its own; any range rule comes from ObjectArray.
			return new UnionColumnExtCmds(this.arr.remove(index));
		}
		public virtual UnionColumnExtCmds move(int oldpos, int newpos)
		{
			return new UnionColumnExtCmds(this.arr.move(oldpos, newpos));
		}
		public virtual UnionColumnExtCmds concat(UnionColumnExtCmds obj)
		{
			// Appends through add one element at a time, so each step allocates a new list and
			// re-checks non-null; joining lists of 2 and 3 elements builds 3 intermediate lists
			// and returns a list of 5.
			UnionColumnExtCmds result = this;
			for (System.Int32 i = 0; (i < obj.size()); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual UnionColumnExtCmd get(int ix)
		{
			return (UnionColumnExtCmd)this.arr.get(ix);
		}
		public virtual int find(UnionColumnExtCmd elem)
		{
			return this.arr.find(elem);
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (System.Int32 i = 0; (i < this.size()); i++) {
				sb.append(this.get(i));
				// The separator is skipped after the last element, so two elements print as "[a,
				// b]" and an empty list as "[]".
				if (i < (this.size() - 1)) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}
		
		////////////////////////////////////////
		// inner classes
		
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface AccIntfFunc
		{
			void post(UnionColumnExtCmd cmd);
		}
		
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionColumnExtCmds+AccIntfFunc;")]
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class AccST : UnionColumnExtCmds.AccIntfFunc
		{
			/// <summary>
			/// Holds the list built so far; it is null once getResult has taken it.
			/// </summary>
			private UnionColumnExtCmds resOrNull;
			public virtual UnionColumnExtCmds getResult()
			{
				UnionColumnExtCmds result = this.resOrNull;
				// Clearing the field makes the accumulator single-use: a later getResult or post
				// fails its ensure check.
				this.resOrNull = null;
				ocean.common.Err.ensure(result != null);
				return result;
			}
			public virtual void post(UnionColumnExtCmd cmd)
			{
				UnionColumnExtCmds res = this.resOrNull;
				// Fails if called after getResult.
				ocean.common.Err.ensure(res != null);
				res = res.add(cmd);
				this.resOrNull = res;
			}
			public AccST()
			{
				this.resOrNull = UnionColumnExtCmds.EMPTY;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone()
			{
				// base.MemberwiseClone makes a shallow copy, so a clone shares the backing array
				// with the original.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		
		////////////////////////////////////////
		// clone
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}}
