/*
 * Holds an immutable pair of optional RSContent values, a header and a footer, either of which may
 * be null. create accepts nulls, and the set methods return new copies. Equality, ToString and
 * GetHashCode each treat a null field as a distinct value. The nested Constr builds an instance in
 * field order, header then footer: each field is either opened with nextFieldConstr or skipped
 * with skipNextOptField, each call finishes the field before it, and done finishes the last.
 * FieldTraverser reads the same fields by index and reports an absent one as null.
 */
namespace genrap.fileformatold.types.document
{

	using System;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;

    public class RSHeaderFooter : ImmObject 
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSHeaderFooter)); 
		public const System.String TYPE_NAME = "RSHeaderFooter";
		private const int TYPE_HASH = 409381737;

		// Instance fields
		private int hash;
		private readonly RSContent header;
		private readonly RSContent footer;

        private RSHeaderFooter(RSContent header, RSContent footer) 
		{
			this.hash = 0;
			this.header = header;
			this.footer = footer;
		}

		/// <summary>
		/// Neither argument is checked, because null means the header or footer is absent.
		/// </summary>
		public static RSHeaderFooter create(RSContent headerOrNull, RSContent footerOrNull) {
		    return new RSHeaderFooter(headerOrNull, footerOrNull);
		}

		public virtual RSContent tryGetHeader() {
			return this.header;
		}

		public virtual RSContent tryGetFooter() {
			return this.footer;
		}

		public virtual RSHeaderFooter setHeader(RSContent headerOrNull) {
		    return new RSHeaderFooter(headerOrNull, this.footer);
		}

		public virtual RSHeaderFooter setFooter(RSContent footerOrNull) {
		    return new RSHeaderFooter(this.header, footerOrNull);
		}

		public  override bool Equals(System.Object obj) {
		    bool result;
			result = (obj is RSHeaderFooter) && eq((RSHeaderFooter)obj);
			return result;
		}

		public virtual bool eq(RSHeaderFooter obj) {
			if (obj == null)
				return false;

			if (this == obj)
				return true;

			bool result;
			result = eqHeader(this, obj) && eqFooter(this, obj);
			return result;
		}

		/// <summary>
		/// Null matches only null; two present headers are compared with RSContent.eq.
		/// </summary>
		private static bool eqHeader(RSHeaderFooter o1, RSHeaderFooter o2) {
			RSContent v1 = o1.tryGetHeader();
			RSContent v2 = o2.tryGetHeader();
			bool result;
			if (v1 == null)
				result = v2 == null;
            else if (v2 == null)
                result = false;
            else
                result = v1.eq(v2);

			return result;
		}

		private static bool eqFooter(RSHeaderFooter o1, RSHeaderFooter o2) {
			RSContent v1 = o1.tryGetFooter();
			RSContent v2 = o2.tryGetFooter();
			bool result;
			if (v1 == null)
				result = v2 == null;
            else if (v2 == null)
                result = false;
            else
                result = v1.eq(v2);

			return result;
		}

		/// <summary>
		/// An absent field prints as the word null, for example {header=null, footer=...}.
		/// </summary>
		public  override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
			buf.Append("header=");
			buf.Append(tryGetHeader() == null ? "null" : tryGetHeader().ToString());
			buf.Append(", ");
			buf.Append("footer=");
			buf.Append(tryGetFooter() == null ? "null" : tryGetFooter().ToString());
			buf.Append("}");
			return buf.ToString();
		}

		/// <summary>
		/// The hash is cached on the first call. An absent field still mixes in its constant, so a
		/// null header contributes 1749232605 and a present one contributes its hash plus that
		/// constant. A zero result is swapped for TYPE_HASH because a cached zero means not yet
		/// computed.
		/// </summary>
		public  override int GetHashCode() {
			if (this.hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= (this.header != null ? this.header.GetHashCode() + 1749232605 : 1749232605);
				h ^= (this.footer != null ? this.footer.GetHashCode() + 1701641963 : 1701641963);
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
		/// next counts the fields handled so far, whether opened or skipped. A ConstrOrNull field
		/// is set only while that field's sub-builder is open, and headerVal or footerVal stays
		/// null when its field was skipped.
		/// </summary>
		public class Constr {
			int next = 0;
		    bool isDone = false;
		    RSContent.Constr headerConstrOrNull = null;
		    RSContent.Constr footerConstrOrNull = null;
		    RSContent headerVal;
		    RSContent footerVal;

		    public virtual UntypedConstr asUntyped()
		    {
		        return new UntypedConstr(new FieldConstr(this));
		    }

		    public virtual RSHeaderFooter dispose() {
				SchemaException.ensure(this.isDone);
				return RSHeaderFooter.create(this.headerVal, this.footerVal);
		    }

            public class FieldConstr : StructConstr 
		    {
                private RSHeaderFooter.Constr owner;

                /// <summary>
                /// Finishes field next - 1. A null sub-builder here means the field was skipped and
                /// its value already set to null, so there is nothing to dispose. Example: skipping
                /// the header leaves next at 1 with no header builder, and the next nextFieldConstr
                /// passes case 0 untouched before opening the footer builder.
                /// </summary>
                private void disposePrevious()
                {
                    switch(owner.next - 1) 
                    {
                        case -1:
                            break;
                        case 0:
				            if (this.owner.headerConstrOrNull != null)
				            {
					            this.owner.headerVal = this.owner.headerConstrOrNull.dispose();
					            this.owner.headerConstrOrNull = null;
				            }
                            break;
                        case 1:
				            if (this.owner.footerConstrOrNull != null)
				            {
					            this.owner.footerVal = this.owner.footerConstrOrNull.dispose();
					            this.owner.footerConstrOrNull = null;
				            }
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

		        /// <summary>
		        /// Index 0 opens a header builder and index 1 opens a footer builder. A third call
		        /// throws after finishing the footer.
		        /// </summary>
		        public virtual UntypedConstr nextFieldConstr() {
				    FieldConstr h = this;
                    h.disposePrevious();
				    switch(h.owner.next++) 
				    {
                        case 0:
					    this.owner.headerConstrOrNull = RSContent.constructor();
					    return this.owner.headerConstrOrNull.asUntyped();

                        case 1:
					    this.owner.footerConstrOrNull = RSContent.constructor();
					    return this.owner.footerConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
		        }

		        /// <summary>
		        /// Both fields are optional. The value is set to null directly and no sub-builder
		        /// is created, which is why disposePrevious tolerates a missing one.
		        /// </summary>
		        public virtual void skipNextOptField() {
				    FieldConstr h = this;
                    h.disposePrevious();
				    switch(h.owner.next++) 
				    {
                        case 0:
						    this.owner.headerVal = null;
						    break;
                        case 1:
						    this.owner.footerVal = null;
						    break;
					    default:
						    throw SchemaException.err();
				    }
		        }

		        /// <summary>
		        /// Neither field has a default value, so this always throws.
		        /// </summary>
		        public virtual void skipNextDefField() {
				    throw SchemaException.err();
		        }

		        /// <summary>
		        /// Both fields must have been handled, either opened or skipped, before done. It
		        /// finishes the footer if it was opened and allows only one call.
		        /// </summary>
		        public virtual void done() {
				    FieldConstr h = this;
                    SchemaException.ensure(owner.isDone == false);
                    SchemaException.ensure(owner.next == 2);
                    h.disposePrevious();
                    owner.isDone = true;
		        }

                /// <summary>
                /// GetType on a null reference throws NullReferenceException, so a missing owner
                /// fails in the constructor.
                /// </summary>
                public FieldConstr(RSHeaderFooter.Constr owner)
                {
                    this.owner = owner; 
                    if(owner == null) 
                    {
                        System.Object v = owner;
                        v.GetType();
                    } 
                }
		    }
		}

        public class FieldTraverser : StructTraverser 
		{
            private RSHeaderFooter target;

            /// <summary>
            /// Returns null for an absent header or footer, which mirrors skipNextOptField on the
            /// build side. Other indexes throw.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch(fieldIndex) 
                {
                    case 0:
                        return (this.target.tryGetHeader() == null) ? null : this.target.tryGetHeader().traverser();
                    case 1:
                        return (this.target.tryGetFooter() == null) ? null : this.target.tryGetFooter().traverser();
                    default:
                        throw SchemaException.err();
                }
		    }

		    public virtual bool isDefault(int fieldIndex) {
                return false;
		    }

            public FieldTraverser(RSHeaderFooter target)
            {
                this.target = target; 
                if(target == null) 
                {
                    System.Object v = target;
                    v.GetType();
                } 
            }
        }
	}
}
