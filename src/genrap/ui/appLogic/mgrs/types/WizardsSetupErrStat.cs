/*
 * Two-case result of wizard setup validation, chosen by variant. Case 0 (ok) is one shared
 * instance with no payload. Case 1 (errors) wraps a non-null WizardsSetupErrors list. The is and
 * as methods read the variant, and match and matchUnpack throw for any variant outside the two
 * cases. Equality and the lazily cached hash combine the variant with the payload.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using java.lang;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;

	public class WizardsSetupErrStat : ImmObject
	{
		private const int TYPE_HASH = 1243268;

		private int hash;
		/// <summary>
		/// Shared ok instance; createOk returns it every time, so any two ok results are also the
		/// same reference.
		/// </summary>
		private static readonly WizardsSetupErrStat CONST_OK = new WizardsSetupErrStat(0);

		private readonly int variant;
		/// <summary>
		/// Null for ok and the WizardsSetupErrors list for errors; the two-argument constructor
		/// rejects null.
		/// </summary>
		private readonly object value;

		private WizardsSetupErrStat(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private WizardsSetupErrStat(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static WizardsSetupErrStat createOk()
		{
			return CONST_OK;
		}

		public static WizardsSetupErrStat createErrors(WizardsSetupErrors value)
		{
			return new WizardsSetupErrStat(1, value);
		}

		public virtual bool isOk()
		{
			return variant == 0;
		}

		public virtual bool isErrors()
		{
			return (variant == 1);
		}

		public virtual WizardsSetupErrors asErrors()
		{
			// On the ok case this fails the ensure instead of returning null.
			SchemaException.ensure(isErrors());
			return (WizardsSetupErrors)value;
		}

		/// <summary>
		/// Only checks that the variant is one of the two known cases, and throws through Err.errM
		/// otherwise.
		/// </summary>
		public virtual void match()
		{
			if (isOk())
			{
			}
			else
			{
				if (isErrors())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public virtual void matchUnpack()
		{
			if (isOk())
			{
			}
			else
			{
				if (isErrors())
				{
					asErrors();
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public override string ToString()
		{
			if (isOk())
			{
				return "ok";
			}
			if (isErrors())
			{
				return new StringBuffer().append("errors(").append((object)asErrors()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(WizardsSetupErrStat obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Requires the same variant and equal payloads, where two null payloads, as in the ok
			// case, count as equal.
			return ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value))));
		}

		public override bool Equals(object obj)
		{
			return obj is WizardsSetupErrStat && eq((WizardsSetupErrStat)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				{
					// Variant mix: ok gives 0*(0-79)+1601 = 1601 and errors gives 1*(1-79)+1601 =
					// 1523. Then the payload's hash is XORed in, or TYPE_HASH when there is no
					// payload.
					int hash = variant * (variant - 79) + 1601;
					if (value != null)
					{
						object o = value;
						hash ^= ((!(o is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((string)o));
					}
					else
					{
						hash ^= TYPE_HASH;
					}
					this.hash = ((hash != 0) ? hash : TYPE_HASH);
				}
			}
			return this.hash;
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
