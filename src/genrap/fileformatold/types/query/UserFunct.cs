/*
 * Holds an immutable pair of a function reference and its argument expressions. Instances come
 * from create, which requires both parts to be non-null, and the setters return new instances
 * instead of changing this one. Equality compares both parts, and the hash is computed once and
 * then cached. Constr builds an instance one field at a time: FieldConstr hands out a child
 * constructor for the name, then one for the args, closing each before opening the next, and done
 * must run before dispose. FieldTraverser exposes the two fields by index, 0 for the name and 1
 * for the args.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserFunct : ImmObject
	{
        #region static fields

        public static readonly Schema SCHEMA = new Schema(typeof(UserFunct));
		public const string TYPE_NAME = /* NOI18N */ "UserFunct";
		private const int TYPE_HASH = -1974525691;

		#endregion

		#region private fields

		/// <summary>
		/// Cached hash code, where 0 means not yet computed; it is the only field that changes
		/// after construction.
		/// </summary>
		private int hash;

        private readonly FunctionRef name;
        private readonly ValueExprs args;

		#endregion

		#region constructors

		/// <summary>
		/// Performs no checks; create, setName and setArgs validate their arguments before calling
		/// it.
		/// </summary>
		private UserFunct(FunctionRef name, ValueExprs args)
		{
			hash = 0;
			this.name = name;
			this.args = args;
		}

		public static UserFunct create(FunctionRef name, ValueExprs args)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(args != null);
			return (new UserFunct(name, args));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return (new Constr());
		}

		#endregion

		#region fields accessors

		public virtual FunctionRef getName()
		{
			return name;
		}
		public virtual ValueExprs getArgs()
		{
			return args;
		}

		#endregion

		#region

		/// <summary>
		/// Copies the current args into a fresh instance, so the receiver and its cached hash stay
		/// unchanged.
		/// </summary>
		public virtual UserFunct setName(FunctionRef name)
		{
			SchemaException.ensure(name != null);
			return (new UserFunct(name, args));
		}
		public virtual UserFunct setArgs(ValueExprs args)
		{
			SchemaException.ensure(args != null);
			return (new UserFunct(name, args));
		}

		#endregion

		#region Object members

		public override bool Equals(Object obj)
		{
			return ((obj is UserFunct) && eq((UserFunct) obj));
		}

		/// <summary>
		/// An identical reference short-circuits to true; otherwise both parts must be equal by
		/// their own eq methods.
		/// </summary>
		public virtual bool eq(UserFunct obj)
		{
			if (obj == null)
				return false;
			if (this == (object)obj)
				return true;
			return (eqName(this, obj) && eqArgs(this, obj));
		}

		/// <summary>
		/// Two null names count as equal, and a single null counts as unequal; otherwise
		/// FunctionRef.eq decides.
		/// </summary>
		private static bool eqName(UserFunct o1, UserFunct o2)
		{
			FunctionRef v1 = o1.getName();
			FunctionRef v2 = o2.getName();
			if (v1 == null)
			{
				return (v2 == null);
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}
		private static bool eqArgs(UserFunct o1, UserFunct o2)
		{
			ValueExprs v1 = o1.getArgs();
			ValueExprs v2 = o2.getArgs();
			if (v1 == null)
			{
				return (v2 == null);
			}
			else if (v2 == null || !v1.eq(v2))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Implements Object.toString.
		/// </summary>
		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(/* NOI18N */ "{");
			sb.Append(/* NOI18N */ "name=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append(/* NOI18N */ "args=");
			sb.Append(getArgs());
			sb.Append(/* NOI18N */ "}");
			return sb.ToString();
		}

		/// <summary>
		/// Implements Object.hashCode
		/// </summary>
		public override int GetHashCode()
		{
			// Zero marks an uncomputed hash, so a mixed result of 0 is stored as TYPE_HASH;
			// otherwise it would be recomputed on every call.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash is offset by its own constant before being XORed in.
				h = (h ^ (name.GetHashCode()
					+ unchecked((int) 0xDBE3D7DB)));
				h = (h ^ (args.GetHashCode()
					+ unchecked((int) 0xDBDE2E2D)));
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}

		#endregion

		#region PerObject members

		public virtual SchemaTraverser traverser()
		{
			return (new SchemaTraverser(new FieldTraverser(this)));
		}

		#endregion

		#region Constr

		[JavaFlags(41)]
		public class Constr
		{
			#region private fields

			/// <summary>
			/// Index of the next field to open: 0 means the name comes next, 1 means the args, and
			/// 2 means both have been opened.
			/// </summary>
			private Int32 next;
			private Boolean isDone;
			/// <summary>
			/// Child builder for the field being filled; it is set to null once its result moves
			/// into nameVal.
			/// </summary>
			private FunctionRef.Constr nameConstrOrNull;
			private ValueExprs.Constr argsConstrOrNull;
			private FunctionRef nameVal;
			private ValueExprs argsVal;

			#endregion

			#region

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				nameConstrOrNull = null;
				argsConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return (new UntypedConstr(new FieldConstr(this)));
			}

			/// <summary>
			/// Valid only after done has run, and it goes through create, so null parts are still
			/// rejected.
			/// </summary>
			public virtual UserFunct dispose()
			{
				SchemaException.ensure(isDone);
				return UserFunct.create(nameVal, argsVal);
			}

			#endregion

			#region Object members

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			#endregion

			#region *StructConstr

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private UserFunct.Constr ezu;
				/// <summary>
				/// The field is assigned before the null check, but a null builder still throws
				/// here.
				/// </summary>
				public FieldConstr(UserFunct.Constr ezu)
				{
					this.ezu = ezu;
					if (ezu == null)
						throw new NullReferenceException();
				}

				/// <summary>
				/// next - 1 is the most recently opened field. For example, after the name was
				/// opened next is 1, so case 0 finishes it into nameVal; with next at 0 nothing is
				/// open yet (case -1).
				/// </summary>
				private void disposePrevious()
				{
					switch (ezu.next - 1)
					{
						case 0:
								SchemaException.ensure(ezu.nameConstrOrNull != null);
								ezu.nameVal = ezu.nameConstrOrNull.dispose();
								ezu.nameConstrOrNull = null;
								break;
						case 1:
								SchemaException.ensure(ezu.argsConstrOrNull != null);
								ezu.argsVal = ezu.argsConstrOrNull.dispose();
								ezu.argsConstrOrNull = null;
								break;
						case -1:
							break;
						default:
							throw (SchemaException.err());
					}
				}

				/// <summary>
				/// Call this once for the name, then once for the args, then call done. A third
				/// call first finishes the args, then sees 2 and throws, leaving next at 3.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (ezu.next++)
					{
						case 0:
								ezu.nameConstrOrNull = FunctionRef.constructor();
								return (ezu.nameConstrOrNull.asUntyped());
						case 1:
								ezu.argsConstrOrNull = ValueExprs.constructor();
								return (ezu.argsConstrOrNull.asUntyped());
						default:
							throw (SchemaException.err());
					}
				}

				/// <summary>
				/// The type has no optional fields, so any call finishes the previous field,
				/// advances next and throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (ezu.next++)
					{
						default:
							throw (SchemaException.err());
					}
				}

				/// <summary>
				/// The type has no fields with defaults.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw (SchemaException.err());
				}

				/// <summary>
				/// Needs both fields opened (next == 2) and no earlier done; disposePrevious then
				/// finishes the args into argsVal.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(! ezu.isDone);
					SchemaException.ensure(ezu.next == 2);
					disposePrevious();
					ezu.isDone = true;
				}

				[JavaFlags(4227073)]
				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			#endregion
		}

		#endregion

		#region *StructTraverser

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private UserFunct ezv;
			public FieldTraverser(UserFunct ezv)
			{
				this.ezv = ezv;
				if (ezv == null)
					throw new NullReferenceException();
			}

			/// <summary>
			/// Index 0 yields the name's traverser and 1 the args' traverser; any other index
			/// throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return ezv.getName().traverser();
					case 1:
						return ezv.getArgs().traverser();
					default:
						throw (SchemaException.err());
				}
			}

			/// <summary>
			/// No field of this type is ever reported as holding a default value.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		#endregion
	}
}
