/*
 * Holds an immutable element definition made of a name, a namespace, an XSDType and a multiused
 * flag, with value equality, a cached hash and a readable ToString. Instances come only from
 * create or the set* methods. Each of these passes its non-null checks to SchemaException.ensure
 * and returns a new object instead of altering the receiver. The schema runtime reads and rebuilds
 * instances by field index: FieldTraverser exposes fields 0 to 3, and Constr with its FieldConstr
 * collects the same fields, in the same order, before dispose builds the result.
 */
using System;
using System.ComponentModel;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.xml
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XSDDefElem : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(XSDDefElem));

		public const string TYPE_NAME = "XSDDefElem";

		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 1652448331;

		/// <summary>
		/// Lazy cache for GetHashCode: zero means not yet computed. It is the only field that
		/// changes after construction.
		/// </summary>
		private int hash;

		private readonly string name;

		private readonly string nameSpace;

		private readonly XSDType type;

		private readonly bool multiused;

		/// <summary>
		/// Private, so every instance is built through create, a setter or Constr.dispose, all of
		/// which route through the null checks.
		/// </summary>
		private XSDDefElem(string name, string nameSpace, XSDType type, bool multiused)
		{
			hash = 0;
			this.name = name;
			this.nameSpace = nameSpace;
			this.type = type;
			this.multiused = multiused;
		}

		/// <summary>
		/// Rejects a null name, nameSpace or type through SchemaException.ensure. GetHashCode
		/// relies on this, because it calls their hash methods without null checks.
		/// </summary>
		public static XSDDefElem create(string name, string nameSpace, XSDType type, bool multiused)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(nameSpace != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(true);
			return new XSDDefElem(name, nameSpace, type, multiused);
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getNameSpace()
		{
			return nameSpace;
		}

		public virtual XSDType getType()
		{
			return type;
		}

		public virtual bool getMultiused()
		{
			return multiused;
		}

		/// <summary>
		/// Copy-on-write: builds a new instance with only name replaced, so the receiver and its
		/// cached hash stay as they were.
		/// </summary>
		public virtual XSDDefElem setName(string name)
		{
			SchemaException.ensure(name != null);
			return new XSDDefElem(name, nameSpace, type, multiused);
		}

		public virtual XSDDefElem setNameSpace(string nameSpace)
		{
			SchemaException.ensure(nameSpace != null);
			return new XSDDefElem(name, nameSpace, type, multiused);
		}

		public virtual XSDDefElem setType(XSDType type)
		{
			SchemaException.ensure(type != null);
			return new XSDDefElem(name, nameSpace, type, multiused);
		}

		public virtual XSDDefElem setMultiused(bool multiused)
		{
			SchemaException.ensure(true);
			return new XSDDefElem(name, nameSpace, type, multiused);
		}

		public override bool Equals(object obj)
		{
			return obj is XSDDefElem && eq((XSDDefElem)obj);
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true without comparing fields.
		/// Otherwise the fields are compared in declaration order, and the first mismatch ends the
		/// chain.
		/// </summary>
		public virtual bool eq(XSDDefElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqName(this, obj) && eqNameSpace(this, obj) && eqType(this, obj) && eqMultiused(this, obj);
		}

		private static bool eqName(XSDDefElem o1, XSDDefElem o2)
		{
			string @this = o1.getName();
			string that = o2.getName();
			return @this == null ? that == null : (that != null && @this.Equals(that));
		}

		private static bool eqNameSpace(XSDDefElem o1, XSDDefElem o2)
		{
			string @this = o1.getNameSpace();
			string that = o2.getNameSpace();
			return @this == null ? that == null : (that != null && @this.Equals(that));
		}

		/// <summary>
		/// Compares types through XSDType.eq rather than Equals, so type equality follows that
		/// class's own field comparison.
		/// </summary>
		private static bool eqType(XSDDefElem o1, XSDDefElem o2)
		{
			XSDType @this = o1.getType();
			XSDType that = o2.getType();
			return @this == null ? that == null : (that != null && @this.eq(that));
		}

		private static bool eqMultiused(XSDDefElem o1, XSDDefElem o2)
		{
			bool @this = o1.getMultiused();
			bool that = o2.getMultiused();
			return @this == that;
		}

		/// <summary>
		/// Yields text such as {name=a, nameSpace=b, type=..., multiused=true}. The type part comes
		/// from XSDType's own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("nameSpace=");
			sb.Append(getNameSpace());
			sb.Append(", ");
			sb.Append("type=");
			sb.Append(getType());
			sb.Append(", ");
			sb.Append("multiused=");
			sb.Append(getMultiused() ? "true" : "false");
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// XORs TYPE_HASH with each field's hash plus a fixed per-field constant, then with one of
		/// two constants chosen by the flag. If the result is exactly 0, TYPE_HASH is stored
		/// instead, so later calls still find a filled cache and skip recomputing.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int value = TYPE_HASH;
				value ^= (name.GetHashCode() + -605825061);
				value ^= (nameSpace.GetHashCode() + 1986386411);
				value ^= (type.GetHashCode() + -605623158);
				value ^= (multiused ? -442240730 : 442240729);
				this.hash = ((value != 0) ? value : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Wraps a FieldTraverser over this instance so the schema runtime can read its fields by
		/// index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static XSDDefElem.Constr constructor()
		{
			return new XSDDefElem.Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder driven by the schema runtime. Get a StructConstr from asUntyped, then call
		/// nextFieldConstr once for each of name, nameSpace, type and multiused in that order and
		/// fill each sub-constructor. Finally call done, then dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out. One less than this is the field whose
			/// sub-constructor is still open.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Open sub-constructor for name. It is set by nextFieldConstr and reset to null once
			/// its value has been moved into nameVal.
			/// </summary>
			private SimpleConstr nameConstrOrNull;

			private SimpleConstr nameSpaceConstrOrNull;

			private XSDType.Constr typeConstrOrNull;

			private SimpleConstr multiusedConstrOrNull;

			private string nameVal;

			private string nameSpaceVal;

			private XSDType typeVal;

			private bool multiusedVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				nameConstrOrNull = null;
				nameSpaceConstrOrNull = null;
				typeConstrOrNull = null;
				multiusedConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Valid only after FieldConstr.done has set isDone. The collected values then pass
			/// through create, so a null string or type fails there.
			/// </summary>
			public virtual XSDDefElem dispose()
			{
				SchemaException.ensure(isDone);
				return XSDDefElem.create(nameVal, nameSpaceVal, typeVal, multiusedVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[Inner]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;

				/// <summary>
				/// Closes the field handed out most recently, which is next minus one. For example,
				/// after the namespace constructor is handed out next is 2, so case 1 disposes it
				/// into nameSpaceVal. At next 0 nothing is open and case -1 does nothing; any other
				/// value throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case 0:
						SchemaException.ensure(owner.nameConstrOrNull != null);
						owner.nameVal = owner.nameConstrOrNull.dispose().asString();
						owner.nameConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(owner.nameSpaceConstrOrNull != null);
						owner.nameSpaceVal = owner.nameSpaceConstrOrNull.dispose().asString();
						owner.nameSpaceConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure(owner.typeConstrOrNull != null);
						owner.typeVal = owner.typeConstrOrNull.dispose();
						owner.typeConstrOrNull = null;
						break;
					case 3:
						SchemaException.ensure(owner.multiusedConstrOrNull != null);
						owner.multiusedVal = owner.multiusedConstrOrNull.dispose().asBool();
						owner.multiusedConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					case -1:
						break;
					}
				}

				/// <summary>
				/// Closes the previous field before advancing next and creating the new
				/// sub-constructor. A call once all four have been handed out throws, after next
				/// has already moved past them.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int index = owner.next;
					owner.next = index + 1;
					switch (index)
					{
					case 0:
						owner.nameConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.nameConstrOrNull);
					case 1:
						owner.nameSpaceConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.nameSpaceConstrOrNull);
					case 2:
						owner.typeConstrOrNull = XSDType.constructor();
						return owner.typeConstrOrNull.asUntyped();
					case 3:
						owner.multiusedConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.multiusedConstrOrNull);
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Every field here is required, so after closing the previous field and moving
				/// past the next one, this always ends in SchemaException.err().
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next = owner.next + 1;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Succeeds only once, and only after all four fields were handed out. Disposing
				/// the open multiused sub-constructor here is what fills multiusedVal before isDone
				/// lets dispose run.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary>
		/// Read side that matches FieldConstr: index 0 is name, 1 nameSpace, 2 type and 3
		/// multiused. Strings and the flag are wrapped as SimpleVal, while the type hands back its
		/// own traverser. Any other index throws.
		/// </summary>
		[Inner]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private XSDDefElem owner;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(owner.getName()));
				case 1:
					return new SchemaTraverser(SimpleVal.createString(owner.getNameSpace()));
				case 2:
					return owner.getType().traverser();
				case 3:
					return new SchemaTraverser(SimpleVal.createBool(owner.getMultiused()));
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default value, so every index reports false, even indexes that
			/// tryGetField rejects.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(XSDDefElem owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
