/*
 * An immutable ordered list of StoreNode values backed by an ObjectArray. Each editing method
 * checks its argument and wraps the array that the backing array returns in a new StoreNodes, so a
 * list never changes its own array field. Reading code walks the list through traverser(), whose
 * ArrayTraverser hands out one element traverser per call in index order. Building goes the other
 * way. constructor() returns a Constr, and its ArrayConstr opens one StoreNode constructor per
 * element and appends each finished element to the shared constructed list when the next element
 * is opened or done() is called. dispose() returns that list only after done().
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.types;
using schema.runtime.datatypes;
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformat{
using lang = java.lang;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class StoreNodes:ImmObject{

	/// <summary>
	/// Shared empty list; every Constr also starts from it.
	/// </summary>
	public static readonly StoreNodes EMPTY = new StoreNodes();
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(StoreNodes));
	public const String TYPE_NAME = "StoreNodes";
	/// <summary>
	/// Readonly, so every edit has to return a new StoreNodes built around the array the edit
	/// produced.
	/// </summary>
	private readonly ObjectArray arr;
	private StoreNodes(ObjectArray arr) {
		this.arr = arr;
	}
	public StoreNodes() : this(ObjectArray.ZERO) {}

	/// <summary>
	/// Reads obj.arr directly, so a null argument throws NullReferenceException; Equals screens out
	/// null and other types with `is` before calling this.
	/// </summary>
	public virtual bool eq(StoreNodes obj) {
		return arr.Equals(obj.arr);
	}

	public override bool Equals(Object obj) {
		return (obj is StoreNodes) && eq((StoreNodes)obj);
	}

	public virtual int size() {
		return arr.size();
	}

	/// <summary>
	/// Null elements are refused here and in put and insert, so elements stored through these
	/// methods are never null.
	/// </summary>
	public virtual StoreNodes add(StoreNode elem) {
		SchemaException.ensure(elem != null);
		return new StoreNodes(arr.add(elem));
	}

	public virtual StoreNodes put(int i, StoreNode elem) {
		SchemaException.ensure(elem != null);
		return new StoreNodes(arr.put(i, elem));
	}
	public virtual StoreNodes insert(int pos, StoreNode elem) {
		SchemaException.ensure(elem != null);
		return new StoreNodes(arr.insert(pos,elem));
	}

	public virtual StoreNodes remove(int index) {
		return new StoreNodes(arr.remove(index));
	}
	public virtual StoreNodes move(int oldpos, int newpos){
		return new StoreNodes(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's elements one by one, each add producing a new list; for [a, b].concat([c]) the
	/// result is [a, b, c] and this list keeps [a, b].
	/// </summary>
	public virtual StoreNodes concat(StoreNodes obj) {
		StoreNodes ret = this;
		for(int i=0; i<obj.size(); ++i){
			ret = ret.add(obj.get(i));
		}
		return ret;
	}

	public virtual StoreNode get(int ix) {
		return (StoreNode)arr.get(ix);
	}

	public virtual int find(StoreNode elem) {
		return arr.find(elem);
	}

	/// <summary>
	/// Writes the elements' own ToString between brackets with ", " only between neighbours, e.g.
	/// "[x, y]"; an empty list gives "[]".
	/// </summary>
	public override String ToString() {
		lang.StringBuffer ret = new lang.StringBuffer();
		ret.append("[");
		for(int i=0; i<this.size(); ++i){
			ret.append(this.get(i));
			if(i < this.size() - 1){
				ret.append(", ");
			}
		}
		ret.append("]");
		return ret.ToString();
	}
	public override int GetHashCode() {
		return arr.GetHashCode();
	}

	public virtual SchemaTraverser traverser() {
		return new SchemaTraverser(new ArrayTraverser(this));
	}

	[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
	[JavaFlags(32)]
	public class ArrayTraverser : schema.runtime.accessors.traversers.ArrayTraverser {

		/// <summary>
		/// Index of the element the next call to next() will return.
		/// </summary>
		private int i = 0;
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private StoreNodes outer;
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// Checks there is an element left, advances the cursor, then returns the traverser of the
		/// element just passed; for two elements the calls give index 0, then 1, and a third call
		/// fails the check.
		/// </summary>
		public virtual SchemaTraverser next() {
			SchemaException.ensure(this.hasNext());
			this.i++;
			return outer.get(this.i-1).traverser();
		}

		public virtual bool hasNext() {
			return this.i < outer.size();
		}

		public ArrayTraverser(StoreNodes outer) : base()  {
			this.outer = outer;
			if (outer == null)
			{
				ObjectImpl.getClass(outer);
			}
		}
	}

	[JavaFlags(25)]
	public static StoreNodes.Constr constructor() {
		return new StoreNodes.Constr();
	}

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	[JavaFlags(41)]
	public class Constr {

		/// <summary>
		/// Grows by one element each time ArrayConstr finishes a pending element constructor.
		/// </summary>
		private StoreNodes constructed = StoreNodes.EMPTY;
		private bool isDone = false;
		[JavaFlags(2)]
		public Constr() {
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
		public class ArrayConstr : schema.runtime.accessors.constructors.ArrayConstr {

			/// <summary>
			/// Element constructor still being filled by the caller; null until the first
			/// nextElemConstr call.
			/// </summary>
			private StoreNode.Constr nextOrNull = null;
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private StoreNodes.Constr outer;

			/// <summary>
			/// A pending element is appended only once the next one is requested or done() runs, so
			/// elements land in the order they were opened.
			/// </summary>
			private void disposePrevious() {
				if(nextOrNull != null){
					outer.constructed = outer.constructed.add(
						nextOrNull.dispose());
				}
			}
			public virtual UntypedConstr nextElemConstr() {
				this.disposePrevious();
				nextOrNull = StoreNode.constructor();
				return nextOrNull.asUntyped();
			}

			/// <summary>
			/// Fails if done() was already called; the `&amp; b` with b always true leaves only the
			/// !isDone test. It then appends the last pending element before marking the list
			/// finished.
			/// </summary>
			public virtual void done() {
				bool b = true;
				SchemaException.ensure(!outer.isDone & b);
				this.disposePrevious();
				outer.isDone = true;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
			public ArrayConstr(StoreNodes.Constr outer) : base() {
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}
		}

		public virtual UntypedConstr asUntyped() {
			return new UntypedConstr(new ArrayConstr(this));
		}

		/// <summary>
		/// Refused before done(), because until then the last element may still be pending and
		/// missing from the list.
		/// </summary>
		public virtual StoreNodes dispose() {
			SchemaException.ensure(isDone);
			return constructed;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override String ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
}
}
