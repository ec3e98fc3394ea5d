/*
 * Represents one of three synchronisation choices as a tagged value. An int variant selects the
 * case, and a payload is present only for the custom case. The two cases without a payload are
 * shared static instances that their factories return. The custom case wraps an
 * ODDLConflictsDecisions. Callers test the case with the is methods before calling asCustom.
 * Equality compares the variant and the payload, and the hash is computed once and then cached.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	
	public class ODDLSynchOptions : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1056232850;
		private int hash;
		/// <summary>
		/// Singletons for the payload-free cases, so every call to their factory returns this same
		/// object.
		/// </summary>
		private static readonly genrap.ui.appLogic.mgrs.types.ODDLSynchOptions CONST_CHOOSEWHOLENEWSCHEMA = new genrap.ui.appLogic.mgrs.types.ODDLSynchOptions(0);
		private static readonly genrap.ui.appLogic.mgrs.types.ODDLSynchOptions CONST_LEAVEOLDSCHEMA = new genrap.ui.appLogic.mgrs.types.ODDLSynchOptions(1);
		
		private readonly int variant;
		private readonly System.Object value;
		
		private ODDLSynchOptions(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		
		/// <summary>
		/// Used only for the custom case, where a null payload fails the SchemaException.ensure
		/// check.
		/// </summary>
		private ODDLSynchOptions(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static genrap.ui.appLogic.mgrs.types.ODDLSynchOptions createChooseWholeNewSchema()
		{
			return genrap.ui.appLogic.mgrs.types.ODDLSynchOptions.CONST_CHOOSEWHOLENEWSCHEMA;
		}
		
		public static genrap.ui.appLogic.mgrs.types.ODDLSynchOptions createLeaveOldSchema()
		{
			return genrap.ui.appLogic.mgrs.types.ODDLSynchOptions.CONST_LEAVEOLDSCHEMA;
		}
		
		public static genrap.ui.appLogic.mgrs.types.ODDLSynchOptions createCustom(genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions value)
		{
			return new genrap.ui.appLogic.mgrs.types.ODDLSynchOptions(2, value);
		}
		
		/// <summary>
		/// Builds the decisions from the three parts and then goes through createCustom, so the
		/// non-null payload rule still applies.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.ODDLSynchOptions mkCustom(genrap.ui.appLogic.mgrs.types.EntityDecisions ents, genrap.ui.appLogic.mgrs.types.FuncDecisions funcs, genrap.ui.appLogic.mgrs.types.RelDecisions rels)
		{
			return genrap.ui.appLogic.mgrs.types.ODDLSynchOptions.createCustom(genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions.create(ents, funcs, rels));
		}
		
		public virtual bool isChooseWholeNewSchema()
		{
			return this.variant == 0;
		}
		
		public virtual bool isLeaveOldSchema()
		{
			return this.variant == 1;
		}
		
		public virtual bool isCustom()
		{
			return this.variant == 2;
		}
		
		/// <summary>
		/// Check isCustom first, because on any other variant the ensure check fails instead of
		/// returning a value.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions asCustom()
		{
			schema.runtime.err.SchemaException.ensure(isCustom());
			return (genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions) this.value;
		}
		
		public virtual void  match()
		{
			if (isChooseWholeNewSchema())
			{
			}
			else if (isLeaveOldSchema())
			{
			}
			else if (isCustom())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isChooseWholeNewSchema())
			{
			}
			else if (isLeaveOldSchema())
			{
			}
			else if (isCustom())
			{
				asCustom();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isChooseWholeNewSchema())
			{
				return "chooseWholeNewSchema";
			}
			if (isLeaveOldSchema())
			{
				return "leaveOldSchema";
			}
			if (isCustom())
			{
				return new System.Text.StringBuilder().Append("custom(").Append((genrap.ui.appLogic.mgrs.types.ODDLConflictsDecisions) asCustom()).Append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		/// <summary>
		/// Two custom values created separately are equal when their payloads are equal by Equals.
		/// Payload-free cases compare equal by variant alone.
		/// </summary>
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.ODDLSynchOptions obj)
		{
			return (obj != null) && ((((System.Object) this) == obj) || (this.variant == obj.variant && ((this.value == null)?obj.value == null:this.value.Equals(obj.value))));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is genrap.ui.appLogic.mgrs.types.ODDLSynchOptions) && eq((genrap.ui.appLogic.mgrs.types.ODDLSynchOptions) obj);
		}
		
		public override int GetHashCode()
		{
			// Zero marks a hash that has not been computed yet. The base value is 1601 for variant
			// 0, 1523 for variant 1 and 1447 for variant 2, for example 2*(2-79)+1601 = 1447. The
			// payload hash is then XORed in, or TYPE_HASH when there is no payload. A zero result
			// becomes TYPE_HASH so the cache is not recomputed on every call.
			if (this.hash == 0)
			{
				int h = (this.variant * (this.variant - 0x4F)) + 0x641;
				if (this.value != null)
				{
					System.Object o = this.value;
					h = h ^ ((o is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o):o.GetHashCode());
				}
				else
				{
					h = h ^ ODDLSynchOptions.TYPE_HASH;
				}
				this.hash = (h != 0)?h:ODDLSynchOptions.TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Runs ObjectImpl.clone on this instance, then returns the base shallow copy, which keeps
		/// the same variant, payload reference and cached hash.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
