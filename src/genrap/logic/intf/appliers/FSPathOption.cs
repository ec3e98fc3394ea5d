/*
 * Holds either nothing or one FSPath, told apart by an int variant: 0 is none and 1 is a path.
 * None is one shared instance, while each path option is created fresh. asPath checks the variant
 * before casting. match, matchUnpack and ToString throw for any variant other than 0 or 1.
 * Equality compares the variant first and then the wrapped value, and the hash is cached the same
 * way as in the other value types.
 */
#pragma warning disable 109
using System;
namespace genrap.logic.intf.appliers {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FSPathOption : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 39481767;
		
		private int hash = 0;
		
		/// <summary>
		/// The single none instance; every createNone call returns this same reference, so eq takes
		/// the identity shortcut when comparing two of them.
		/// </summary>
		private static readonly FSPathOption CONST_NONE = new FSPathOption(0);
		
		private readonly int variant;
		
		private readonly object value;
		
		private FSPathOption(int variant) {
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Rejects a null payload, so a null value occurs only for the none variant.
		/// </summary>
		private FSPathOption(int variant, object value) {
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static FSPathOption createNone() {
			return CONST_NONE;
		}
		
		public static FSPathOption createPath(FSPath value) {
			return new FSPathOption(1, value);
		}
		
		/// <summary>
		/// Builds the FSPath from a string first, so a null path fails inside FSPath.create before
		/// any option is made.
		/// </summary>
		public static FSPathOption mkPath(string path) {
			return createPath(FSPath.create(path));
		}
		
		public virtual bool isNone() {
			return (variant == 0);
		}
		
		public virtual bool isPath() {
			return (variant == 1);
		}
		
		/// <summary>
		/// Calling this on none fails the ensure check rather than returning null.
		/// </summary>
		public virtual FSPath asPath() {
			schema.runtime.err.SchemaException.ensure(isPath());
			return (FSPath)value;
		}
		
		/// <summary>
		/// Does nothing for a known variant; it only throws, through Err.errM, when the variant is
		/// neither 0 nor 1.
		/// </summary>
		public virtual void match() {
			if (isNone()) {
			}
			else if (isPath()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void matchUnpack() {
			if (isNone()) {
			}
			else if (isPath()) {
				// The unpacked path is discarded; the call only runs the variant check inside
				// asPath.
				this.asPath();
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override string ToString() {
			if (isNone()) {
				return "none";
			}
			if (isPath()) {
				return new java.lang.StringBuffer().append("path(").append(asPath()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(FSPathOption obj) {
			if (obj == null) {
				return false;
			}
			if ((((object)this) == ((object)obj))) {
				return true;
			}
			if ((this.variant != obj.variant)) {
				return false;
			}
			// Only none has a null value, and two nones are equal here even when they are separate
			// objects.
			if ((this.value == null)) {
				return (obj.value == null);
			}
			// Uses FSPath.Equals, so two path options are equal when their path strings are equal.
			return (((obj.value != null)) 
						&& this.value.Equals(obj.value));
		}
		
		public override bool Equals(object obj) {
			return obj is FSPathOption && eq((FSPathOption)obj);
		}
		
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				// The base value depends on the variant. For example, variant 0 gives
				// 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-79)+1601 = 1523. The value hash,
				// or TYPE_HASH for none, is then mixed in.
				int tmp = (this.variant * (this.variant - 79)) + 1601;
				if ((this.value != null)) {
					tmp ^= (!(this.value is string) 
								? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)
								: com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value));
				}
				else {
					tmp ^= TYPE_HASH;
				}
				this.hash = ((tmp != 0) 
							? tmp
							: TYPE_HASH);
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
#pragma warning restore 109
