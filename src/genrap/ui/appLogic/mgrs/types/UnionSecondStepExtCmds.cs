/*
 * Holds an immutable, ordered list of UnionSecondStepExtCmd values backed by an ObjectArray. Every
 * change (add, put, insert, remove, move, concat) returns a new instance wrapping the array that
 * the ObjectArray operation returns. The adding operations reject null elements. AccST gathers
 * commands one post at a time and hands the finished list back once through getResult.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using c = com.ms.vjsharp.cor;
	using err = schema.runtime.err;
	using dt = schema.runtime.datatypes;
	using il = schema.runtime.@internal.datatypes;

	[c::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionSecondStepExtCmds :
		dt::ImmObject
	{
		/// <summary>
		/// Shared empty list wrapping ObjectArray.ZERO; AccST starts from it.
		/// </summary>
		public static readonly UnionSecondStepExtCmds EMPTY = new UnionSecondStepExtCmds();
		private readonly il::ObjectArray arr;

		private UnionSecondStepExtCmds(il::ObjectArray arr) {
			this.arr = arr;
		}

		public UnionSecondStepExtCmds() : this(il::ObjectArray.ZERO) {
		}

		public virtual bool eq(UnionSecondStepExtCmds obj) {
			// Dereferences obj directly; Equals only calls it with a non-null instance, since the
			// is test is false for null.
			return this.arr.Equals(obj.arr);
		}

		public  override bool Equals(object obj) {
			return obj is UnionSecondStepExtCmds && this.eq((UnionSecondStepExtCmds)obj);
		}

		public virtual int size() {
			return this.arr.size();
		}

		public virtual UnionSecondStepExtCmds add(UnionSecondStepExtCmd elem) {
			err::SchemaException.ensure(elem != null);
			return new UnionSecondStepExtCmds(this.arr.add(elem));
		}

		public virtual UnionSecondStepExtCmds put(
			int i,
			UnionSecondStepExtCmd elem
		) {
			err::SchemaException.ensure(elem != null);
			return new UnionSecondStepExtCmds(this.arr.put(i, elem));
		}

		public virtual UnionSecondStepExtCmds insert(
			int pos,
			UnionSecondStepExtCmd elem
		) {
			err::SchemaException.ensure(elem != null);
			return new UnionSecondStepExtCmds(this.arr.insert(pos, elem));
		}

		public virtual UnionSecondStepExtCmds remove(int index) {
			return new UnionSecondStepExtCmds(this.arr.remove(index));
		}

		public virtual UnionSecondStepExtCmds move(int oldpos, int newpos) {
			return new UnionSecondStepExtCmds(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Starts from this and adds obj's elements one at a time, each step building a new list:
		/// [a] concat [b, c] goes to [a, b] and then [a, b, c]. An empty obj returns this itself.
		/// </summary>
		public virtual UnionSecondStepExtCmds concat(UnionSecondStepExtCmds obj) {
			UnionSecondStepExtCmds tmp = this;
			for (int i = 0; i < obj.size(); ++i) {
				tmp = tmp.add(obj.get(i));
			}

			return tmp;
		}

		public virtual UnionSecondStepExtCmd get(int ix) {
			return (UnionSecondStepExtCmd)this.arr.get(ix);
		}

		public virtual int find(UnionSecondStepExtCmd elem) {
			return this.arr.find(elem);
		}

		/// <summary>
		/// Prints the elements comma-separated in brackets, for example [openAddColumnExtCmd,
		/// runInitialFocusTransferExtCmd]; an empty list prints [].
		/// </summary>
		public  override string ToString() {
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			buffer.Append("[");
			for (int i = 0; i < this.size(); ++i) {
				buffer.Append(this.get(i));
				if (i < this.size() - 1) {
					buffer.Append(", ");
				}
			}

			buffer.Append("]");
			return buffer.ToString();
		}

		public  override int GetHashCode() {
			return this.arr.GetHashCode();
		}

		[c::JavaFlags(4227077)]
		[c::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Accumulator used in a fixed order: construct it, call post any number of times, then
		/// call getResult once.
		/// </summary>
		[c::JavaFlags(41), c::JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionSecondStepExtCmds+AccIntfFunc;")]
		public class AccST : UnionSecondStepExtCmds.AccIntfFunc {
			/// <summary>
			/// Holds the list built so far; it becomes null after getResult, which makes any later
			/// post or getResult fail its ensure.
			/// </summary>
			private UnionSecondStepExtCmds resOrNull;

			public virtual UnionSecondStepExtCmds getResult() {
				UnionSecondStepExtCmds result = this.resOrNull;
				this.resOrNull = null;
				ocean.common.Err.ensure(result != null);
				return result;
			}

			/// <summary>
			/// Appends through add, so a null cmd is rejected there.
			/// </summary>
			public virtual void post(UnionSecondStepExtCmd cmd) {
				UnionSecondStepExtCmds result = this.resOrNull;
				ocean.common.Err.ensure(result != null);
				result = result.add(cmd);
				this.resOrNull = result;
			}

			public AccST() {
				this.resOrNull = UnionSecondStepExtCmds.EMPTY;
			}

			[c::JavaFlags(4227077)]
			[c::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[c::JavaFlags(4227073)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Receives commands one at a time; AccST implements it.
		/// </summary>
		[
			c::JavaInterface,
			c::JavaFlags(1545)
		]
		public interface AccIntfFunc
		{
			void post(UnionSecondStepExtCmd cmd);
		}
	}
}
