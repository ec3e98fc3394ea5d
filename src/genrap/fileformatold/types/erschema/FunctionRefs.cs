/*
 * Keeps FunctionRef values in an immutable ObjectArray-backed sequence; mutators such as add, put,
 * insert, remove and move each wrap a new array result instead of editing in place. Its Constr
 * receives elements one at a time via ArrayConstrImpl, which asks FunctionRef.constructor for each
 * element and appends the finished value when the next element begins or when done is called.
 * dispose may be called only after done, and ArrayTraverserImpl returns each FunctionRef's
 * traverser in order.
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
    public class FunctionRefs : ImmObject
    {
        /// <summary>
        /// Immutable empty sequence, also the seed of each Constr.
        /// </summary>
        public static readonly FunctionRefs EMPTY = new FunctionRefs();

        new public static readonly Schema SCHEMA = new Schema(typeof(FunctionRefs));

        new public const string TYPE_NAME = "FunctionRefs";

        /// <summary>
        /// Never reassigned, so every change produces another FunctionRefs around the new array.
        /// </summary>
        private readonly ObjectArray arr;

        private FunctionRefs(ObjectArray arr)
        {

            this.arr = arr;
        }

        public FunctionRefs() : this(ObjectArray.ZERO) { }

        /// <summary>
        /// obj must be non-null; equality is whatever ObjectArray.Equals decides for the two
        /// backing arrays.
        /// </summary>
        public virtual bool eq(FunctionRefs obj) => arr.Equals(obj.arr);

        /// <summary>
        /// Non-FunctionRefs arguments, including null, are unequal without calling eq.
        /// </summary>
        public override bool Equals(object obj) 
			=> obj is FunctionRefs fRefs && eq(fRefs);

        public virtual int size() => arr.size();

        /// <summary>
        /// SchemaException.ensure stops null FunctionRef values here, and put and insert repeat
        /// that guard.
        /// </summary>
        public virtual FunctionRefs add(FunctionRef elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new FunctionRefs(arr.add(elem));
        }

        public virtual FunctionRefs put(int i, FunctionRef elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new FunctionRefs(arr.put(i, elem));
        }

        public virtual FunctionRefs insert(int pos, FunctionRef elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new FunctionRefs(arr.insert(pos, elem));
        }

        /// <summary>
        /// Takes an index only, so no null check applies.
        /// </summary>
        public virtual FunctionRefs remove(int index) => new FunctionRefs(arr.remove(index));

        public virtual FunctionRefs move(int oldpos, int newpos) => 
			new FunctionRefs(arr.move(oldpos, newpos));

        /// <summary>
        /// Builds the result by repeated add, so with this = [x] and obj = [y, z] the steps give
        /// [x, y] then [x, y, z]; an empty obj returns this unchanged.
        /// </summary>
        public virtual FunctionRefs concat(FunctionRefs obj)
        {
            var functionPars = this;
            for (int i = 0; i < obj.size(); i++)
            {
                functionPars = functionPars.add(obj.get(i));
            }
            return functionPars;
        }

        /// <summary>
        /// Safe cast, since only FunctionRef values can enter through the guarded mutators.
        /// </summary>
        public virtual FunctionRef get(int ix) => (FunctionRef)arr.get(ix);

        public virtual int find(FunctionRef elem) => arr.find(elem);

        /// <summary>
        /// A separator is added only before a following element, so one element f gives "[{fn=f}]"
        /// through FunctionRef.ToString.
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
        /// Uses the backing array's hash, keeping it consistent with Equals.
        /// </summary>
        public override int GetHashCode() => arr.GetHashCode();

        public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FunctionRefs.ArrayTraverserImpl(this));
		}

		public static FunctionRefs.Constr constructor()
		{
			return new FunctionRefs.Constr();
		}

		new public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public class Constr
		{
			/// <summary>
			/// Accumulated result; each finished element is appended to it.
			/// </summary>
			private FunctionRefs constructed;

			private bool isDone;

			public Constr()
			{
				this.constructed = FunctionRefs.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FunctionRefs.Constr.ArrayConstrImpl(this));
			}

			/// <summary>
			/// Before done this fails the ensure check instead of returning a partial sequence.
			/// </summary>
			public virtual FunctionRefs dispose()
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
				/// Pending FunctionRef.Constr for the current element, or null before any element
				/// is requested.
				/// </summary>
				private FunctionRef.Constr nextOrNull;

				private Constr owner;

				/// <summary>
				/// Adds the pending element's result; nextElemConstr then replaces nextOrNull and
				/// done sets isDone, so the same element is not added twice.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}

				/// <summary>
				/// Closes the element before it and opens a new one; three calls followed by done
				/// yield three elements, the last one added by done.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = FunctionRef.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// Refuses a repeated done; with no elements requested the result stays EMPTY.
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

			private FunctionRefs owner;

			/// <summary>
			/// Returns the traverser at index pos - 1 after incrementing pos; calling next past the
			/// end fails the hasNext check.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				this.pos++;
				return this.owner.get(this.pos - 1).traverser();
			}

			/// <summary>
			/// True while pos is below size, so an empty sequence reports false at once.
			/// </summary>
			public virtual bool hasNext()
			{
				return (this.pos < this.owner.size() ? 1 : 0) != 0;
			}

			public ArrayTraverserImpl(FunctionRefs owner)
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
