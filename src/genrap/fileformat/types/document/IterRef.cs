/*
 * Builds and compares immutable pairs of an identifier string and a query reference, and exposes
 * them to the schema runtime for reading and for step-by-step construction. Instances come only
 * from create or the two setters, which reject null, so both fields are always set. The
 * Constr/FieldConstr pair builds an instance field by field: ident first, then query, then done,
 * then dispose. FieldTraverser walks the same two fields by index 0 and 1. Equality and hashing
 * use both fields, and the hash is cached in a mutable field.
 */
using System;
using System.Text;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.query;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;


namespace genrap.fileformat.types.document
{
	public class IterRef : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(IterRef));
		public const string TYPE_NAME = "IterRef";
		const int TYPE_HASH = -513972677;
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet (see GetHashCode).
		/// </summary>
		int hash;

		readonly string ident;
		readonly RSQueryBaseRef query;

		
		/// <summary>
		/// Private, so every instance passes through create or a setter, each of which rejects null
		/// before calling it.
		/// </summary>
		IterRef(string ident, RSQueryBaseRef query)
		{
			this.hash = 0;
			this.ident = ident;
			this.query = query;
		}


		public static IterRef create(string ident, RSQueryBaseRef query)
		{
			SchemaException.ensure(ident != null);
			SchemaException.ensure(query != null);
			return new IterRef(ident, query);
		}


		public virtual String getIdent()
		{
			return this.ident;
		}


		public virtual RSQueryBaseRef getQuery()
		{
			return this.query;
		}


		/// <summary>
		/// Returns a new instance with the query carried over; the receiver is left unchanged.
		/// </summary>
		public virtual IterRef setIdent(String ident)
		{
			SchemaException.ensure(ident != null);
			return new IterRef(ident, this.query);
		}


		public virtual IterRef setQuery(RSQueryBaseRef query)
		{
			SchemaException.ensure(query != null);
			return new IterRef(this.ident, query);
		}

		public override bool Equals(Object obj)
		{
			return obj is IterRef && eq((IterRef) obj);
		}

		public virtual bool eq(IterRef obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// The ident is compared by string equality and the query by its own eq, not by
				// reference.
				return eqIdent(this, obj) && eqQuery(this, obj);
			}
		}


		private static bool eqIdent(IterRef o1, IterRef o2)
		{
			string a = o1.getIdent();
			string b = o2.getIdent();

			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.Equals(b))
				{
					return false;
				}
			}
			return true;
		}

		
		private static bool eqQuery(IterRef o1, IterRef o2)
		{
			RSQueryBaseRef a = o1.getQuery();
			RSQueryBaseRef b = o2.getQuery();

			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}


		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("ident=");
			sb.Append(getIdent());
			sb.Append(", ");
			sb.Append("query=");
			sb.Append(getQuery());
			sb.Append("}");

			return sb.ToString();
		}


		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				// Each field's hash is offset by its own constant and XOR-ed into the running
				// value. query is never null here because create and setQuery both reject null.
				hash ^= StringImpl.hashCode(ident) + -1605243232;
				hash ^= query.GetHashCode() + -1597348488;

				// Zero marks 'not computed', so a computed zero is stored as TYPE_HASH; otherwise
				// every call would compute the hash again.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}

		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(
				new FieldTraverser(this)
			);
		}


		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new IterRef.Constr();
		}


		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open: 0 for ident, 1 for query, 2 once both have been
			/// opened.
			/// </summary>
			int next;
			bool isDone;
			SimpleConstr identConstrOrNull;
			RSQueryBaseRef.Constr queryConstrOrNull;
			string identVal;
			RSQueryBaseRef queryVal;


			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.identConstrOrNull = null;
				this.queryConstrOrNull = null;
			}


			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(
					new FieldConstr(this)
				);
			}


			/// <summary>
			/// Valid only after done. create checks that both collected values are non-null.
			/// </summary>
			public virtual IterRef dispose()
			{
				SchemaException.ensure(isDone);
				return IterRef.create(identVal, queryVal);
			}

			

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				IterRef.Constr owner;


				public FieldConstr(IterRef.Constr owner)
				{
					this.owner = owner;
				}


				/// <summary>
				/// Takes the finished value from the sub-constructor opened before the current step
				/// (index next - 1) and clears it. At next == 0 nothing has been opened, so case -1
				/// does nothing.
				/// </summary>
				void disposePrevious()
				{
					switch (owner.next - 1)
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


				/// <summary>
				/// Trace: at next 0 the call opens a string constructor for ident and sets next to
				/// 1. The second call stores identVal, opens the query constructor and sets next to
				/// 2. A third call stores queryVal and then throws in the default case.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();

					switch (owner.next++)
					{
						case 0:
							owner.identConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.identConstrOrNull);

						case 1:
							owner.queryConstrOrNull = RSQueryBaseRef.constructor();
							return owner.queryConstrOrNull.asUntyped();

						default:
							throw SchemaException.err();
					}
				}


				/// <summary>
				/// This struct has no optional fields, so any call disposes the previous field and
				/// then throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();

					switch (owner.next++)
					{
						default:
							throw SchemaException.err();
					}
				}


				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				
				public virtual void done()
				{
					// Requires that both fields were opened and that done was not already called.
					// It then stores the query value, which no later nextFieldConstr call would
					// collect.
					SchemaException.ensure(!owner.isDone && owner.next == 2);
					this.disposePrevious();
					owner.isDone = true;
				}
			}
		}


		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			IterRef owner;


			public FieldTraverser(IterRef owner)
			{
				this.owner = owner;
			}


			/// <summary>
			/// Index 0 wraps the ident as a string value, and index 1 hands over to the query's own
			/// traverser. Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return new SchemaTraverser(SimpleVal.createString(owner.getIdent()));
					case 1:
						return owner.getQuery().traverser();

					default:
						throw SchemaException.err();
				}
			}


			public virtual bool isDefault(int fieldIndex)
			{
				// No field has a default, so both are always reported as present.
				return false;
			}
		}
	}
}
