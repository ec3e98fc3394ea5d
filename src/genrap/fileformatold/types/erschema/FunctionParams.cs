/*
 * Holds an immutable, ordered list of FunctionParam values on top of an ObjectArray, where every
 * edit returns a new FunctionParams and leaves the receiver unchanged. Constr builds a list step
 * by step through ArrayConstrImpl, which shares Constr's constructed and isDone fields: each
 * nextElemConstr call finishes the element started before it and appends that element, done
 * finishes the last one, and dispose hands out the list only after done. ArrayTraverserImpl reads
 * the list back in index order and yields each element's own traverser.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.erschema
{
    public class FunctionParams : ImmObject
    {
        /// <summary>
        /// Shared empty list, also used as the starting value of every Constr.
        /// </summary>
        public static readonly FunctionParams EMPTY = new FunctionParams();

        new public static readonly Schema SCHEMA = new Schema(typeof(FunctionParams));

        new public const string TYPE_NAME = "FunctionParams";

        /// <summary>
        /// Set once in the constructor, so edits never change this instance; they wrap whatever the
        /// array operation returns.
        /// </summary>
        private readonly ObjectArray arr;
        
        private FunctionParams(ObjectArray arr)
        {

            this.arr = arr;
        }

        public FunctionParams() : this(ObjectArray.ZERO) { }

        /// <summary>
        /// Compares backing arrays, so equality follows ObjectArray's element comparison; obj must
        /// not be null, since obj.arr is read directly.
        /// </summary>
        public virtual bool eq(FunctionParams obj) => arr.Equals(obj.arr);

        /// <summary>
        /// Anything that is not a FunctionParams, null included, gives false before eq is reached.
        /// </summary>
        public override bool Equals(object obj) 
			=> obj is FunctionParams fParams && eq(fParams);

        public virtual int size() => arr.size();

        /// <summary>
        /// Null elements are refused through SchemaException.ensure before the array is touched;
        /// the same guard sits in put and insert.
        /// </summary>
        public virtual FunctionParams add(FunctionParam elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new FunctionParams(arr.add(elem));
        }

        public virtual FunctionParams put(int i, FunctionParam elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new FunctionParams(arr.put(i, elem));
        }

        public virtual FunctionParams insert(int pos, FunctionParam elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new FunctionParams(arr.insert(pos, elem));
        }

        /// <summary>
        /// No null guard is needed here, since no element is passed in.
        /// </summary>
        public virtual FunctionParams remove(int index) => new FunctionParams(arr.remove(index));

        public virtual FunctionParams move(int oldpos, int newpos) => 
			new FunctionParams(arr.move(oldpos, newpos));

        /// <summary>
        /// Appends obj's elements one at a time through add, creating an intermediate list per
        /// element; for example [a, b].concat([c]) gives [a, b, c], and an empty obj returns this
        /// itself.
        /// </summary>
        public virtual FunctionParams concat(FunctionParams obj)
        {
            var functionPars = this;
            for (int i = 0; i < obj.size(); i++)
            {
                functionPars = functionPars.add(obj.get(i));
            }
            return functionPars;
        }

        /// <summary>
        /// The cast holds because add, put and insert accept only FunctionParam.
        /// </summary>
        public virtual FunctionParam get(int ix) => (FunctionParam)arr.get(ix);

        public virtual int find(FunctionParam elem) => arr.find(elem);

        /// <summary>
        /// Joins the elements' string forms with ", " between neighbours only, so two elements a
        /// and b give "[a, b]" and an empty list gives "[]".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.append(get(i));
                if (i < size() - 1) { sb.append(", "); }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Delegates to the same array as Equals, so equal lists hash alike.
        /// </summary>
        public override int GetHashCode() => arr.GetHashCode();

        public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FunctionParams.ArrayTraverserImpl(this));
		}

		public static FunctionParams.Constr constructor()
		{
			return new FunctionParams.Constr();
		}

		/// <summary>
		/// ObjectImpl.clone is called before the shallow copy from the base class is returned.
		/// </summary>
		new public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public class Constr
		{
			/// <summary>
			/// Grows by one element each time ArrayConstrImpl finishes a pending element.
			/// </summary>
			private FunctionParams constructed;

			private bool isDone;

			public Constr()
			{
				this.constructed = FunctionParams.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FunctionParams.Constr.ArrayConstrImpl(this));
			}

			/// <summary>
			/// Valid only after done; before that the ensure check fails.
			/// </summary>
			public virtual FunctionParams dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			new public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			public class ArrayConstrImpl : ArrayConstr
			{
				/// <summary>
				/// Constructor of the element being filled; null until the first nextElemConstr
				/// call.
				/// </summary>
				private FunctionParam.Constr nextOrNull;

				private Constr owner;

				/// <summary>
				/// Appends the pending element's result; its callers either replace nextOrNull or
				/// set isDone right after, so an element is not appended twice.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}

				/// <summary>
				/// For two elements the calls run nextElemConstr (nothing appended), nextElemConstr
				/// (first appended), done (second appended), giving a list of size 2.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = FunctionParam.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// A second done is refused; done without any element leaves constructed at EMPTY.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.owner.isDone);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public ArrayConstrImpl(Constr owner)
				{
					this.owner = owner;

					this.nextOrNull = null;
				}

				new public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}

	            }

	        }

		public class ArrayTraverserImpl : ArrayTraverser
		{
			private int pos;

			private FunctionParams owner;

			/// <summary>
			/// pos is advanced before the lookup, so pos - 1 is the index being returned; on a list
			/// of size 2 the calls read index 0, then 1, then fail hasNext.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				this.pos++;
				return this.owner.get(this.pos - 1).traverser();
			}

			public virtual bool hasNext()
			{
				return (this.pos < this.owner.size() ? 1 : 0) != 0;
			}

			public ArrayTraverserImpl(FunctionParams owner)
			{
				this.owner = owner;
				this.pos = 0;
			}

			new public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

	        }
	    }
}
