/*
 * Pairs a FullConfig with a save flag as an immutable value; create and the setters require a
 * non-null config and return new instances. Equality compares the configs through FullConfig.eq
 * and the flags directly. GetHashCode caches a mix of the config's hash and one of two constants
 * chosen by the flag.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using StringBuffer = java.lang.StringBuffer;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SaveConfigStruct : ImmObject
	{
		private const int TYPE_HASH = 2047674356;
		private int hash = 0;
		private readonly FullConfig conf;
		private readonly bool save;
		private SaveConfigStruct(FullConfig conf, bool save) {
			this.conf = conf;
			this.save = save;
		}
		/// <summary>
		/// Only conf is checked; any bool is accepted for save.
		/// </summary>
		public static SaveConfigStruct create(FullConfig conf, bool save) {
			SchemaException.ensure(conf!=null);
			SchemaException.ensure(true);
			return new SaveConfigStruct(conf, save);
		}
		public virtual FullConfig getConf() {
			return conf;
		}
		public virtual bool getSave() {
			return save;
		}
		public virtual SaveConfigStruct setConf(FullConfig conf) {
			SchemaException.ensure(conf!=null);
			return new SaveConfigStruct(conf, save);
		}
		public virtual SaveConfigStruct setSave(bool save) {
			SchemaException.ensure(true);
			return new SaveConfigStruct(conf, save);
		}
		public override bool Equals(Object obj) {
			return (obj is SaveConfigStruct ? eq((SaveConfigStruct)obj) : false);
		}
		public virtual bool eq(SaveConfigStruct obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return (eqConf(this, obj) && 
				eqSave(this, obj));
		}
		private static bool eqConf(SaveConfigStruct o1, SaveConfigStruct o2) {
			FullConfig v1 = o1.getConf();
			FullConfig v2 = o2.getConf();
			// Tolerates a null config on either side, though create and setConf never store one.
			return ( v1==null ? v2==null : ( v2!=null && v1.eq(v2) ) );
		}
		private static bool eqSave(SaveConfigStruct o1, SaveConfigStruct o2) {
			bool v1 = o1.getSave();
			bool v2 = o2.getSave();
			return v1==v2;
		}
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("conf="); sb.append(getConf()); sb.append(", ");
			sb.append("save="); sb.append(getSave()); sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				int h = 2047674356;
				// conf.GetHashCode is called without a null check, relying on create and setConf
				// having refused null.
				h ^= conf.GetHashCode() + -606139276;
				// false and true XOR different constants into h, so two structs with the same
				// config but opposite flags hash differently.
				h ^= (!save ? 605675826 : -605675827);
				// A zero result is replaced by the type constant so that zero keeps meaning "not
				// yet computed".
				hash = (h!=0 ? h : 2047674356);
			}
			return hash;
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
