/*
 * Immutable record tying an ActionKind to the RSReportContPtr it applies to. create and both
 * setters test each incoming field for null through SchemaException.ensure and build a new
 * instance, leaving the receiver as it was. eq compares the context with RSReportContPtr.eq and
 * the kind with ActionKind.eq, and Equals applies this only to ManipAction arguments. The hash is
 * computed from both fields and kept in the hash field after the first call.
 */
namespace genrap.manip.impl.types
{
	public class ManipAction : schema.runtime.datatypes.ImmObject
	{
		private genrap.reportschema.selAndPtrs.RSReportContPtr context;
		private ActionKind kind;
		private ManipAction(genrap.reportschema.selAndPtrs.RSReportContPtr context, ActionKind kind)
		{
			this.hash = 0;
			this.context = context;
			this.kind = kind;
		}
		/// <summary>
		/// Both context and kind are tested for null here, because the private constructor itself
		/// does no checking.
		/// </summary>
		public static ManipAction create(genrap.reportschema.selAndPtrs.RSReportContPtr context, ActionKind kind)
		{
			int num;
			if (context != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			int num2;
			if (kind != null)
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
			schema.runtime.err.SchemaException.ensure(num2 != 0);
			return new ManipAction(context, kind);
		}
		public virtual genrap.reportschema.selAndPtrs.RSReportContPtr getContext()
		{
			return this.context;
		}
		public virtual ActionKind getKind()
		{
			return this.kind;
		}
		/// <summary>
		/// Returns a copy with the new context and the same kind.
		/// </summary>
		public virtual ManipAction setContext(genrap.reportschema.selAndPtrs.RSReportContPtr context)
		{
			int num;
			if (context != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			return new ManipAction(context, this.kind);
		}
		public virtual ManipAction setKind(ActionKind kind)
		{
			int num;
			if (kind != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			return new ManipAction(this.context, kind);
		}
		public override bool Equals(object obj)
		{
			int num;
			if (obj is ManipAction && this.eq((ManipAction)obj))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}
		/// <summary>
		/// The same object returns true at once; otherwise the context is compared before the kind,
		/// and the kind check is skipped when the context check fails.
		/// </summary>
		public virtual bool eq(ManipAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int num;
			if (!ManipAction.eqContext(this, obj) || !ManipAction.eqKind(this, obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		private static bool eqContext(ManipAction o1, ManipAction o2)
		{
			genrap.reportschema.selAndPtrs.RSReportContPtr rSReportContPtr = o1.getContext();
			genrap.reportschema.selAndPtrs.RSReportContPtr rSReportContPtr2 = o2.getContext();
			int num;
			if (rSReportContPtr == null)
			{
				if (rSReportContPtr2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (rSReportContPtr2 == null || !rSReportContPtr.eq(rSReportContPtr2))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		private static bool eqKind(ManipAction o1, ManipAction o2)
		{
			ActionKind actionKind = o1.getKind();
			ActionKind actionKind2 = o2.getKind();
			int num;
			if (actionKind == null)
			{
				if (actionKind2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (actionKind2 == null || !actionKind.eq(actionKind2))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("context=");
			stringBuffer.append(this.getContext());
			stringBuffer.append(", ");
			stringBuffer.append("kind=");
			stringBuffer.append(this.getKind());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1118769527;
				// Field hashes are offset and XORed into TYPE_HASH, so for context hash c and kind
				// hash k the result is TYPE_HASH ^ (c + -1452140961) ^ (k + -605906716); a zero
				// result is replaced by TYPE_HASH.
				num ^= this.context.GetHashCode() + -1452140961;
				num ^= this.kind.GetHashCode() + -605906716;
				if (num != 0)
				{
					this.hash = num;
				}
				else
				{
					this.hash = 1118769527;
				}
			}
			return this.hash;
		}
		public virtual object MemberwiseClone()
		{
			// The shallow copy shares context and kind and carries the cached hash over.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 1118769527;
		private int hash;
	}
}
