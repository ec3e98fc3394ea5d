/*
 * Immutable key/value pair of strings that plugs into the schema runtime. create and the setters
 * null-check both strings and return fresh instances, and equality and hashing compare both
 * fields. FieldTraverser exposes the fields for reading by index, 0 for key and 1 for value.
 * Constr rebuilds a Label field by field and needs a fixed call order on its FieldConstr:
 * nextFieldConstr for the key, nextFieldConstr for the value, then done. Only after that does
 * Constr.dispose yield the Label.
 */
using System.ComponentModel;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.ui
{
	public class Label : ImmObject
	{

		/// <summary>
		/// Both null checks run before the private constructor, so every Label built here holds two
		/// non-null strings.
		/// </summary>
		public static Label create(string key, string value)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(value != null);
			return new Label(key, value);
		}

		public virtual string getKey()
		{
			return key;
		}

		public virtual string getValue()
		{
			return value;
		}

		/// <summary>
		/// Returns a copy with the new key and the old value; the receiver is unchanged, so callers
		/// must keep the returned object.
		/// </summary>
		public virtual Label setKey(string key)
		{
			SchemaException.ensure(key != null);
			return new Label(key, this.value);
		}

		public virtual Label setValue(string value)
		{
			SchemaException.ensure(value != null);
			return new Label(key, value);
		}

		public override bool Equals(object obj)
		{
			return obj is Label && eq((Label)obj);
		}

		/// <summary>
		/// Reference identity short-circuits before the field comparisons; a null argument is never
		/// equal.
		/// </summary>
		public virtual bool eq(Label obj)
		{
			if (obj == null) return false;
			if ((object)this == obj) return true;
			return eqKey(this, obj) && eqValue(this, obj);
		}

		/// <summary>
		/// Two nulls count as equal and a single null as unequal; otherwise the text is compared
		/// with StringImpl.equals.
		/// </summary>
		private static bool eqKey(Label o1, Label o2)
		{
			string v1 = o1.getKey();
			string v2 = o2.getKey();
			return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, v2);
		}

		private static bool eqValue(Label o1, Label o2)
		{
			string v1 = o1.getValue();
			string v2 = o2.getValue();
			return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, v2);
		}

		public override string ToString()
		{
			java.lang.StringBuffer o = new java.lang.StringBuffer();
			o.append("{");
			o.append("key=");
			o.append(getKey());
			o.append(", ");
			o.append("value=");
			o.append(getValue());
			o.append("}");
			return o.ToString();
		}

		/// <summary>
		/// Computed once and cached in hash, where 0 means not yet computed. Each field's string
		/// hash is offset by a fixed constant and XORed into TYPE_HASH. A result of 0 is replaced
		/// by TYPE_HASH so the cache never stays at 0, which would force a recompute on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(this.key) + 1227380495;
				h ^= StringImpl.hashCode(this.value) -1593319903;
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Label.FieldTraverser(this));
		}

		public static Label.Constr constructor()
		{
			return new Label.Constr();
		}

		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public const string TYPE_NAME = "Label";

		private const int TYPE_HASH = 73174740;

		public static readonly Schema SCHEMA = new Schema(typeof(Label));

		private int hash;

		private readonly string key;

		private readonly string value;

		private Label(string key, string value)
		{
			this.hash = 0;
			this.key = key;
			this.value = value;
		}

		/// <summary>
		/// Builder state shared with FieldConstr. next counts the fields handed out, the OrNull
		/// fields hold the constructor of the field still open, and keyVal and valueVal receive the
		/// finished strings.
		/// </summary>
		public class Constr
		{
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.keyConstrOrNull = null;
				this.valueConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new Label.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Fails unless FieldConstr.done has run; create then rejects any field that was never
			/// filled in and is still null.
			/// </summary>
			public virtual Label dispose()
			{
				SchemaException.ensure(this.isDone);
				return Label.create(this.keyVal, this.valueVal);
			}

			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			/// <summary>
			/// 0 before the key is opened, 1 while the key is open, and 2 once the value has been
			/// handed out.
			/// </summary>
			private int next;

			private bool isDone;

			private SimpleConstr keyConstrOrNull;

			private SimpleConstr valueConstrOrNull;

			private string keyVal;

			private string valueVal;

			public class FieldConstr : StructConstr
			{
				/// <summary>
				/// Closes the previously opened field before opening the next. Trace: the first
				/// call sees next 0, opens the key and leaves next at 1. The second call stores
				/// keyVal, opens the value and leaves next at 2. A third call stores valueVal and
				/// then throws, because there is no case 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (this.owner.next++) {
						case 0:
							this.owner.keyConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.keyConstrOrNull);
						case 1:
							this.owner.valueConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.valueConstrOrNull);
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Every call throws, because the switch has only a default case.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					switch (this.owner.next++) {
						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Rejects a second done and any call made before both fields were opened, since
				/// next must be exactly 2. It then stores the still-open value through
				/// disposePrevious and marks the owner finished.
				/// </summary>
				public virtual void done()
				{
					bool flag = true;
					SchemaException.ensure(this.owner.isDone != flag);
					SchemaException.ensure(this.owner.next == 2);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public FieldConstr(Label.Constr owner)
				{
					this.owner = owner;
					if (owner == null) ObjectImpl.getClass(owner);
				}

				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}

				/// <summary>
				/// Uses next - 1 to find the field opened last: -1 means nothing has been opened, 0
				/// stores the key text and 1 stores the value text. Each branch clears its
				/// constructor, so a repeated call for the same field fails the non-null check.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1) {
						case -1:
							break;
						case 0:
							SchemaException.ensure(this.owner.keyConstrOrNull != null);
							this.owner.keyVal = this.owner.keyConstrOrNull.dispose().asString();
							this.owner.keyConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(this.owner.valueConstrOrNull != null);
							this.owner.valueVal = this.owner.valueConstrOrNull.dispose().asString();
							this.owner.valueConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}

				[EditorBrowsable(EditorBrowsableState.Never)]
				private Label.Constr owner;
			}
		}

		/// <summary>
		/// Read-only view of one Label for the schema runtime. Field indexes follow FieldConstr's
		/// order, 0 for key and 1 for value, and any other index throws.
		/// </summary>
		public class FieldTraverser : StructTraverser
		{
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex) {
					case 0:
						return new SchemaTraverser(SimpleVal.createString(this.label.getKey()));
					case 1:
						return new SchemaTraverser(SimpleVal.createString(this.label.getValue()));
					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// No Label field has a default, so this is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(Label label)
			{
				this.label = label;
				if (label == null) ObjectImpl.getClass(label);
			}

			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			private Label label;
		}
	}
}
