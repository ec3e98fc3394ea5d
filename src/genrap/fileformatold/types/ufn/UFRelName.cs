using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.types.ufn
{
	/// <summary>
	///  Immutable business value.
	/// </summary>
	public class UFRelName:
		ImmObject
	{
		#region implementing schema 

		/// <summary>
		///  Schema of this type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(UFRelName));

		#endregion

		#region fields

		/// <summary>
		///  Relation.
		/// </summary>
		private readonly RelRef rel;

		/// <summary>
		///  Forward name, may be null.
		/// </summary>
		private readonly String nameFwd;

		/// <summary>
		///  Backward name, may be null.
		/// </summary>
		private readonly String nameBkw;

		/// <summary>
		/// The constructor accepts null for either name; only the relation is checked, and that
		/// happens in create and setRel.
		/// </summary>
		private UFRelName(RelRef rel, String nameFwd, String nameBkw)
		{
			this.rel = rel;
			this.nameFwd = nameFwd;
			this.nameBkw = nameBkw;
		}

		/// <param name="rel"> relation, not null </param>
		/// <param name="nameFwdOrNull"> forward name </param>
		/// <param name="nameBkwOrNull"> backward name </param>
		/// <returns> created value </returns>
		public static UFRelName create(RelRef rel, String nameFwdOrNull, String nameBkwOrNull)
		{
			SchemaException.ensure(rel != null);
			return new UFRelName(rel, nameFwdOrNull, nameBkwOrNull);
		}

		/// <returns> relation </returns>
		public virtual RelRef getRel()
		{
			return rel;
		}

		/// <returns> forward name or null </returns>
		public virtual String tryGetNameFwd()
		{
			return nameFwd;
		}

		/// <returns> backward name or null </returns>
		public virtual String tryGetNameBkw()
		{
			return nameBkw;
		}

		/// <param name="rel"> new relation, not null </param>
		/// <returns> new value </returns>
		public virtual UFRelName setRel(RelRef rel)
		{
			// setNameFwd and setNameBkw skip this check because both names may be null, while rel
			// must stay non-null.
			SchemaException.ensure(rel != null);
			return new UFRelName(rel, nameFwd, nameBkw);
		}

		/// <param name="nameFwdOrNull"> new forward name </param>
		/// <returns> new value </returns>
		public virtual UFRelName setNameFwd(String nameFwdOrNull)
		{
			return new UFRelName(rel, nameFwdOrNull, nameBkw);
		}

		/// <param name="nameBkwOrNull"> new backward name </param>
		/// <returns> new value </returns>
		public virtual UFRelName setNameBkw(String nameBkwOrNull)
		{
			return new UFRelName(rel, nameFwd, nameBkwOrNull);
		}

		#endregion

		#region implementing equals-hashcode-tostring 

		/// <summary>
		///  Type name.
		/// </summary>
		public const string TYPE_NAME = "UFRelName";

		/// <summary>
		///  Type hash.
		/// </summary>
		private const int TYPE_HASH = 1182427891;

		/// <summary>
		///  Hash code.
		/// </summary>
		private int hash;

		/// <summary>
		///  Equals.
		/// </summary>
		/// <param name="obj"> object to compare with </param>
		/// <returns> false if types are different, component by component compare otherwise </returns>
		public override Boolean Equals(Object obj)
		{
			return obj is UFRelName && eq((UFRelName) obj);
		}

		/// <summary>
		///  Equality check.
		/// </summary>
		/// <param name="obj"> object to compare with </param>
		/// <returns> false if types are different, component by component compare otherwise </returns>
		public virtual Boolean eq(UFRelName obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqRel(this, obj) && eqNameFwd(this, obj) && eqNameBkw(this, obj);
		}

		/// <summary>
		///  Compares the <c>rel</c> fields of both values.
		/// </summary>
		private static Boolean eqRel(UFRelName o1, UFRelName o2)
		{
			RelRef v1 = o1.getRel();
			RelRef v2 = o2.getRel();
			return v1 == null? v2 == null : v2 != null && v1.eq(v2);
		}

		/// <summary>
		///  Compares the <c>nameFwd</c> fields of both values.
		/// </summary>
		private static Boolean eqNameFwd(UFRelName o1, UFRelName o2)
		{
			String v1 = o1.tryGetNameFwd();
			String v2 = o2.tryGetNameFwd();
			// Names compare by ordinal String.Equals; null equals only null.
			return v1 == null? v2 == null : v2 != null && v1.Equals(v2);
		}

		/// <summary>
		///  Compares the <c>nameBkw</c> fields of both values.
		/// </summary>
		private static Boolean eqNameBkw(UFRelName o1, UFRelName o2)
		{
			String v1 = o1.tryGetNameBkw();
			String v2 = o2.tryGetNameBkw();
			return v1 == null? v2 == null : v2 != null && v1.Equals(v2);
		}

		/// <summary>
		///  Debug printout.
		/// </summary>
		public override String ToString()
		{
			StringBuilder buff = new StringBuilder();
			buff.Append("{");
			buff.Append("rel=");
			buff.Append(getRel());
			buff.Append(", ");
			buff.Append("nameFwd=");
			// Null names are printed as the text "null", so a null name and the literal string
			// "null" look the same in debug output.
			buff.Append(tryGetNameFwd() ?? "null");
			buff.Append(", ");
			buff.Append("nameBkw=");
			buff.Append(tryGetNameBkw() ?? "null");
			buff.Append("}");
			return buff.ToString();
		}

		/// <summary>
		///  Hashing code.
		/// </summary>
		/// <returns> integer hash code </returns>
		public override int GetHashCode()
		{
			// Zero marks "not yet computed"; a hash that would be zero is stored as TYPE_HASH
			// instead, so the cache check stays reliable.
			if (hash == 0)
			{
				int h = UFRelName.TYPE_HASH;
				h ^= (rel.GetHashCode() + 1227387209);
				// A null name still changes the hash by a fixed constant, and the two names use
				// different constants, so swapping the forward and backward names changes the
				// hash.
				h ^= (nameFwd != null? nameFwd.GetHashCode() + -681743400 : -681743400);
				h ^= (nameBkw != null? nameBkw.GetHashCode() + -681747597 : -681747597);
				hash = h != 0? h : UFRelName.TYPE_HASH;
			}
			return hash;
		}
		#endregion

		#region constructor


		/// <summary>
		/// Integrates <code>UFRelName</code> type with generic schema mechanisms.
		/// </summary>
		/// <returns> traverser </returns>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser) new FieldTraverser(this));
		}


		/// <returns> constructed </returns>
		public static UFRelName.Constr constructor()
		{
			return new UFRelName.Constr();
		}

		/// <summary>
		/// Builder for three ordered fields: 0 is the relation (required), 1 and 2 are the forward
		/// and backward names (optional).
		/// </summary>
		public class Constr
		{
			private int next;
			private bool isDone;
			private RelRef.Constr relConstrOrNull;
			private SimpleConstr nameFwdConstrOrNull;
			private SimpleConstr nameBkwConstrOrNull;
			private RelRef relVal;
			private String nameFwdVal;
			private String nameBkwVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				relConstrOrNull = null;
				nameFwdConstrOrNull = null;
				nameBkwConstrOrNull = null;
			}

			/// <returns> asUntyped </returns>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <returns> inner </returns>
			public virtual UFRelName dispose()
			{
				SchemaException.ensure(isDone);
				return UFRelName.create(relVal, nameFwdVal, nameBkwVal);
			}

			public class FieldConstr:
				StructConstr
			{
				private UFRelName.Constr owner;

				public FieldConstr(UFRelName.Constr owner)
				{
					this.owner = owner;
				}

				private void disposePrevious()
				{
					// next - 1 selects the field still open; the name cases check for null because
					// that field may have been skipped instead of built.
					switch (owner.next - 1)
					{
						case -1:
							break;
						
						case 0:
							SchemaException.ensure(owner.relConstrOrNull != null);
							owner.relVal = owner.relConstrOrNull.dispose();
							owner.relConstrOrNull = null;
							break;
						
						case 1:
							if (owner.nameFwdConstrOrNull != null)
							{
								// The simple value is read back as a string; a skipped field never
								// sets its builder, so its value stays null.
								owner.nameFwdVal = owner.nameFwdConstrOrNull.dispose().asString();
								owner.nameFwdConstrOrNull = null;
							}
							break;
						
						case 2:
							if (owner.nameBkwConstrOrNull != null)
							{
								owner.nameBkwVal = owner.nameBkwConstrOrNull.dispose().asString();
								owner.nameBkwConstrOrNull = null;
							}
							break;
						
						default:
							throw SchemaException.err();
						
					}
				}


				/// <returns> nextFieldConstr </returns>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0:
							owner.relConstrOrNull = RelRef.constructor();
							return owner.relConstrOrNull.asUntyped();
						
						case 1:
							owner.nameFwdConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.nameFwdConstrOrNull);
						
						case 2:
							owner.nameBkwConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.nameBkwConstrOrNull);
						
						default:
							throw SchemaException.err();
						
					}
				}


				public virtual void skipNextOptField()
				{
					disposePrevious();
					// Only fields 1 and 2 may be skipped; trying to skip the relation (field 0) or
					// skipping past the end throws.
					switch (owner.next++)
					{
						case 1:
							owner.nameFwdVal = null;
							break;
						
						case 2:
							owner.nameBkwVal = null;
							break;
						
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
					bool c = true;
					SchemaException.ensure(owner.isDone ^ c);
					// All three fields must have been started or skipped before the value is
					// finished.
					SchemaException.ensure(owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}
		#endregion // constructor

		#region traversers

		public class FieldTraverser:
			StructTraverser
		{
			private UFRelName owner;

			public FieldTraverser(UFRelName owner)
			{
				this.owner = owner;
			}

			/// <returns> sub-value </returns>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return owner.getRel().traverser();
					
					case 1:
						// An absent name returns null rather than a traverser, which is how an
						// omitted optional field is signalled.
						if (owner.tryGetNameFwd() == null)
						{
							return null;
						}
						return new SchemaTraverser(SimpleVal.createString(owner.tryGetNameFwd()));
					
					case 2:
						if (owner.tryGetNameBkw() == null)
						{
							return null;
						}
						return new SchemaTraverser(SimpleVal.createString(owner.tryGetNameBkw()));
					
					default:
						throw SchemaException.err();
					
				}
			}


			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		}

		#endregion // traversers
	}
}
