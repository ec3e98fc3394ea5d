using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.accessors;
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
	public class UFRelDefault:
		ImmObject
	{
		#region implementing schema 

		/// <summary>
		///  Schema of this type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(UFRelDefault));

		#endregion

		#region fields

		/// <summary>
		///  Relation.
		/// </summary>
		private readonly RelRef rel;

		/// <summary>
		/// Stores the relation as given; the null check lives in create and setRel, so every public
		/// path yields a non-null rel.
		/// </summary>
		private UFRelDefault(RelRef rel)
		{
			this.rel = rel;
		}

		/// <param name="rel"> relation, not null </param>
		/// <returns> created value </returns>
		public static UFRelDefault create(RelRef rel)
		{
			// A null relation is rejected here because GetHashCode calls rel.GetHashCode() without
			// a null guard.
			SchemaException.ensure(rel != null);
			return new UFRelDefault(rel);
		}

		/// <returns> relation </returns>
		public virtual RelRef getRel()
		{
			return rel;
		}

		/// <param name="rel"> new relation, not null </param>
		/// <returns> new value </returns>
		public virtual UFRelDefault setRel(RelRef rel)
		{
			SchemaException.ensure(rel != null);
			// Returns a new instance rather than changing this one, so shared values and their
			// cached hash stay valid.
			return new UFRelDefault(rel);
		}

		#endregion

		#region implementing equals-hashcode-tostring 

		/// <summary>
		///  Type name.
		/// </summary>
		public const string TYPE_NAME = "UFRelDefault";

		/// <summary>
		///  Type hash.
		/// </summary>
		private const int TYPE_HASH = -1789514535;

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
			return obj is UFRelDefault && eq((UFRelDefault) obj);
		}

		/// <summary>
		///  Equality check.
		/// </summary>
		/// <param name="obj"> object to compare with </param>
		/// <returns> false if types are different, component by component compare otherwise </returns>
		public virtual Boolean eq(UFRelDefault obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqRel(this, obj);
		}

		/// <summary>
		///  Compares the <c>rel</c> fields of both values.
		/// </summary>
		private static Boolean eqRel(UFRelDefault o1, UFRelDefault o2)
		{
			RelRef v1 = o1.getRel();
			RelRef v2 = o2.getRel();
			// Null-tolerant comparison; two null relations count as equal even though public
			// creation never lets rel be null.
			return v1 == null? v2 == null : v2 != null && v1.eq(v2);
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
			buff.Append("}");
			return buff.ToString();
		}

		/// <summary>
		///  Hashing code.
		/// </summary>
		/// <returns> integer hash code </returns>
		public override int GetHashCode()
		{
			// Zero marks "not yet computed", so the hash is computed at most once per instance
			// unless it would come out as zero.
			if (hash == 0)
			{
				int h = UFRelDefault.TYPE_HASH;
				h ^= (rel.GetHashCode() + 1227387209);
				// A computed zero is replaced by TYPE_HASH so the cache check above does not
				// recompute it on every call.
				hash = h != 0? h : UFRelDefault.TYPE_HASH;
			}
			return hash;
		}
		#endregion

		#region constructor


		/// <summary>
		/// Integrates <code>UFRelDefault</code> type with generic schema mechanisms.
		/// </summary>
		/// <returns> traverser </returns>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser) new FieldTraverser(this));
		}


		/// <returns> constructed </returns>
		public static UFRelDefault.Constr constructor()
		{
			return new UFRelDefault.Constr();
		}

		/// <summary>
		/// Step-by-step builder driven by the generic schema reader: fields arrive in order, and
		/// each field's sub-builder is only closed when the next step starts.
		/// </summary>
		public class Constr
		{
			private int next;
			private bool isDone;
			private RelRef.Constr relConstrOrNull;
			private RelRef relVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				relConstrOrNull = null;
			}

			/// <returns> asUntyped </returns>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <returns> inner </returns>
			public virtual UFRelDefault dispose()
			{
				SchemaException.ensure(isDone);
				return UFRelDefault.create(relVal);
			}

			public class FieldConstr:
				StructConstr
			{
				private UFRelDefault.Constr owner;

				public FieldConstr(UFRelDefault.Constr owner)
				{
					this.owner = owner;
				}

				private void disposePrevious()
				{
					// next counts fields already started, so next - 1 is the field whose
					// sub-builder is still open; -1 means none has been started yet.
					switch (owner.next - 1)
					{
						case -1:
							break;
						
						case 0:
							SchemaException.ensure(owner.relConstrOrNull != null);
							// The finished relation is copied out and the sub-builder dropped, so
							// the same field is never closed twice.
							owner.relVal = owner.relConstrOrNull.dispose();
							owner.relConstrOrNull = null;
							break;
						
						default:
							throw SchemaException.err();
						
					}
				}


				/// <returns> nextFieldConstr </returns>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment claims field 0 before returning its builder; a second
					// call finds next at 1 and throws.
					switch (owner.next++)
					{
						case 0:
							owner.relConstrOrNull = RelRef.constructor();
							return owner.relConstrOrNull.asUntyped();
						
						default:
							throw SchemaException.err();
						
					}
				}


				public virtual void skipNextOptField()
				{
					disposePrevious();
					// This type has no optional field, so any skip fails, but next is still
					// advanced before the throw.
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
					bool c = true;
					// XOR with true passes only while isDone is false, so done may succeed only
					// once.
					SchemaException.ensure(owner.isDone ^ c);
					// Requires exactly one field to have been started; done before the relation
					// was begun fails here.
					SchemaException.ensure(owner.next == 1);
					// Closes the last open sub-builder before marking the value finished, so
					// dispose can read relVal.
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
			private UFRelDefault owner;

			public FieldTraverser(UFRelDefault owner)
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
					
					default:
						throw SchemaException.err();
					
				}
			}


			public virtual bool isDefault(int fieldIndex)
			{
				// No field of this type has a default, so the traverser reports every field as
				// explicitly present.
				return false;
			}
		}

		#endregion // traversers
	}
}
