/*
 * Holds an immutable record of name, address, licence number, registration date and key type, and
 * lets schema-runtime code read it or build it one field at a time. create and each set method
 * reject null references and return a new instance. Equality compares all five fields, and the
 * hash is computed once and then cached. FieldTraverser exposes the fields by index 0 to 4. Constr
 * fills them in that same index order, finishing each field's sub-constructor before starting the
 * next, and dispose then hands the collected values to create.
 */
using System;
using java.io;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.registration.types
{
	public class RegistrationKey : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RegistrationKey));

		public const string TYPE_NAME = "RegistrationKey";

		/// <summary>
		/// Seed for GetHashCode, and also the value cached whenever the mixed hash comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = -1409610042;

		/// <summary>
		/// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;

		private readonly string name;

		private readonly string address;

		private readonly int licenceNumber;

		private readonly RegistrationDate registrationDate;

		private readonly RegistrationKeyType keyType;

		/// <summary>
		/// Private, so instances come only from create, the set methods or Constr, all of which
		/// pass non-null references; the hash starts uncomputed.
		/// </summary>
		private RegistrationKey(string name, string address, int licenceNumber, RegistrationDate registrationDate, RegistrationKeyType keyType)
		{
			hash = 0;
			this.name = name;
			this.address = address;
			this.licenceNumber = licenceNumber;
			this.registrationDate = registrationDate;
			this.keyType = keyType;
		}

		/// <summary>
		/// Rejects null string and object fields with a SchemaException; licenceNumber accepts any
		/// int.
		/// </summary>
		public static RegistrationKey create(string name, string address, int licenceNumber, RegistrationDate registrationDate, RegistrationKeyType keyType) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(address != null);
			SchemaException.ensure(true);
			SchemaException.ensure(registrationDate != null);
			SchemaException.ensure(keyType != null);
			return new RegistrationKey(name, address, licenceNumber, registrationDate, keyType);
		}

		public virtual string getName() {
			return name;
		}

		public virtual string getAddress() {
			return address;
		}

		public virtual int getLicenceNumber() {
			return licenceNumber;
		}

		public virtual RegistrationDate getRegistrationDate() {
			return registrationDate;
		}

		public virtual RegistrationKeyType getKeyType() {
			return keyType;
		}

		/// <summary>
		/// Each set method leaves this instance unchanged and returns a copy with one field
		/// replaced, so callers must keep the returned value.
		/// </summary>
		public virtual RegistrationKey setName(string name) {
			SchemaException.ensure(name != null);
			return new RegistrationKey(name, address, licenceNumber, registrationDate, keyType);
		}

		public virtual RegistrationKey setAddress(string address) {
			SchemaException.ensure(address != null);
			return new RegistrationKey(name, address, licenceNumber, registrationDate, keyType);
		}

		public virtual RegistrationKey setLicenceNumber(int licenceNumber) {
			SchemaException.ensure(true);
			return new RegistrationKey(name, address, licenceNumber, registrationDate, keyType);
		}

		public virtual RegistrationKey setRegistrationDate(RegistrationDate registrationDate) {
			SchemaException.ensure(registrationDate != null);
			return new RegistrationKey(name, address, licenceNumber, registrationDate, keyType);
		}

		public virtual RegistrationKey setKeyType(RegistrationKeyType keyType) {
			SchemaException.ensure(keyType != null);
			return new RegistrationKey(name, address, licenceNumber, registrationDate, keyType);
		}

		/// <summary>
		/// Only another RegistrationKey can be equal; null and other types fail the is test and
		/// give false.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is RegistrationKey && eq((RegistrationKey)obj));
		}

		/// <summary>
		/// Reference-equal keys return true at once; otherwise all five fields must match, checked
		/// in declaration order and stopping at the first difference.
		/// </summary>
		public virtual bool eq(RegistrationKey obj) {
			if (null == obj) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqName(this, obj) && eqAddress(this, obj) && eqLicenceNumber(this, obj) && eqRegistrationDate(this, obj) && eqKeyType(this, obj);
		}

		/// <summary>
		/// The field comparers treat two null references as equal, though create and the set
		/// methods never store null.
		/// </summary>
		private static bool eqName(RegistrationKey o1, RegistrationKey o2) {
			string x = o1.getName();
			string y = o2.getName();
			return x == null ? y == null : y != null && x.Equals(y);
		}

		private static bool eqAddress(RegistrationKey o1, RegistrationKey o2) {
			string x = o1.getAddress();
			string y = o2.getAddress();
			return x == null ? y == null : y != null && x.Equals(y);
		}

		private static bool eqLicenceNumber(RegistrationKey o1, RegistrationKey o2) {
			int x = o1.getLicenceNumber();
			int y = o2.getLicenceNumber();
			return x == y;
		}

		private static bool eqRegistrationDate(RegistrationKey o1, RegistrationKey o2) {
			RegistrationDate x = o1.getRegistrationDate();
			RegistrationDate y = o2.getRegistrationDate();
			// Nested records compare through their own eq rather than Equals.
			return x == null ? y == null : y != null && x.eq(y);
		}

		private static bool eqKeyType(RegistrationKey o1, RegistrationKey o2) {
			RegistrationKeyType x = o1.getKeyType();
			RegistrationKeyType y = o2.getKeyType();
			return x == null ? y == null : y != null && x.eq(y);
		}

		/// <summary>
		/// Produces text shaped like {name=..., address=..., licenceNumber=7, registrationDate=...,
		/// keyType=...}, with the nested parts using their own ToString.
		/// </summary>
		public override string ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(this.getName());
			sb.append(", ");
			sb.append("address=");
			sb.append(this.getAddress());
			sb.append(", ");
			sb.append("licenceNumber=");
			sb.append(this.getLicenceNumber());
			sb.append(", ");
			sb.append("registrationDate=");
			sb.append((object)this.getRegistrationDate());
			sb.append(", ");
			sb.append("keyType=");
			sb.append((object)this.getKeyType());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// TYPE_HASH is XORed with each field's hash plus a per-field constant, and strings are
		/// hashed with StringImpl.hashCode. The fields are readonly, so the cached value stays
		/// valid. A result of 0 is replaced by TYPE_HASH so the zero sentinel is never cached.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
				h ^= licenceNumber + 1475945898;
				// registrationDate and keyType are dereferenced directly, relying on the non-null
				// checks in create and the set methods.
				h ^= registrationDate.GetHashCode() + -73519785;
				h ^= keyType.GetHashCode() + 1075854057;
				hash = (h == 0) ? TYPE_HASH : h;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// Read-only view used by SchemaTraverser, with indexes 0 name, 1 address, 2 licenceNumber,
		/// 3 registrationDate and 4 keyType, the same order Constr expects.
		/// </summary>
		public class FieldTraverser : StructTraverser
		{
			private readonly RegistrationKey key;

			public FieldTraverser(RegistrationKey key) {
				this.key = key;
			}

			/// <summary>
			/// Simple fields are wrapped as SimpleVal values, while nested records supply their own
			/// traverser; any index outside 0 to 4 throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0: {
						return new SchemaTraverser(SimpleVal.createString(key.getName()));
					}
					case 1: {
						return new SchemaTraverser(SimpleVal.createString(key.getAddress()));
					}
					case 2: {
						return new SchemaTraverser(SimpleVal.createInt(key.getLicenceNumber()));
					}
					case 3: {
						return key.getRegistrationDate().traverser();
					}
					case 4: {
						return key.getKeyType().traverser();
					}
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// No field has a default, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				return false;
			}
		}

		/// <summary>
		/// Mutable builder filled by the schema runtime through FieldConstr; next counts the fields
		/// started so far and isDone marks that all five were finished.
		/// </summary>
		public class Constr
		{
			private int next;

			private bool isDone;

			/// <summary>
			/// At most one of these sub-constructor references is non-null at a time, the one for
			/// the field being filled, and it is cleared once its value is taken.
			/// </summary>
			private SimpleConstr nameConstrOrNull = null;

			private SimpleConstr addressConstrOrNull = null;

			private SimpleConstr licenceNumberConstrOrNull = null;

			private RegistrationDate.Constr registrationDateConstrOrNull = null;

			private RegistrationKeyType.Constr keyTypeConstrOrNull = null;

			private string nameVal;

			private string addressVal;

			private int licenceNumberVal;

			private RegistrationDate registrationDateVal;

			private RegistrationKeyType keyTypeVal;

			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Only valid after FieldConstr.done; create then re-checks the collected values.
			/// </summary>
			public virtual RegistrationKey dispose() {
				SchemaException.ensure(isDone);
				return RegistrationKey.create(nameVal, addressVal, licenceNumberVal, registrationDateVal, keyTypeVal);
			}

			public class FieldConstr : StructConstr
			{
				private readonly Constr owner;

				public FieldConstr(Constr owner) {
					this.owner = owner;
				}

				/// <summary>
				/// Finishes the field started by the previous nextFieldConstr call, at index next -
				/// 1, and copies its value into the owner; when next is 0 there is nothing to
				/// finish. Example: with next at 3 it disposes the licenceNumber SimpleConstr and
				/// stores the value through asInt.
				/// </summary>
				private void disposePrevious() {
					switch (owner.next - 1) {
						case -1:
							break;
						case 0: {
							SchemaException.ensure(owner.nameConstrOrNull != null);
							owner.nameVal = owner.nameConstrOrNull.dispose().asString();
							owner.nameConstrOrNull = null;
						}
						break;
						case 1: {
							SchemaException.ensure(owner.addressConstrOrNull != null);
							owner.addressVal = owner.addressConstrOrNull.dispose().asString();
							owner.addressConstrOrNull = null;
						}
						break;
						case 2: {
							SchemaException.ensure(owner.licenceNumberConstrOrNull != null);
							owner.licenceNumberVal = owner.licenceNumberConstrOrNull.dispose().asInt();
							owner.licenceNumberConstrOrNull = null;
						}
						break;
						case 3: {
							SchemaException.ensure(owner.registrationDateConstrOrNull != null);
							owner.registrationDateVal = owner.registrationDateConstrOrNull.dispose();
							owner.registrationDateConstrOrNull = null;
						}
						break;
						case 4: {
							SchemaException.ensure(owner.keyTypeConstrOrNull != null);
							owner.keyTypeVal = owner.keyTypeConstrOrNull.dispose();
							owner.keyTypeConstrOrNull = null;
						}
						break;
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Finishes the earlier field, then starts the one at index next and
				/// post-increments next. The first call creates the name constructor and leaves
				/// next at 1. The fifth call starts keyType and leaves next at 5, and a sixth call
				/// throws after finishing keyType.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr() {
					disposePrevious();
					switch (owner.next++) {
						case 0: {
							owner.nameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.nameConstrOrNull);
						}
						case 1: {
							owner.addressConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.addressConstrOrNull);
						}
						case 2: {
							owner.licenceNumberConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.licenceNumberConstrOrNull);
						}
						case 3: {
							owner.registrationDateConstrOrNull = RegistrationDate.constructor();
							return owner.registrationDateConstrOrNull.asUntyped();
						}
						case 4: {
							owner.keyTypeConstrOrNull = RegistrationKeyType.constructor();
							return owner.keyTypeConstrOrNull.asUntyped();
						}
					}
					throw SchemaException.err();
				}

				public virtual void skipNextOptField() {
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that all five fields were started and that done has not already run; it
				/// finishes the last field, keyType, before marking the builder done.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 5);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}


		/// <summary>
		/// Each call returns a new builder with next at 0.
		/// </summary>
		public static RegistrationKey.Constr constructor() {
			return new Constr();
		}
	}
}
