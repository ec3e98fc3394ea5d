using java.lang;
namespace genrap.fileformat.types.document
{
	using System;
	using schema.runtime;
	using schema.runtime.types;
	using schema.runtime.datatypes;
	using schema.runtime.accessors.types;
	using schema.runtime.err;
	using schema.runtime.accessors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;

	/// <summary> <code>VarRef</code> is a read-only data type. This type is immutable.
	/// [Related classes: <b>derived</b> <code>VarRef.Constr</code>]
	/// </summary>

	public class VarRef:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(VarRef));
		public const string TYPE_NAME = "VarRef";
		private const int TYPE_HASH = -1739800564;
		private int hash;
		static VarRef()
		{
			{
			}
		}
		private readonly System.String ident;
		private readonly genrap.fileformat.types.query.RSQueryVarRef query;
		private VarRef(System.String ident, genrap.fileformat.types.query.RSQueryVarRef query):base()
		{
			this.hash = 0;
			this.ident = ident;
			this.query = query;
		}
		public static VarRef create(System.String ident, genrap.fileformat.types.query.RSQueryVarRef query)
		{
			// Both fields are checked here. The private constructor does no checks, so only create
			// and the setters enforce non-null fields.
			SchemaException.ensure(ident != null);
			SchemaException.ensure(query != null);
			return new VarRef(ident, query);
		}

		/// <summary> <code>getIdent</code> returns the value of the field 'ident'
		/// of this object.
		/// </summary>
		
		public virtual System.String getIdent()
		{
			return ident;
		}

		/// <summary> <code>getQuery</code> returns the value of the field 'query'
		/// of this object.
		/// </summary>
		
		public virtual genrap.fileformat.types.query.RSQueryVarRef getQuery()
		{
			return query;
		}
		/// <summary>
		/// Setters return a changed copy and leave this instance as it is.
		/// </summary>
		public virtual VarRef setIdent(System.String ident)
		{
			SchemaException.ensure(ident != null);
			
			return new VarRef(ident, this.query);
		}
		public virtual VarRef setQuery(genrap.fileformat.types.query.RSQueryVarRef query)
		{
			SchemaException.ensure(query != null);
			
			return new VarRef(this.ident, query);
		}

		/// <summary> Checks whether the operand <code>obj</code> is semantically equal to this value.
		/// Use <code>eq</code> to check for identity.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is VarRef && eq((VarRef) obj));
		}

		/// <summary> <code>eq</code> checks if this value is semantically equal to
		/// the value <code>obj</code>.
		/// </summary>
		
		public virtual bool eq(VarRef obj)
		{
			if (obj == null)
				return false;
			else if (this == obj)
				return true;
			else if (eqIdent(this, obj) && eqQuery(this, obj))
				return true;
			else
				return false;
		}
		private static bool eqIdent(VarRef o1, VarRef o2)
		{
			System.String x1 = o1.getIdent();
			System.String x2 = o2.getIdent();
				// A null on either side is handled here, although create and the setters never
				// store null.
				if (x1 == null)
				{
					if (x2 != null)
						return false;
				}
				else if ((x2 == null) || !x1.Equals(x2))
					return false;
			return true;
		}
		private static bool eqQuery(VarRef o1, VarRef o2)
		{
			genrap.fileformat.types.query.RSQueryVarRef x1 = o1.getQuery();
			genrap.fileformat.types.query.RSQueryVarRef x2 = o2.getQuery();
				if (x1 == null)
				{
					if (x2 != null)
						return false;
				}
				else if ((x2 == null) || !x1.eq(x2))
					return false;
			return true;
		}

		/// <summary> <code>toString</code> returns a verbose string representation of this type value.</summary>
		
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("ident" + "=");
			buf.append(getIdent());
			buf.append(", ");
			buf.append("query" + "=");
			buf.append(getQuery());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary> <code>hashCode</code> is internal.
		/// </summary>
		
		public override int GetHashCode()
		{
			// The hash is cached lazily, with 0 meaning "not computed yet".
			if (this.hash == 0)
			{
				int h = VarRef.TYPE_HASH;
				// Each field is offset by its own constant before mixing in, so the ident and
				// query contributions are kept apart.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(ident) + -1605243232);
				h = h ^ (query.GetHashCode() + -1597348488);
				// A computed 0 is replaced by TYPE_HASH so the cache test above stays meaningful.
				this.hash = (h != 0)?h:VarRef.TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary> <code>traverser</code> creates a universal accessor for this type.
		/// An instance of this type accessor allows to traverse any instance of this type with respect to
		/// a common hierarchy structure. With the instance of this type accessor, it is possible to
		/// separate iteration and interpretation.
		/// </summary>
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new UntypedStructTraverser(this));
		}

		/// <summary> <code>constructor</code> creates a new constructor for this type.</summary>
		
		public static VarRef.Constr constructor()
		{
			return new VarRef.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary> Constr constructs instances of type 'VarRef'.
		/// [State-Chart mode: <b>State/Value</b>]
		/// This is a variant of the State Chart pattern where the value
		/// component is available but may be unfinished during construction.
		/// </summary>
		public class Constr
		{
			private schema.runtime.accessors.constructors.SimpleConstr identConstrOrNull;
			
			private genrap.fileformat.types.query.RSQueryVarRef.Constr queryConstrOrNull;
			
			/// <summary>
			/// next is the index of the next field to build: 0 for ident, 1 for query, and 2 once
			/// both have been requested.
			/// </summary>
			private int next;
			private System.String identVal;
			private genrap.fileformat.types.query.RSQueryVarRef queryVal;
			private bool isDone;
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.identConstrOrNull = null;
				this.queryConstrOrNull = null;
			}

			/// <summary> <code>StructConstr</code> asUntyped creates an untyped accessor.
			/// The result can be converted into a typed
			/// constructor via the function typedFieldConstr.
			/// </summary>
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new UntypedStructConstr(this));
			}

			/// <summary> Dispose the constructed element (if constructor is done).</summary>
			
			public virtual VarRef dispose()
			{
				SchemaException.ensure(isDone);
				// dispose goes through create, so a field that was never finished reaches create
				// as null and throws there.
				return VarRef.create(identVal, queryVal);
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			/// <summary> <code>StructConstr</code> is the constructor interface
			/// for structured types (products).
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(0x20), com.ms.vjsharp.cor.InnerAttribute]
			public class UntypedStructConstr:StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(0x8002), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private VarRef.Constr owner;
				private void  disposePrevious()
				{
					// Finalizes field next - 1, the one started last. -1 means no field has been
					// started yet.
					switch(owner.next - 1)
					{
						case -1:
							break;

						case 0:
							SchemaException.ensure(owner.identConstrOrNull != null);
							owner.identVal = owner.identConstrOrNull.dispose().asString();
							owner.identConstrOrNull = null;
							break;

						case 1:
							SchemaException.ensure(owner.queryConstrOrNull != null);
							owner.queryVal = owner.queryConstrOrNull.dispose();
							owner.queryConstrOrNull = null;
							break;

						default:
							throw SchemaException.err();

					}
				}

				/// <summary> Constructor access for the next field.
				/// </summary>
				
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment selects the current field index, then advances next for
					// the following call.
					switch(owner.next++)
					{
						case 0:
							owner.identConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.identConstrOrNull);

						case 1:
							owner.queryConstrOrNull = genrap.fileformat.types.query.RSQueryVarRef.constructor();
							return owner.queryConstrOrNull.asUntyped();

						default:
							throw SchemaException.err();

					}
				}
				
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					// This type has no optional fields, so skipping always throws. The previous
					// field is still finalized and next is still advanced first.
					switch(owner.next++)
					{
						default:
							throw SchemaException.err();

					}
				}
				
				public virtual void  skipNextDefField()
				{
					// This type has no fields with defaults, so skipping a default field always
					// throws.
					throw SchemaException.err();
				}

				/// <summary> <code>done</code> declares this constructor as done.
				/// </summary>
				
				public virtual void  done()
				{
					SchemaException.ensure(!(owner.isDone));
					// Both fields must have been requested before done; calling done early throws.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				public UntypedStructConstr(VarRef.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
				}
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary> <code>StructTraverser</code> is the traverser interface
		/// for structured types (products).
		/// </summary>
		
		[com.ms.vjsharp.cor.JavaFlags(0x20), com.ms.vjsharp.cor.InnerAttribute]
		public class UntypedStructTraverser:StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(0x8002), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private VarRef owner;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch(fieldIndex)
				{
					case 0:
						return new SchemaTraverser(SimpleVal.createString(owner.getIdent()));

					case 1:
						return owner.getQuery().traverser();

				}
				// A field index outside 0..1 throws.
				throw SchemaException.err();
			}
			public virtual bool isDefault(int fieldIndex)
			{
				// Always false, because neither field has a default value.
				return false;
			}
			public UntypedStructTraverser(VarRef owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
