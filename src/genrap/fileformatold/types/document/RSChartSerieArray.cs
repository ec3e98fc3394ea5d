/*
 * Holds an immutable list of chart series backed by an ObjectArray. Each edit returns a new
 * wrapper and leaves the old one unchanged. The nested Constr builds a list by starting from EMPTY
 * and appending each series as its own RSChartSerie.Constr finishes. ElemTraverser walks the
 * series in index order, handing out each element's traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.document;

namespace genrap.fileformatold.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartSerieArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list; the builder starts from it and a build with no elements returns this
		/// same instance.
		/// </summary>
		public static readonly RSChartSerieArray EMPTY = new RSChartSerieArray();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSChartSerieArray));
		public const string TYPE_NAME = "RSChartSerieArray";
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private RSChartSerieArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr=arr;
		}

		public RSChartSerieArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{}
		/// <summary>
		/// Compares the backing arrays. Unlike RSChartSerie.eq, obj must not be null here, because
		/// obj.arr is read directly.
		/// </summary>
		public virtual bool eq(RSChartSerieArray obj)
		{
			return arr.Equals((object)obj.arr);
		}

		public override bool Equals(object obj)
		{
			if(!(obj is RSChartSerieArray) || !eq((RSChartSerieArray)obj))
			{
				return false;
			}



			else
			{
				return true;
			}
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// Null elements are rejected here and in put and insert, so a list built through these
		/// methods holds no nulls.
		/// </summary>
		public virtual RSChartSerieArray add(RSChartSerie elem)
		{
			schema.runtime.err.SchemaException.ensure(elem!=null);
			return new RSChartSerieArray(arr.add((object)elem));
		}

		public virtual RSChartSerieArray put(int i,RSChartSerie elem)
		{
			schema.runtime.err.SchemaException.ensure(elem!=null);
			return new RSChartSerieArray(arr.put(i,(object)elem));
		}

		public virtual RSChartSerieArray insert(int pos,RSChartSerie elem)
		{
			schema.runtime.err.SchemaException.ensure(elem!=null);
			return new RSChartSerieArray(arr.insert(pos,(object)elem));
		}

		public virtual RSChartSerieArray remove(int index)
		{
			return new RSChartSerieArray(arr.remove(index));
		}

		public virtual RSChartSerieArray move(int oldpos,int newpos)
		{
			return new RSChartSerieArray(arr.move(oldpos,newpos));
		}

		/// <summary>
		/// Appends obj's elements one by one through add, making a new wrapper per element; an
		/// empty obj returns this unchanged.
		/// </summary>
		public virtual RSChartSerieArray concat(RSChartSerieArray obj)
		{
			RSChartSerieArray result=this;
			for(int i=0;i<obj.size();i++)
			{
				result=result.add(obj.get(i));
			}
			return result;
		}

		public virtual RSChartSerie get(int ix)
		{
			RSChartSerie o=(RSChartSerie)(arr.get(ix));
			return o;
		}

		public virtual int find(RSChartSerie elem)
		{
			return arr.find((object)elem);
		}

		/// <summary>
		/// Prints the elements comma-separated in brackets, for example "[{...}, {...}]" for two
		/// series, or "[]" for none.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb=new java.lang.StringBuffer();
			sb.append("[");
			for(int i=0;i<size();i++)
			{
				sb.append((object)get(i));
				if(i<size()-1)
				{
					sb.append(", ");
				}


			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return (int)(arr.GetHashCode());
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.ArrayTraverser)new RSChartSerieArray.ElemTraverser(this));
		}

		[JavaFlags(25)]
		public static RSChartSerieArray.Constr constructor()
		{
			return new RSChartSerieArray.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// The list built so far, replaced by a new wrapper each time an element is appended.
			/// </summary>
			private RSChartSerieArray constructed;
			private bool isDone;
			[JavaFlags(2)]
			public Constr()
			{
				constructed=RSChartSerieArray.EMPTY;
				isDone=false;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.ArrayConstr)new RSChartSerieArray.Constr.ElemConstr(this));
			}

			/// <summary>
			/// Valid only after done has been called on the element constructor.
			/// </summary>
			public virtual RSChartSerieArray dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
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
				return (string)(ObjectImpl.jloToString(this));
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute()]
			public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				private RSChartSerie.Constr nextOrNull;
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSChartSerieArray.Constr owner;
				/// <summary>
				/// Appends the series whose constructor was handed out last. That series' own done
				/// must have been called, or its dispose fails.
				/// </summary>
				private void disposePrevious()
				{
					if(nextOrNull!=null)
					{
						owner.constructed=owner.constructed.add(nextOrNull.dispose());
					}

				}

				/// <summary>
				/// Finishes the pending element and starts the next one. Example: two calls
				/// followed by done yield a list of two series.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull=RSChartSerie.constructor();
					return nextOrNull.asUntyped();
				}

				/// <summary>
				/// Appends the last pending element, if any. The isDone check keeps a second done
				/// from appending that element again, since nextOrNull is not cleared.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					disposePrevious();
					owner.isDone=true;
				}

				public ElemConstr(RSChartSerieArray.Constr a)
				{
					owner=a;
					if((a)==null)
					{
						ObjectImpl.getClass(a);
					}

					nextOrNull=null;
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return (string)(ObjectImpl.jloToString(this));
				}

			}

		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute()]
		public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			private int position;
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSChartSerieArray owner;
			/// <summary>
			/// Moves the cursor forward and returns the traverser of the element it just passed.
			/// With two elements, the calls return items 0 and 1, and a third call fails the
			/// hasNext check.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				schema.runtime.err.SchemaException.ensure(hasNext());
				position++;
				return owner.get(position-1).traverser();
			}

			public virtual bool hasNext()
			{
				return position<owner.size();
			}

			public ElemTraverser(RSChartSerieArray a)
			{
				owner=a;
				if((a)==null)
				{
					ObjectImpl.getClass(a);
				}

				position=0;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return (string)(ObjectImpl.jloToString(this));
			}

		}

	}

}
