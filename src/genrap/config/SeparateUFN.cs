/*
 * Three-way yes, no or both choice, stored as variant 0, 1 or 2, with one shared instance per case
 * returned by the create methods. match and ToString branch on the variant and throw for anything
 * else. eq compares variants, and GetHashCode derives its value from the variant on each call.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SeparateUFN : ImmObject
	{
		private const int TYPE_HASH = 469792186;
		static readonly SeparateUFN CONST_YES = new SeparateUFN(0);
		static readonly SeparateUFN CONST_NO = new SeparateUFN(1);
		static readonly SeparateUFN CONST_BOTH = new SeparateUFN(2);
		private readonly int variant;
		private SeparateUFN(int variant) {
			this.variant = variant;
		}
		public static SeparateUFN createYes() {
			return CONST_YES;
		}
		public static SeparateUFN createNo() {
			return CONST_NO;
		}
		public static SeparateUFN createBoth() {
			return CONST_BOTH;
		}
		/// <summary>
		/// Passes for yes, no and both, and throws through Err.errM for any other variant.
		/// </summary>
		public virtual void match() {
			if (isYes()) {
			} else if (isNo()) {
			} else if (isBoth()) {
			} else {
				throw Err.errM(this);
			}
		}
		public virtual bool isYes() {
			return (variant == 0);
		}
		public virtual bool isNo() {
			return (variant == 1);
		}
		public virtual bool isBoth() {
			return (variant == 2);
		}
		/// <summary>
		/// Maps the variants to the words yes, no and both; an unknown variant throws
		/// SchemaException.
		/// </summary>
		public override String ToString() {
			if (isYes()) {
				return "yes";
			} else if (isNo()) {
				return "no";
			} else if (isBoth()) {
				return "both";
			} else {
				throw SchemaException.err();
			}
		}
		public virtual bool eq(SeparateUFN obj) {
			if (obj == null) {
				return false;
			}
			return (variant == obj.variant);
		}
		public override bool Equals(Object obj) {
			return (obj is SeparateUFN ? eq((SeparateUFN)obj) : false);
		}
		/// <summary>
		/// Polynomial then XOR: before the XOR, yes gives 1601, no 1523 and both 1447.
		/// </summary>
		public override int GetHashCode() {
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
