/*
 * Immutable value that joins a required Relationship with a required EqConds. create and the two
 * set methods check for null before building an instance, and each set method returns a new object
 * with one field swapped. Constr assembles an instance field by field: FieldConstr hands out a
 * nested builder for rel and then one for eqConds, and dispose combines their results.
 * FieldTraverser reads the same fields back by index in that order.
 */
using System;
using System.Text;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.expr
{
	public class UserDefRel : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(UserDefRel));
		public const String TYPE_NAME = "UserDefRel";
		private const int TYPE_HASH = -1153043937;

		/// <summary>
		/// Lazy hash cache; the value 0 stands for "not computed" and is never kept as a result.
		/// </summary>
		private int hash;
		private readonly Relationship rel;
		private readonly EqConds eqConds;

		/// <summary>
		/// Has no checks of its own; every public path to it has already rejected null arguments.
		/// </summary>
		private UserDefRel(Relationship rel, EqConds eqConds)
		{
			this.hash = 0;
			this.rel = rel;
			this.eqConds = eqConds;
		}

		public static UserDefRel create(Relationship rel, EqConds eqConds)
		{
			SchemaException.ensure(rel != null);
			SchemaException.ensure(eqConds != null);

			return new UserDefRel(rel, eqConds);
		}

		public virtual Relationship getRel()
		{
			return rel;
		}

		public virtual EqConds getEqConds()
		{
			return eqConds;
		}

		public virtual UserDefRel setRel(Relationship rel)
		{
			SchemaException.ensure(rel != null);

			return new UserDefRel(rel, eqConds);
		}

		/// <summary>
		/// Builds a fresh object rather than changing this one, so earlier references keep the old
		/// eqConds.
		/// </summary>
		public virtual UserDefRel setEqConds(EqConds eqConds)
		{
			SchemaException.ensure(eqConds != null);

			return new UserDefRel(rel, eqConds);
		}

		public override bool Equals(Object obj)
		{
			return obj is UserDefRel
				&& eq((UserDefRel) obj);
		}

		public virtual bool eq(UserDefRel obj)
		{
			if (obj == null) return false;
			// A reference to the same object is equal without comparing any fields.
			if (object.ReferenceEquals(this, obj)) return true;

			return eqRel(this, obj)
				&& eqEqConds(this, obj);
		}

		private static bool eqRel(UserDefRel o1, UserDefRel o2)
		{
			Relationship o11 = o1.getRel();
			Relationship o21 = o2.getRel();

			// Null matches only null; otherwise Relationship.eq decides.
			return
				(o11 == null) ?
					(o21 == null)
				:
					(o21 != null && o11.eq(o21));
		}

		private static bool eqEqConds(UserDefRel o1, UserDefRel o2)
		{
			EqConds o11 = o1.getEqConds();
			EqConds o21 = o2.getEqConds();

			return
				(o11 == null) ?
					(o21 == null)
				:
					(o21 != null && o11.eq(o21));
		}

		public override String ToString()
		{
			StringBuilder ret_0 = new StringBuilder();
			ret_0.Append("{");
			ret_0.Append("rel=");
			ret_0.Append(getRel());
			ret_0.Append(", ");
			ret_0.Append("eqConds=");
			ret_0.Append(getEqConds());
			ret_0.Append("}");
			return ret_0.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int ret_0 = TYPE_HASH;
				// The per-field constants keep equal rel and eqConds hashes from cancelling to 0
				// under XOR.
				ret_0 = ret_0 ^ (rel.GetHashCode() + 1227387209);
				ret_0 = ret_0 ^ (eqConds.GetHashCode() + 340272373);

				// A mixed result of 0 is replaced by TYPE_HASH, so the cache check above sees a
				// filled value next time.
				hash = (ret_0 != 0 ? ret_0 : TYPE_HASH);
			}

			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public static UserDefRel.Constr constructor()
		{
			return new UserDefRel.Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Position in the field sequence: 0 means nothing started, 1 means rel is in progress,
			/// 2 means eqConds is in progress.
			/// </summary>
			private int next;
			private bool isDone;

			private Relationship.Constr relConstrOrNull;
			private EqConds.Constr eqCondsConstrOrNull;

			private Relationship relVal;
			private EqConds eqCondsVal;

			public Constr()
			{
				this.next = 0;
				this.isDone = false;

				relConstrOrNull = null;
				eqCondsConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(
					new FieldConstr(this));
			}

			public virtual UserDefRel dispose()
			{
				// Throws unless done was called, so a partly built value cannot escape.
				SchemaException.ensure(isDone);
				
				return UserDefRel.create(
					relVal,
					eqCondsVal);
			}

			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private void disposePrevious()
				{
					// Uses next - 1 to find the field still in progress and stores its built
					// value. Example: after two nextFieldConstr calls next is 2, so done lands on
					// case 1 and fills eqCondsVal. The reference to the nested builder is then set
					// to null.
					switch (owner.next - 1)
					{
						case -1:
							break;

						case 0: //rel
							SchemaException.ensure(owner.relConstrOrNull != null);
							owner.relVal = owner.relConstrOrNull.dispose();
							owner.relConstrOrNull = null;
							break;

						case 1: //eqConds
							SchemaException.ensure(owner.eqCondsConstrOrNull != null);
							owner.eqCondsVal = owner.eqCondsConstrOrNull.dispose();
							owner.eqCondsConstrOrNull = null;
							break;

						default:
							throw SchemaException.err();
					}
				}

				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();

					// Reads next and then advances it; calling again after eqConds disposes
					// eqConds, leaves next at 3 and throws.
					switch (owner.next++)
					{
						case 0: //rel
							return (owner.relConstrOrNull = Relationship.constructor()).asUntyped();

						case 1: //eqConds
							return (owner.eqCondsConstrOrNull = EqConds.constructor()).asUntyped();

						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();

					// Both fields are mandatory, so this always throws once the previous field has
					// been finalized.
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
					// Both checks must pass before anything is finalized: done has not yet run,
					// and both fields were started.
					SchemaException.ensure(owner.isDone == false);
					SchemaException.ensure(owner.next == 2);

					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(UserDefRel.Constr container)
				{
					owner = container;

					// Calling GetType on a null reference raises NullReferenceException, so a null
					// builder is rejected here.
					if (container == null)
					{
						container.GetType(); //NullPointerException
					}
				}

				private readonly UserDefRel.Constr owner; //container reference
			}
		}

		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
                switch (fieldIndex)
                {
                    // Index 0 is rel and 1 is eqConds, in the same order the builder uses; other
                    // indices throw.
                    case 0:
                        return owner.getRel().traverser();

                    case 1:
                        return owner.getEqConds().traverser();

                    default:
                        throw SchemaException.err();
                }
			}

            public virtual bool isDefault(int fieldIndex)
            {
                // Neither field has a default, so this is false for every index.
                return false;
            }

			public FieldTraverser(UserDefRel container)
			{
				owner = container;

				if (container == null)
				{
					container.GetType(); //NullPointerException
				}
			}

			private readonly UserDefRel owner; //container reference
		}
	}
}
