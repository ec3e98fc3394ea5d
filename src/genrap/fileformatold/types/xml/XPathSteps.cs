/*
 * Holds an ordered list of XPathStep values in an ObjectArray and offers list edits that each
 * return a new XPathSteps rather than reassigning the stored array. The nested Constr builds a
 * list incrementally. Its asUntyped hands out a ConstrArray that creates one XPathStep constructor
 * per element and folds each finished element into the list. ConstrArray must be closed with done
 * before dispose returns the result. SchemaTraverserArray walks the elements in order, giving each
 * element's own traverser.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using java.lang;
using com.ms.vjsharp.cor;

namespace genrap.fileformatold.types.xml
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XPathSteps : ImmObject
	{
		/// <summary>
		/// Shared empty list; Constr starts from it and each appended element builds on it.
		/// </summary>
		public static readonly XPathSteps EMPTY = new XPathSteps();
		public static readonly Schema SCHEMA = new Schema(typeof(XPathSteps));

		public const string TYPE_NAME = "XPathSteps";

		/// <summary>
		/// Backing store; equality, hashing and size all delegate to it.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private XPathSteps(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public XPathSteps() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {}

		[JavaFlags(0x19)]
		public static Constr constructor() {return new Constr();}
		
		public virtual bool eq(XPathSteps obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is XPathSteps && eq((XPathSteps) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// add, put and insert reject a null step; remove and move pass their indices straight to
		/// the array.
		/// </summary>
		public virtual XPathSteps add(XPathStep elem)
		{
			SchemaException.ensure(elem != null);
			return new XPathSteps(arr.add(elem));
		}

		public virtual XPathSteps put(int i, XPathStep elem)
		{
			SchemaException.ensure(elem != null);
			return new XPathSteps(arr.put(i, elem));
		}

		public virtual XPathSteps insert(int pos, XPathStep elem)
		{
			SchemaException.ensure(elem != null);
			return new XPathSteps(arr.insert(pos, elem));
		}

		public virtual XPathSteps remove(int index)
		{
			return new XPathSteps(arr.remove(index));
		}

		public virtual XPathSteps move(int oldpos, int newpos)
		{
			return new XPathSteps(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's steps one by one after this list's steps, so sizes 2 and 3 give a list of
		/// 5; an empty obj returns this instance unchanged.
		/// </summary>
		public virtual XPathSteps concat(XPathSteps obj)
		{
			XPathSteps res = this;
			
			for(int i=0; i<obj.size(); ++i)
				res = res.add(obj.get(i));
			return res;
		}

		public virtual XPathStep get(int ix)
		{
			return (XPathStep) arr.get(ix);
		}

		public virtual int find(XPathStep elem)
		{
			return arr.find(elem);
		}

		public override string ToString()
		{
			// Renders elements comma-separated in brackets, e.g. two steps give "[a, b]" and an
			// empty list gives "[]".
			StringBuffer sb = new StringBuffer();

			sb.append("[");
			for(int i=0; i<size(); ++i)
			{
				sb.append(get(i));
				if(i < size()-1) sb.append(", ");
			}
			sb.append("]");

			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new SchemaTraverserArray(this)); }

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x29)]
		public class Constr
		{
		[JavaFlags(0x2)]
		public Constr()
		{
			constructed = EMPTY;
			isDone = false;
		}

		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new ConstrArray(this));
		}

		/// <summary>
		/// Only valid after ConstrArray.done has set isDone; otherwise ensure fails.
		/// </summary>
		public virtual XPathSteps dispose()
		{
			SchemaException.ensure(isDone);
			return constructed;
		}

		XPathSteps constructed;
		bool isDone;
			[JavaFlags(0x20)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ConstrArray : schema.runtime.accessors.constructors.ArrayConstr
			{
				XPathStep.Constr nextOrNull;
				private XPathSteps.Constr outer;
				/// <summary>
				/// Finishes the element constructor handed out last and appends its value; on the
				/// first call there is none yet, so nothing is appended.
				/// </summary>
				void disposePrevious()
				{
					if(nextOrNull != null)
						outer.constructed = outer.constructed.add(nextOrNull.dispose());
				}
				/// <summary>
				/// For three elements: the first call appends nothing, the second appends element
				/// 0, the third appends element 1, and done appends element 2.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = XPathStep.constructor();
					return nextOrNull.asUntyped();
				}
				public virtual void done()
				{
                    bool _tmpVar = true;
					// XOR with true passes only while isDone is false, so done may be called once.
					SchemaException.ensure(outer.isDone ^ _tmpVar);
					disposePrevious();
					outer.isDone = true;
				}
				public ConstrArray(XPathSteps.Constr arg0)
				{
					outer = arg0;
					nextOrNull = null;
				}

				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(0x408001)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		}

		[JavaFlags(0x20)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class SchemaTraverserArray : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Count of elements already returned; next increments it before reading, so the first
			/// call yields element 0.
			/// </summary>
			int pos;
			private XPathSteps outer;
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				++pos;
				return outer.get(pos-1).traverser();
			}
			public virtual bool hasNext()
			{
				return pos < outer.size();
			}
			public SchemaTraverserArray(XPathSteps arg0)
			{
				outer = arg0;
				pos = 0;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(0x408005)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
