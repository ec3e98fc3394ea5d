/*
 * Pairs an Entities value with a FunctionRefs value as an immutable record. create checks both
 * parts for null, and setEntities and setFunctions each return a new Privileges with one part
 * replaced under the same check, leaving the receiver unchanged. eq, Equals, GetHashCode and
 * ToString all work from these two parts, and the hash is computed once and cached in hash.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Privileges : schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash = 0;

		private const int TYPE_HASH = 339065858;

		public static genrap.odl.intf.types.erschema.Privileges create(genrap.odl.intf.types.erschema.Entities entities, genrap.odl.intf.types.erschema.FunctionRefs functions) {
			SchemaException.ensure(entities != null);
			SchemaException.ensure(functions != null);

			return new Privileges(entities, functions);
		}

		private readonly genrap.odl.intf.types.erschema.Entities entities;
		private readonly genrap.odl.intf.types.erschema.FunctionRefs functions;

		private Privileges(genrap.odl.intf.types.erschema.Entities entities, genrap.odl.intf.types.erschema.FunctionRefs functions) {
			this.entities = entities;
			this.functions = functions;
		}

		public virtual genrap.odl.intf.types.erschema.Entities getEntities() {
			return this.entities;
		}

		public virtual genrap.odl.intf.types.erschema.FunctionRefs getFunctions() {
			return this.functions;
		}

		public virtual genrap.odl.intf.types.erschema.Privileges setEntities(genrap.odl.intf.types.erschema.Entities entities) {
			SchemaException.ensure(entities != null);

			return new Privileges(entities, this.functions);
		}

		public virtual genrap.odl.intf.types.erschema.Privileges setFunctions(genrap.odl.intf.types.erschema.FunctionRefs functions) {
			SchemaException.ensure(functions != null);

			return new Privileges(this.entities, functions);
		}

		public override bool Equals(object obj) {
			return (obj is Privileges && this.eq((Privileges)obj));
		}

		/// <summary>
		/// A null argument is unequal and the same reference is equal at once. Otherwise entities
		/// are compared before functions, each through its own eq, and a mismatch in entities skips
		/// the functions check.
		/// </summary>
		public virtual bool eq(genrap.odl.intf.types.erschema.Privileges obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;

			return
				eqEntities(this, obj)
				&& eqFunctions(this, obj)
			;
		}

		/// <summary>
		/// Treats two nulls as equal and one null as unequal before delegating to Entities.eq.
		/// </summary>
		private static bool eqEntities(genrap.odl.intf.types.erschema.Privileges o1, genrap.odl.intf.types.erschema.Privileges o2) {
			genrap.odl.intf.types.erschema.Entities v1 = o1.getEntities();
			genrap.odl.intf.types.erschema.Entities v2 = o2.getEntities();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && v1.eq(v2))
			;
		}

		private static bool eqFunctions(genrap.odl.intf.types.erschema.Privileges o1, genrap.odl.intf.types.erschema.Privileges o2) {
			genrap.odl.intf.types.erschema.FunctionRefs v1 = o1.getFunctions();
			genrap.odl.intf.types.erschema.FunctionRefs v2 = o2.getFunctions();

			return
				(v1 == null)
				? (v2 == null)
				: (v2 != null && v1.eq(v2))
			;
		}

		/// <summary>
		/// Produces {entities=..., functions=...}, each part rendered through append.
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");

			sb.append("entities=");
			sb.append((object)(this.getEntities()));
			sb.append(", ");

			sb.append("functions=");
			sb.append((object)(this.getFunctions()));
			sb.append("}");

			return sb.ToString();
		}

		/// <summary>
		/// Each part's hash is offset by its own constant before the XOR, so swapping equal-hashed
		/// values between entities and functions changes the result. The value is cached in hash,
		/// and a result of 0 is stored as TYPE_HASH because 0 marks an empty cache.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int result = TYPE_HASH;

				result ^= (this.entities.GetHashCode() + 693468433);
				result ^= (this.functions.GetHashCode() + 623148107);

				this.hash = (result == 0 ? TYPE_HASH : result);
			}

			return this.hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this first, then returns the shallow copy from
		/// base.MemberwiseClone.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
