/*
 * Holds three error collections for a schema, one each for entities, functions and relations, in
 * readonly fields. create and the three set methods pass each argument through a null check, and
 * each setter builds a new instance that shares the other two fields instead of changing this one.
 * eq compares the three parts in a fixed order with each part's own eq and stops at the first
 * mismatch. GetHashCode mixes the three part hashes and caches the result in hash.
 */
using System;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.err;
using ocean.common;
using genrap.odl.intf.types;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.misc
{
	public class ODDLSchemaErrors : ImmObject
	{
		private const int TYPE_HASH = -632187351;
		/// <summary>
		/// Cached hash code; 0 means not yet computed.
		/// </summary>
		private int hash = 0;

		private readonly EntErrors entErrors;
		private readonly FuncErrors funcErrors;
		private readonly RelErrors relErrors;

		private ODDLSchemaErrors(EntErrors entErrors, FuncErrors funcErrors, RelErrors relErrors)
		{
			hash = 0;
			this.entErrors = entErrors;
			this.funcErrors = funcErrors;
			this.relErrors = relErrors;
		}

		/// <summary>
		/// Checks each argument against null, in the order entErrors, funcErrors, relErrors, before
		/// calling the private constructor.
		/// </summary>
		public static ODDLSchemaErrors create(EntErrors entErrors, FuncErrors funcErrors, RelErrors relErrors)
		{
			if (entErrors == null)
			{
				SchemaException.ensure(false);
			}
			if (funcErrors == null)
			{
				SchemaException.ensure(false);
			}
			if (relErrors == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSchemaErrors(entErrors, funcErrors, relErrors);
		}

		public virtual EntErrors getEntErrors()
		{
			return this.entErrors;
		}

		public virtual FuncErrors getFuncErrors()
		{
			return this.funcErrors;
		}

		public virtual RelErrors getRelErrors()
		{
			return this.relErrors;
		}

		/// <summary>
		/// Returns a copy with entErrors replaced; funcErrors and relErrors are shared with this
		/// instance, which stays unchanged. The two setters below follow the same pattern.
		/// </summary>
		public virtual ODDLSchemaErrors setEntErrors(EntErrors entErrors)
		{
			if (entErrors == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSchemaErrors(entErrors, funcErrors, relErrors);
		}

		public virtual ODDLSchemaErrors setFuncErrors(FuncErrors funcErrors)
		{
			if (funcErrors == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSchemaErrors(entErrors, funcErrors, relErrors);
		}

		public virtual ODDLSchemaErrors setRelErrors(RelErrors relErrors)
		{
			if (relErrors == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSchemaErrors(entErrors, funcErrors, relErrors);
		}

		public  override bool Equals(System.Object obj)
		{
			if (!(obj is ODDLSchemaErrors) || !eq((ODDLSchemaErrors) obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A reference check is tried first as a shortcut. After it, entErrors, funcErrors and
		/// relErrors are compared in that order, and false is returned at the first part that
		/// differs.
		/// </summary>
		public virtual bool eq(ODDLSchemaErrors obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			if (!eqEntErrors(this, obj))
			{
				return false;
			}
			if (!eqFuncErrors(this, obj))
			{
				return false;
			}
			if (!eqRelErrors(this, obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null-tolerant comparison: two nulls match, one null does not, and otherwise EntErrors.eq
		/// decides. The two helpers below do the same for the other parts.
		/// </summary>
		private static bool eqEntErrors(ODDLSchemaErrors o1, ODDLSchemaErrors o2)
		{
			EntErrors t1 = o1.getEntErrors();
			EntErrors t2 = o2.getEntErrors();
			return (t1 == null)?(t2 == null):(t2 != null && t1.eq(t2));
		}

		private static bool eqFuncErrors(ODDLSchemaErrors o1, ODDLSchemaErrors o2)
		{
			FuncErrors t1 = o1.getFuncErrors();
			FuncErrors t2 = o2.getFuncErrors();
			return (t1 == null)?(t2 == null):(t2 != null && t1.eq(t2));
		}

		private static bool eqRelErrors(ODDLSchemaErrors o1, ODDLSchemaErrors o2)
		{
			RelErrors t1 = o1.getRelErrors();
			RelErrors t2 = o2.getRelErrors();
			return (t1 == null)?(t2 == null):(t2 != null && t1.eq(t2));
		}

		public override System.String ToString()
		{
			// Builds text of the form {entErrors=..., funcErrors=..., relErrors=...} from each
			// part's string form.
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("entErrors=");
			buffer.append((System.Object) this.getEntErrors());
			buffer.append(", ");
			buffer.append("funcErrors=");
			buffer.append((System.Object) this.getFuncErrors());
			buffer.append(", ");
			buffer.append("relErrors=");
			buffer.append((System.Object) this.getRelErrors());
			buffer.append("}");
			return buffer.ToString();
		}

		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each part's hash gets a different fixed offset before the XOR, so two parts with
				// equal hashes h give (h + a) ^ (h + b), which is nonzero because a and b differ.
				int aggrHash = TYPE_HASH;
				aggrHash ^= (this.entErrors.GetHashCode() + -1009533722);
				aggrHash ^= (this.funcErrors.GetHashCode() + 800554143);
				aggrHash ^= (this.relErrors.GetHashCode() + -47123948);
				// A computed 0 would read as "not cached" on the next call, so TYPE_HASH is stored
				// instead.
				hash = (aggrHash != 0)?aggrHash:TYPE_HASH;
			}
			return (int) hash;
		}
	}
}
