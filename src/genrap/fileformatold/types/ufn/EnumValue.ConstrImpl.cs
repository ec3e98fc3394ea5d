/*
 * Drives an EnumValue.Constr field by field for the schema runtime, writing directly into the
 * owner's private fields. Each nextFieldConstr call first finishes the field that the previous
 * call started. It then hands out a fresh SimpleConstr, for the key at index 0 and then for the
 * value at index 1. done finishes the last field and marks the owner complete.
 */
using System;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumValue
	{
		public partial class Constr
		{
			public class Impl : StructConstr
			{
				private readonly Constr owner;

				public Impl(Constr owner)
				{
					if (owner == null)
						throw new NullReferenceException();
					this.owner = owner;
				}

				private void disposePrevious()
				{
					// owner.next-1 is the field started most recently. After the first
					// nextFieldConstr, next is 1, so the following call disposes the key into
					// keyVal and clears its constructor.
					switch (owner.next-1) {
						case -1: /* nothing constructed yet */
							break;
						case 0: /* owner.key */
							SchemaException.ensure(owner.keyConstrOrNull != null);
							owner.keyVal = owner.keyConstrOrNull.dispose().asString();
							owner.keyConstrOrNull = null;
							break;
						case 1: /* owner.value */
							SchemaException.ensure(owner.valueConstrOrNull != null);
							owner.valueVal = owner.valueConstrOrNull.dispose().asString();
							owner.valueConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (owner.next++) {
						case 0: /* owner.key */
							owner.keyConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.keyConstrOrNull);
						case 1: /* owner.value */
							owner.valueConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.valueConstrOrNull);
						default:
							throw SchemaException.err();
					}
				}

				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					// Both fields are mandatory, so every index throws, though next is still
					// incremented before the throw.
					switch (owner.next++) {
						/* Mandatory fields */
						case 0: /* String owner.key */
						case 1: /* String owner.value */
							throw SchemaException.err();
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
					SchemaException.ensure(!this.owner.isDone);
					// Requires that both fields were started, so calling done after only the key
					// fails instead of leaving valueVal unset.
					SchemaException.ensure(this.owner.next == 2);
					this.disposePrevious();
					owner.isDone = true;
				}
			}
		}
	}
}
