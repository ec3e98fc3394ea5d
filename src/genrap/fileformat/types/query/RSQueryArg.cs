/*
 * An immutable record pairing a required name string with a required RSQueryArgValue, together
 * with the schema runtime hooks that read it and build it field by field. create rejects a null
 * field, and each setter returns a new instance that shares the other field instead of changing
 * this one. Equality compares names as strings and values through RSQueryArgValue.eq, and the hash
 * is worked out once and then cached. FieldTraverser exposes field 0 (name) and field 1 (value),
 * and Constr builds an instance in that same order; it needs both fields and a done call before
 * dispose returns a result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.query;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
namespace genrap.fileformat.types.query
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSQueryArg : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSQueryArg));
		public const string TYPE_NAME = "RSQueryArg";
		private const int TYPE_HASH = 268857807;
		/// <summary>
		/// Zero means the hash has not been computed yet; GetHashCode never stores zero, so this
		/// stays a reliable "not yet" marker.
		/// </summary>
		private int hash;
		private readonly string name;
		private readonly RSQueryArgValue value;
		private RSQueryArg(string name, RSQueryArgValue value)
			: base()
		{
			hash = 0;
			this.name = name;
			this.value = value;
		}
		/// <summary>
		/// The constructor is private, so every instance is made here, by a setter (which repeats
		/// the matching check) or by Constr.dispose (which calls this method).
		/// </summary>
		public static RSQueryArg create(string name, RSQueryArgValue value)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(value != null);
			return new RSQueryArg(name, value);
		}
		public virtual string getName()
		{
			return name;
		}
		public virtual RSQueryArgValue getValue()
		{
			return value;
		}
		public virtual RSQueryArg setName(string name)
		{
			SchemaException.ensure(name != null);
			return new RSQueryArg(name, value);
		}
		public virtual RSQueryArg setValue(RSQueryArgValue value)
		{
			SchemaException.ensure(value != null);
			return new RSQueryArg(name, value);
		}
		public override bool Equals(object obj)
		{
			return
				obj is RSQueryArg &&
				eq((RSQueryArg)obj);
		}
		/// <summary>
		/// Null is never equal; the same reference is equal without reading any field.
		/// </summary>
		public virtual bool eq(RSQueryArg obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return
				eqName(this, obj) &&
				eqValue(this, obj);
		}
		private static bool eqName(RSQueryArg o1, RSQueryArg o2)
		{
			string str = o1.getName();
			string str2 = o2.getName();
			if (str == null)
			{
				return str2 == null;
			}
			else if (str2 == null)
			{
				return false;
			}
			return StringImpl.equals(str, str2);
		}
		private static bool eqValue(RSQueryArg o1, RSQueryArg o2)
		{
			RSQueryArgValue value = o1.getValue();
			RSQueryArgValue value2 = o2.getValue();
			if (value == null)
			{
				return value2 == null;
			}
			else if (value2 == null)
			{
				return false;
			}
			// Values are compared by their own eq, so two separately built but matching values
			// count as equal.
			return value.eq(value2);
		}
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("name=");
			stringBuffer.append(getName());
			stringBuffer.append(", ");
			stringBuffer.append("value=");
			stringBuffer.append(getValue());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			// Computed on first use only; both fields are readonly, so the cached result cannot go
			// stale.
			if (hash == 0)
			{
				int num = 268857807;
				num ^= StringImpl.hashCode(name) + -605825061;
				num ^= value.GetHashCode() + -1593319903;
				// If the mixed result is exactly 0, TYPE_HASH is stored instead, so later calls
				// see a non-zero cache and do not recompute.
				hash = ((num != 0) ? num : 268857807);
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			RSQueryArg _this = this;
			return new SchemaTraverser(new FieldTraverser(_this));
		}
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new RSQueryArg.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// next counts the calls to nextFieldConstr; the builder handed out for a field is kept
			/// until the following call or done reads its result into nameVal or valueVal.
			/// </summary>
			private int next;
			private bool isDone;
			private SimpleConstr nameConstrOrNull;
			private RSQueryArgValue.Constr valueConstrOrNull;
			private string nameVal;
			private RSQueryArgValue valueVal;
			[JavaFlags(2)]
			public Constr()
				: base()
			{
				next = 0;
				isDone = false;
				nameConstrOrNull = null;
				valueConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstructor(this));
			}
			/// <summary>
			/// Fails unless done has run; going through create applies the non-null checks once
			/// more.
			/// </summary>
			public virtual RSQueryArg dispose()
			{
				SchemaException.ensure(isDone);
				return RSQueryArg.create(nameVal, valueVal);
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class FieldConstructor : StructConstr
			{
				[JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RSQueryArg.Constr owner;
				private void disposePrevious()
				{
					// next - 1 is the index of the field whose builder was handed out last: -1
					// means none yet, 0 the name and 1 the value.
					switch (owner.next - 1)
					{
						case -1:
							break;
						case 0:
							SchemaException.ensure(owner.nameConstrOrNull != null);
							owner.nameVal = owner.nameConstrOrNull.dispose().asString();
							owner.nameConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(owner.valueConstrOrNull != null);
							owner.valueVal = owner.valueConstrOrNull.dispose();
							owner.valueConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int next;
					// The switch uses the old count. Trace: the first call sees 0 and returns the
					// name builder (next becomes 1); the second stores nameVal, sees 1 and returns
					// the value builder (next becomes 2); a third throws.
					owner.next = (next = owner.next) + 1;
					switch (next)
					{
						case 0:
							return new UntypedConstr((owner.nameConstrOrNull = SimpleConstr.create()));
						case 1:
							return (owner.valueConstrOrNull = RSQueryArgValue.constructor()).asUntyped();
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// Neither field is optional, so after finishing the previous field and advancing,
				/// this always throws.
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
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					// done is allowed once, and only after both fields were handed out; its
					// disposePrevious call stores valueVal.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldConstructor(Constr outer)
					: base()
				{
					owner = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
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
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSQueryArg owner;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						// The name is wrapped as a string simple value, matching the SimpleConstr
						// the builder reads back with asString.
						return new SchemaTraverser(SimpleVal.createString(owner.getName()));
					case 1:
						return owner.getValue().traverser();
					default:
						throw SchemaException.err();
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				// Neither field has a default, so this returns false for every index.
				return false;
			}
			public FieldTraverser(RSQueryArg outer)
				: base()
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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
