/*
 * Wraps an ObjectArray as a list of AttrRef elements; the arr field never changes after
 * construction. Each editing method rejects a null element where it takes one and returns a new
 * AttrRefs around the array that the ObjectArray call yields. Equality and hashing delegate to the
 * wrapped array. RefsTraverser walks the elements in order and hands out each element's own
 * traverser. Constr, through RefsArrayConstr, rebuilds a list by starting one AttrRef constructor
 * per element and appending each finished element to the list under construction.
 */
using System;
using java.lang;
using ocean.common;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.erschema {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AttrRefs : schema.runtime.datatypes.ImmObject {
	
	/// <summary>
	/// Empty list over ObjectArray.ZERO. It is also the starting value of every Constr.
	/// </summary>
	public static readonly AttrRefs EMPTY = new AttrRefs();
	public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(AttrRefs));
	public const string TYPE_NAME = "AttrRefs";
	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
	
	private AttrRefs(schema.runtime.@internal.datatypes.ObjectArray arr) {
		this.arr = arr;
	}
	
	public AttrRefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {}
	
	public virtual bool eq(AttrRefs obj) {
		return arr.Equals(obj.arr);
	}
	
	public override bool Equals(object obj) {
		return (obj is AttrRefs) && eq((AttrRefs)obj);
	}
	
	public virtual int size() {
		return arr.size();
	}
	
	public virtual AttrRefs add(AttrRef elem) {
		SchemaException.ensure(elem!=null);
		return new AttrRefs(arr.add(elem));
	}
	
	public virtual AttrRefs put(int i, AttrRef elem) {
		SchemaException.ensure(elem!=null);
		return new AttrRefs(arr.put(i,elem));
	}
	
	public virtual AttrRefs insert(int pos, AttrRef elem) {
		SchemaException.ensure(elem!=null);
		return new AttrRefs(arr.insert(pos,elem));
	}
	
	public virtual AttrRefs remove(int index) {
		return new AttrRefs(arr.remove(index));
	}
	
	public virtual AttrRefs move(int oldpos, int newpos) {
		return new AttrRefs(arr.move(oldpos,newpos));
	}
	
	/// <summary>
	/// Appends obj's elements one by one in order, making a new AttrRefs for each element. For
	/// example, [a] concat [b, c] goes from [a] to [a, b] to [a, b, c]. An empty obj returns this
	/// instance itself.
	/// </summary>
	public virtual AttrRefs concat(AttrRefs obj) {
		AttrRefs res = this;
		for(int i=0; i<obj.size(); i++) {
			res = res.add(obj.get(i));
		}
		return res;
	}
	
	public virtual AttrRef get(int ix) {
		return (AttrRef)arr.get(ix);
	}
	
	public virtual int find(AttrRef elem) {
		return arr.find(elem);
	}
	
	public override string ToString() {
		java.lang.StringBuffer s = new java.lang.StringBuffer();
		
		s.append("[");
		
		// Joins the element texts with ", " and no trailing separator. Two refs with keys x and y
		// give [{key=x}, {key=y}]; an empty list gives [].
		for(int i=0; i<size(); i++) {
			s.append(get(i));
			if(i < size()-1)
				s.append(", ");
		}
		
		s.append("]");
		
		return s.ToString();
	}
	
	public override int GetHashCode() {
		return arr.GetHashCode();
	}
	
	public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
		return new schema.runtime.accessors.traversers.SchemaTraverser(new RefsTraverser(this));
	}

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	[com.ms.vjsharp.cor.InnerAttribute]
	public class RefsTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
		private int position;
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private AttrRefs refs;

		/// <summary>
		/// Returns the traverser of the element at the current position and then advances. Once the
		/// list is exhausted the ensure check fails, so callers test hasNext first.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser next() {
			SchemaException.ensure(hasNext());
			position++;
			return refs.get(position-1).traverser();
		}

		public virtual bool hasNext() {
			return position<refs.size();
		}
		public RefsTraverser(AttrRefs outer) {
			refs = outer;
			if(outer == null) {
				com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
			}
			position=0;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}

	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static Constr constructor() {
		return new Constr();
	}
	
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr {
		/// <summary>
		/// List built so far. It starts as EMPTY and grows by one element each time a finished
		/// element constructor is collected.
		/// </summary>
		private AttrRefs constructed;
		private bool isDone;
		
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr() {
			constructed = EMPTY;
			isDone = false;
		}

		public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
			return new schema.runtime.accessors.constructors.UntypedConstr(new RefsArrayConstr(this));
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class RefsArrayConstr : schema.runtime.accessors.constructors.ArrayConstr {
			/// <summary>
			/// Constructor of the element currently being filled. It is null until the first
			/// element is requested.
			/// </summary>
			private AttrRef.Constr nextOrNull;
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private AttrRefs.Constr owner;
			
			/// <summary>
			/// Appends the current element. That element's dispose fails unless its own done has
			/// run, so each element must be finished before the next is requested or before the
			/// list's done.
			/// </summary>
			private void disposePrevious() {
				if(nextOrNull != null) {
					owner.constructed = owner.constructed.add(nextOrNull.dispose());
				}
			}
			
			/// <summary>
			/// Collects the previous element before starting a new one. An element therefore joins
			/// the list only when the next one starts or when done is called.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
				disposePrevious();
				nextOrNull = AttrRef.constructor();
				return nextOrNull.asUntyped();
			}
			/// <summary>
			/// Collects the last element, if any, and marks the list finished. If no elements were
			/// requested, the result stays EMPTY. A second done fails.
			/// </summary>
			public virtual void done() {
				SchemaException.ensure(!owner.isDone); 
				disposePrevious();
				owner.isDone = true;
			}
			public RefsArrayConstr(AttrRefs.Constr outer) {
				owner = outer;
				if(outer == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
				}
				nextOrNull = null;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Valid only after done. It returns the built list.
		/// </summary>
		public virtual AttrRefs dispose() {
			SchemaException.ensure(isDone);
			return constructed;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone() {
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
