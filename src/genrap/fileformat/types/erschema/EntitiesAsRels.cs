/*
 * Holds an immutable ordered list of non-null strings on top of an ObjectArray. Every change,
 * namely add, put, insert, remove, move and concat, returns a new instance and leaves the receiver
 * as it was. Constr builds a list by collecting one string per element through ElemConstr, and
 * ElemTraverser walks the list by index, so both follow list order. Equality and hashing are
 * delegated to the underlying array.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.text;
using java.util;
using java.util.zip;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

#pragma warning disable 108

namespace genrap.fileformat.types.erschema
{
	/// <miniDoc>
	/// Datatype: list
	/// </miniDoc>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntitiesAsRels : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, which is also the starting value of every Constr.
		/// </summary>
		public static readonly EntitiesAsRels EMPTY = new EntitiesAsRels();
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EntitiesAsRels));
		
		public const string TYPE_NAME = ".aType4";
		
		private readonly ObjectArray arr;
		
		private EntitiesAsRels(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public EntitiesAsRels() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Delegates to the backing arrays' Equals.
		/// </summary>
		public virtual bool eq(EntitiesAsRels obj)
		{
			return bool.Parse(arr.Equals(obj.arr).ToString());
		}
		
		public override bool Equals(System.Object obj)
		{
			return 
				bool.Parse(
					(obj is EntitiesAsRels && eq((EntitiesAsRels) obj))
					.ToString());
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// Rejects null and appends the string in a new list.
		/// </summary>
		public virtual EntitiesAsRels add(string elem)
		{
			SchemaException.ensure(elem != null);
			return new EntitiesAsRels(arr.add(elem));
		}
		
		public virtual EntitiesAsRels put(int i, string elem)
		{
			SchemaException.ensure(elem != null);
			return new EntitiesAsRels(arr.put(i, elem));
		}
		
		public virtual EntitiesAsRels insert(int pos, string elem)
		{
			SchemaException.ensure(elem != null);
			return new EntitiesAsRels(arr.insert(pos, elem));
		}
		
		public virtual EntitiesAsRels remove(int index)
		{
			return new EntitiesAsRels(arr.remove(index));
		}
		
		public virtual EntitiesAsRels move(int oldpos, int newpos)
		{
			return new EntitiesAsRels(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's strings one at a time, each step making a new instance. An empty obj
		/// returns this instance itself.
		/// </summary>
		public virtual EntitiesAsRels concat(EntitiesAsRels obj)
		{
			EntitiesAsRels b = this;
			for (int i = 0; i < obj.size(); i++)
			{
				b = b.add(obj.get(i));
			}
			return b;
		}
		
		/// <summary>
		/// Reads the element at ix and casts it to string.
		/// </summary>
		public virtual string get(int ix)
		{
			return (string) VerifierFix.genCastToString((object) arr.get(ix));
		}
		
		public virtual int find(string elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// The separator is written only between elements, so a list holding a and b prints as [a,
		/// b].
		/// </summary>
		public override string ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("[");
			for (int i = 0; i < size(); i++)
			{
				b.append(get(i));
				if (i < size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new EntitiesAsRels.ElemTraverser(this));
		}
		
		[JavaFlags(25)]
		public static EntitiesAsRels.Constr constructor()
		{
			return new EntitiesAsRels.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Accumulates strings into constructed, starting from EMPTY, and releases the result only
		/// after done.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private EntitiesAsRels constructed;
			
			private bool isDone;
			
			[JavaFlags(2)]
			public Constr()
			{
				constructed = EntitiesAsRels.EMPTY;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new EntitiesAsRels.Constr.ElemConstr(this));
			}
			
			public virtual EntitiesAsRels dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class ElemConstr : ArrayConstr
			{
				private SimpleConstr nextOrNull;
				
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr dag;
				
				/// <summary>
				/// Appends the string of the element started by the last nextElemConstr; does
				/// nothing before the first element.
				/// </summary>
				private void disposePrevious()
				{
					if ((object) nextOrNull != null)
					{
						dag.constructed = dag.constructed.add(nextOrNull.dispose().asString());
					}
				}
				
				/// <summary>
				/// Commits the previous string, then opens a new SimpleConstr for the next element.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = SimpleConstr.create();
					return new UntypedConstr(nextOrNull);
				}
				
				/// <summary>
				/// Throws when run a second time; otherwise commits the last string.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(dag.isDone == true ? false : true);
					disposePrevious();
					dag.isDone = true;
				}
				
				public ElemConstr(Constr a) : base()
				{
					dag = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
					nextOrNull = null;
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute]
		public class ElemTraverser : ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to return, counting from 0 up to size.
			/// </summary>
			private int dah;
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private EntitiesAsRels dai;
			
			/// <summary>
			/// Throws at the end of the list. Otherwise it advances dah and wraps the element at
			/// the old index, so a two-element list yields indices 0 and 1, after which hasNext is
			/// false.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				dah++;
				return new SchemaTraverser(SimpleVal.createString(dai.get(dah - 1)));
			}
			
			public virtual bool hasNext()
			{
				return bool.Parse((dah < dai.size()).ToString());
			}
			
			public ElemTraverser(EntitiesAsRels a) : base()
			{
				dai = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				dah = 0;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
