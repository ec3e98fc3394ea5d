/*
 * Holds an immutable sequence of TreeData elements backed by an ObjectArray. Every change, such as
 * add, put, insert, remove or move, returns a new ArrData and leaves the receiver as it was.
 * Equality and hashing defer to the backing array. The nested Constr collects elements one at a
 * time through the schema runtime's array constructor protocol, and ArrayTraverserImpl walks the
 * elements in index order, yielding each element's traverser.
 */
namespace genrap.fileformatold.types.datatypes {
	using System;
	using System.ComponentModel;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.@internal.datatypes;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using genrap.fileformatold.types.datatypes;
	using schema.runtime.types;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ArrData : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty array, which is also where Constr starts building.
		/// </summary>
		public static readonly ArrData EMPTY = new ArrData();
		public static readonly schema.runtime.types.Schema SCHEMA = schema.runtime.types.Schema.createOrGet(new object[] {
				new object[] {
					"array",
					"genrap.fileformatold.types.datatypes.TreeData"
				},
			new object[] {
					"c",
					"genrap.fileformatold.types.datatypes.ArrData"
				}});

		public const string TYPE_NAME = "ArrData";
		/// <summary>
		/// Backing store that is never reassigned, so an instance's contents stay fixed after
		/// construction.
		/// </summary>
		private readonly ObjectArray arr;

		private ArrData(ObjectArray arr) {
			this.arr = arr;
		}

		public ArrData()
			: this(ObjectArray.ZERO) {
		}

		public virtual bool eq(ArrData obj) {
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return obj is ArrData && this.eq((ArrData)(obj));
		}

		public virtual int size() {
			return this.arr.size();
		}

		/// <summary>
		/// add, put and insert reject a null element before touching the backing array, so these
		/// operations never store a null.
		/// </summary>
		public virtual ArrData add(TreeData elem) {
			SchemaException.ensure(elem != null);
			return new ArrData(this.arr.add(elem));
		}

		public virtual ArrData put(int i, TreeData elem) {
			SchemaException.ensure(elem != null);
			return new ArrData(this.arr.put(i, elem));
		}

		public virtual ArrData insert(int pos, TreeData elem) {
			SchemaException.ensure(elem != null);
			return new ArrData(this.arr.insert(pos, elem));
		}

		public virtual ArrData remove(int index) {
			return new ArrData(this.arr.remove(index));
		}

		public virtual ArrData move(int oldpos, int newpos) {
			return new ArrData(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the argument's elements one by one through add. For example, [a] concat [b, c]
		/// adds b and then c to give [a, b, c]. Each step creates a new ArrData, and the receiver
		/// is unchanged.
		/// </summary>
		public virtual ArrData concat(ArrData obj) {
			ArrData result = this;
			for(int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual TreeData get(int ix) {
			return ((TreeData)(this.arr.get(ix)));
		}

		public virtual int find(TreeData elem) {
			return this.arr.find(elem);
		}

		/// <summary>
		/// Prints the elements separated by a comma and a space inside brackets, for example [a,
		/// b]; an empty array gives [].
		/// </summary>
		public override string ToString() {
			StringBuffer buffer = new StringBuffer();
			buffer.append("[");
			for(int i = 0; i < this.size(); i++) {
				buffer.append(this.get(i));
				if(i < this.size() - 1) {
					buffer.append(", ");
				}
			}
			buffer.append("]");
			return buffer.ToString();
		}

		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new ArrayTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static ArrData.Constr constructor() {
			return new ArrData.Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder in which each element is built by its own TreeData builder obtained from
		/// nextElemConstr. done adds the last pending element and marks the build finished, and
		/// only after that does dispose return the array.
		/// </summary>
		[JavaFlags(41)]
		public class Constr {
			private ArrData constructed;
			private bool isDone;
			[JavaFlags(2)]
			public Constr() {
				this.constructed = ArrData.EMPTY;
				this.isDone = false;
			}


			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new ArrayConstrImpl(this));
			}

			public virtual ArrData dispose() {
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ArrayConstrImpl : ArrayConstr {
				private TreeData.Constr nextOrNull;
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private ArrData.Constr owner;
				/// <summary>
				/// Adds the pending element, if there is one, to the array built so far. Asking for
				/// the next element, or calling done, is what commits the previous element.
				/// </summary>
				private void disposePrevious() {
					if(this.nextOrNull != null) {
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}

				public virtual UntypedConstr nextElemConstr() {
					this.disposePrevious();
					this.nextOrNull = TreeData.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// Fails if done has already run. Without the final disposePrevious call, the last
				/// element would never be added.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!this.owner.isDone);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public ArrayConstrImpl(ArrData.Constr owner) {
					this.owner = owner;
					if(owner == null) {
						ObjectImpl.getClass(owner);
					}
					this.nextOrNull = null;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ArrayTraverserImpl : ArrayTraverser {
			private int position;
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ArrData data;
			/// <summary>
			/// Advances first and then reads at position - 1, so the first call returns element 0.
			/// It fails once every element has been returned.
			/// </summary>
			public virtual SchemaTraverser next() {
				SchemaException.ensure(this.hasNext());
				this.position++;
				return this.data.get(this.position - 1).traverser();
			}

			public virtual bool hasNext() {
				return this.position < this.data.size();
			}

			public ArrayTraverserImpl(ArrData data) {
				this.data = data;
				if(data == null) {
					ObjectImpl.getClass(data);
				}
				this.position = 0;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
