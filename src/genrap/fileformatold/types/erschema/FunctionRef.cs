/*
 * Wraps one non-null string, fn, as an immutable value that compares by string content and caches
 * its hash code. Constr and its StructConstrImpl build an instance from exactly one field: the
 * first nextFieldConstr hands out a SimpleConstr, and the next call or done reads that
 * constructor's string into fnVal. They share Constr's next counter, fnConstrOrNull, fnVal and
 * isDone, and dispose turns fnVal into a FunctionRef only after done. StructTraverserImpl exposes
 * the same string back as field 0.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.types;

namespace genrap.fileformatold.types.erschema
{
    public class FunctionRef : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(FunctionRef));

        new public const string TYPE_NAME = "FunctionRef";

        /// <summary>
        /// Seed of GetHashCode and the value used whenever the mixed result would be zero.
        /// </summary>
        private const int TYPE_HASH = -278608517;

        /// <summary>
        /// Zero means not yet computed; GetHashCode fills it on first use.
        /// </summary>
        private int hash;

        private readonly string fn;

        /// <summary>
        /// No null check here; create and setFn guard fn before calling this constructor.
        /// </summary>
        private FunctionRef(string fn)
        {
			hash = 0;
            this.fn = fn;
        }

        public static FunctionRef create(string fn)
        {
            SchemaException.ensure(fn != null);
            return new FunctionRef(fn);
        }

        public virtual string getFn() => fn;

		/// <summary>
		/// Returns a fresh instance and leaves this one unchanged.
		/// </summary>
		public virtual FunctionRef setFn(string fn)
		{
			SchemaException.ensure(fn != null);
			return new FunctionRef(fn);

		}

		public override bool Equals(object obj) => obj is FunctionRef fRef && eq(fRef);

        /// <summary>
        /// A null argument gives false, the same reference gives true without comparing strings,
        /// and anything else falls to eqFn.
        /// </summary>
        public virtual bool eq(FunctionRef obj)
        {
            if (ReferenceEquals(obj, null)) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            return eqFn(this, obj);
        }

        /// <summary>
        /// Two null strings count as equal and one null against a string as unequal; otherwise the
        /// strings are compared by content with string.Equals.
        /// </summary>
        private static bool eqFn(FunctionRef o1, FunctionRef o2)
        {
            string this_fn = o1.getFn();
            string other_fn = o2.getFn();
            return ReferenceEquals(this_fn, null) ?
                    ReferenceEquals(other_fn, null) :
                    ((!ReferenceEquals(other_fn, null)) && this_fn.Equals(other_fn));
        }

        /// <summary>
        /// For fn "x" this yields "{fn=x}".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuffer();
            sb.append("{");
            sb.append("fn=");
            sb.append(getFn());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with the string's hash plus a constant; a zero result is replaced by
        /// TYPE_HASH, so the cached value is never zero and later calls return it without
        /// recomputing. Equal strings give equal hashes, matching Equals.
        /// </summary>
        public override int GetHashCode() 
        {
            if (hash == 0)
            {
                int this_hash = TYPE_HASH;
                this_hash ^= StringImpl.hashCode(fn) + -1345880552;
                hash = (this_hash != 0) ? this_hash : TYPE_HASH;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FunctionRef.StructTraverserImpl(this));
		}

        public static FunctionRef.Constr constructor()
        {
            return new FunctionRef.Constr();
        }

        new public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public class Constr
        {
            /// <summary>
            /// Number of fields started so far: 0 before the first nextFieldConstr, 1 once fn has a
            /// constructor.
            /// </summary>
            private int next;

            private bool isDone;

            /// <summary>
            /// Constructor for fn while it is being filled; cleared once its string is read into
            /// fnVal.
            /// </summary>
            private SimpleConstr fnConstrOrNull;

            private string fnVal;

            public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.fnConstrOrNull = null;
			}

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FunctionRef.Constr.StructConstrImpl(this));
            }

            /// <summary>
            /// Requires done; create then refuses a null fnVal.
            /// </summary>
            public virtual FunctionRef dispose()
            {
                SchemaException.ensure(this.isDone);
                return FunctionRef.create(this.fnVal);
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

            public class StructConstrImpl : StructConstr
            {
                private Constr owner;

                /// <summary>
                /// Finishes whichever field next points at: 0 means nothing is pending, 1 means fn
                /// is read as a string and its constructor dropped, and any larger count is an
                /// error.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next)
                    {
                        case 0:
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.fnConstrOrNull != null);
                            this.owner.fnVal = this.owner.fnConstrOrNull.dispose().asString();
                            this.owner.fnConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// The first call moves next from 0 to 1 and hands out a new SimpleConstr; a second
                /// call first reads fn, moves next to 2 and then throws, since there is only one
                /// field.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    if (this.owner.next++  == 0)
                    {
                        this.owner.fnConstrOrNull = SimpleConstr.create();
                        return (new UntypedConstr(this.owner.fnConstrOrNull));
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Finishes any pending field and advances the counter, then throws, because fn
                /// cannot be skipped.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }

                /// <summary>
                /// No field has a default, so skipping by default is always refused.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Needs exactly one started field; the normal sequence is nextFieldConstr, fill
                /// the string, done, then dispose on the owner.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure((this.owner.next == 1 ? 1 : 0) != 0);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public StructConstrImpl(Constr owner)
                {
                    this.owner = owner;
                    // GetType on a null owner throws NullReferenceException, so a missing owner
                    // fails at construction.
                    owner.GetType();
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


        public class StructTraverserImpl : StructTraverser
        {
            private FunctionRef owner;

            /// <summary>
            /// Only index 0 exists, holding fn as a string value; any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
	                case 0:
		                return new SchemaTraverser(SimpleVal.createString(this.owner.getFn()));
            	}
	            throw (SchemaException.err());
            }

            /// <summary>
            /// No field of this type has a default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public StructTraverserImpl(FunctionRef owner)
            {
                this.owner = owner;
                owner.GetType();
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
