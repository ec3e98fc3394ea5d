/*
 * Holds an immutable pair of a column number and a non-null RSIterRow, with value equality, a
 * cached hash and schema support for reading and building it. Instances come only from create,
 * which rejects a null row. setCol and setRow return new copies instead of changing this one. The
 * nested Constr builds a value field by field: each nextFieldConstr call closes the sub-builder
 * opened by the previous call, done closes the last one, and dispose then calls create.
 * FieldTraverser exposes the same two fields by index, 0 for the column and 1 for the row, in the
 * order Constr expects.
 */
namespace genrap.fileformatold.types.document
{
	using System;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;

	public class RSGridSelPtr : ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(RSGridSelPtr));
		public const  System.String TYPE_NAME = "RSGridSelPtr";
		/// <summary>
		/// Seed for GetHashCode, and also the cached value whenever the mixed hash comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = 1553144891;

		// Instance fields
		private int hash;
		private readonly int col;
		private readonly RSIterRow row;

        private RSGridSelPtr(int col, RSIterRow row)
        {
            this.hash = 0;
            this.col = col;
            this.row = row;
        }

		public static RSGridSelPtr create(int col, RSIterRow row) {
            SchemaException.ensure(true);
            int i;
            // A null row is rejected here, so every instance has a row. ToString and GetHashCode
            // rely on that when they call the row without a null check.
            i = row == null ? 0 : 1;
            SchemaException.ensure(i != 0);
			return new RSGridSelPtr(col, row);
		}

		public virtual int getCol() {
			return this.col;
		}

		public virtual RSIterRow getRow() {
			return this.row;
		}

		/// <summary>
		/// The row is carried over from this instance and was already checked when it was created,
		/// so only the column changes.
		/// </summary>
		public virtual RSGridSelPtr setCol(int col) {
            SchemaException.ensure(true);
			return new RSGridSelPtr(col, row);
		}

		/// <summary>
		/// This applies the same null-row rule as create, because it constructs the object directly
		/// instead of going through create.
		/// </summary>
		public virtual RSGridSelPtr setRow(RSIterRow row) {
		    int i;
		    i = row == null ? 0 : 1;
            SchemaException.ensure(i != 0);
			return new RSGridSelPtr(col, row);
		}

		public  override bool Equals(System.Object obj) {
		    bool result;
			result = (obj is RSGridSelPtr) && eq((RSGridSelPtr)obj);
			return result;
		}

		/// <summary>
		/// Reference-equal objects match at once; otherwise both fields must match, and the row is
		/// compared with its own eq.
		/// </summary>
		public virtual bool eq(RSGridSelPtr obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			bool result;
			result = eqCol(this, obj) && eqRow(this, obj);
			return result;
		}

		private static bool eqCol(RSGridSelPtr o1, RSGridSelPtr o2) {
			int v1 = o1.getCol();
			int v2 = o2.getCol();
			bool result;
			result = v1 == v2;
			return result;
		}

		/// <summary>
		/// Two null rows count as equal and one null row as unequal; otherwise the rows are
		/// compared with RSIterRow.eq.
		/// </summary>
		private static bool eqRow(RSGridSelPtr o1, RSGridSelPtr o2) {
			RSIterRow v1 = o1.getRow();
			RSIterRow v2 = o2.getRow();
			bool result;
			if (v1 == null)
				result = v2 == null;
			else if (v2 == null)
				result = false;
			else
				result = v1.eq(v2);
			return result;
		}

		public  override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("col=");
			buf.Append(getCol().ToString());
			buf.Append(", ");
			buf.Append("row=");
            buf.Append(getRow().ToString());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// The hash is computed on the first call and cached. Each field is offset by a constant
		/// and XORed into TYPE_HASH, and the int addition wraps on overflow under C#'s default
		/// unchecked arithmetic. A result of zero is replaced by TYPE_HASH, so a cached zero keeps
		/// meaning not yet computed.
		/// </summary>
		public  override int GetHashCode() {
			if (this.hash == 0) {
				int h = TYPE_HASH;
				h ^= this.col + 1227373104;
				h ^= this.row.GetHashCode() + 1227387530;
				this.hash = (h == 0) ? TYPE_HASH : h;
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
		}

		public static Constr constructor() {
			return new Constr();
		}

		/// <summary>
		/// Builder state: next counts the fields opened so far, from 0 to 2, the ConstrOrNull
		/// fields hold the open sub-builder for the current field, and colVal and rowVal receive
		/// the finished values. done sets isDone and dispose requires it.
		/// </summary>
		public class Constr {
            int next = 0;
		    bool isDone = false;
		    SimpleConstr colConstrOrNull = null;
		    RSIterRow.Constr rowConstrOrNull = null;
		    int colVal;
		    RSIterRow rowVal;

		    public virtual UntypedConstr asUntyped()
		    {
		        return new UntypedConstr(new FieldConstr(this));
		    }

		    /// <summary>
		    /// Valid only after done. create still applies its null-row check to the row that was
		    /// built.
		    /// </summary>
		    public virtual RSGridSelPtr dispose() {
                SchemaException.ensure(isDone);
                return RSGridSelPtr.create(colVal, rowVal);
		    }

            public class FieldConstr : StructConstr {
                private RSGridSelPtr.Constr owner;

                /// <summary>
                /// Finishes the field opened by the last nextFieldConstr call, at index next - 1.
                /// Index -1 means nothing is open yet, 0 converts the column sub-builder's result
                /// to an int, and 1 stores the built row. Each reference is cleared after its
                /// dispose. An opened field with no sub-builder is rejected through
                /// SchemaException.ensure.
                /// </summary>
                private void disposePrevious()
                {
                    switch(this.owner.next - 1) 
                    {
                        case -1:
                        break;
                        case 0:
					    if (this.owner.colConstrOrNull == null)
						    SchemaException.ensure(false);
					    this.owner.colVal = this.owner.colConstrOrNull.dispose().asInt();
					    this.owner.colConstrOrNull = null;
					    break;
                        case 1:
					    if (this.owner.rowConstrOrNull == null)
						    SchemaException.ensure(false);
					    this.owner.rowVal = this.owner.rowConstrOrNull.dispose();
					    this.owner.rowConstrOrNull = null;
					    break;

                        default:
                            throw SchemaException.err();
                    }
                }

		        /// <summary>
		        /// Trace: the first call, with next at 0, closes nothing, opens a SimpleConstr for
		        /// the column and leaves next at 1. The second call stores colVal, opens an
		        /// RSIterRow builder and leaves next at 2. A third call closes the row, then
		        /// reaches default and throws.
		        /// </summary>
		        public virtual UntypedConstr nextFieldConstr() {
				    FieldConstr h = this;
                    h.disposePrevious();
                    switch(h.owner.next++) 
                    {
                        case 0:
					    this.owner.colConstrOrNull = SimpleConstr.create();
					    return new UntypedConstr(this.owner.colConstrOrNull);

                        case 1:
					    this.owner.rowConstrOrNull = RSIterRow.constructor();
					    return this.owner.rowConstrOrNull.asUntyped();

                        default:
                            throw SchemaException.err();
                    }
		        }

		        /// <summary>
		        /// Neither field is optional, so this always ends in an exception, though only
		        /// after the previous field is closed and next is advanced.
		        /// </summary>
		        public virtual void skipNextOptField() {
                    FieldConstr c = this;
                    c.disposePrevious();
                    switch(c.owner.next++) 
                    {
                        default:
                            throw SchemaException.err();
                    }
		        }

		        /// <summary>
		        /// No field has a default value, so skipping one is always an error.
		        /// </summary>
		        public virtual void skipNextDefField() {
				    throw SchemaException.err();
		        }

		        /// <summary>
		        /// Requires exactly two opened fields and no earlier done. It closes the row
		        /// builder before marking the builder finished for dispose.
		        /// </summary>
		        public virtual void done() {
				    FieldConstr h = this;
				    SchemaException.ensure(h.owner.isDone == false);
				    SchemaException.ensure(h.owner.next == 2);
				    h.disposePrevious();
				    h.owner.isDone = true;
		        }

		        /// <summary>
		        /// Calling GetType on a null reference throws NullReferenceException, so a null
		        /// owner fails here instead of on first use.
		        /// </summary>
		        public FieldConstr(RSGridSelPtr.Constr owner)
			    {
                    this.owner = owner; 
                    if (owner == null)
                    {
                        System.Object v = owner;
                        v.GetType(); 
                    }
                }
            }
		}

        /// <summary>
        /// Read-side counterpart of Constr. Index 0 wraps the column as an int SimpleVal, index 1
        /// delegates to the row's own traverser, and any other index throws. isDefault is false
        /// because neither field has a default.
        /// </summary>
        public class FieldTraverser : StructTraverser {
            private RSGridSelPtr target;
		
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch(fieldIndex) 
                {
                    case 0:
				        return new SchemaTraverser(SimpleVal.createInt(this.target.getCol()));
                    case 1:
				        return this.target.getRow().traverser();
                    default:
                        throw SchemaException.err();
                }
		    }

		    public virtual bool isDefault(int fieldIndex) {
                return false;
		    }

            public FieldTraverser(RSGridSelPtr target)
            {
                this.target = target; 
                if (target == null)
                {
                    System.Object v = target; 
                    v.GetType(); 
                } 
            }
        }
	}
}
