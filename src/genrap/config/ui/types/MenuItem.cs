/*
 * Tagged union of four menu entry kinds chosen by variant: 0 sub-menu, 1 action, 2 dynamic item
 * and 3 separator. The first three carry a non-null payload in value, set by their create methods.
 * The separator has no payload and is one shared instance. Each isX test checks variant, and each
 * asX accessor confirms its test through SchemaException.ensure before casting value. Equality
 * compares variant and payload, and the hash mixes the same two and is cached in hash.
 */
using System;
namespace genrap.config.ui.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class MenuItem : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -539451086;
		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private static readonly MenuItem CONST_SEPARATOR = new MenuItem(3);
		private readonly int variant;
		private readonly object value;
		private MenuItem(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// All payload-carrying cases pass through here, so value is non-null for variants 0 to 2.
		/// </summary>
		private MenuItem(int variant, object value) {
			this.hash = 0;
			int a;
			if (value == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			this.variant = variant;
			this.value = value;
		}
		public static MenuItem createSubMenu(SubMenuItem value) {
			return new MenuItem(0, (object)value);
		}
		public static MenuItem createAction(ActionType value) {
			return new MenuItem(1, (object)value);
		}
		public static MenuItem createDynamic(DynamicItem value) {
			return new MenuItem(2, (object)value);
		}
		public static MenuItem createSeparator() {
			return MenuItem.CONST_SEPARATOR;
		}
		/// <summary>
		/// Builds the SubMenuItem from id and items and wraps it as variant 0.
		/// </summary>
		public static MenuItem mkSubMenu(genrap.lang.DictLabelKey id, MenuItems items) {
			return MenuItem.createSubMenu(SubMenuItem.create(id, items));
		}
		public virtual bool isSubMenu() {
			int a;
			if (variant != 0) {
				a = 0;
			}
			 else {
				a = 1;
			}
			return a != 0;
		}
		public virtual SubMenuItem asSubMenu() {
			schema.runtime.err.SchemaException.ensure(this.isSubMenu());
			return (SubMenuItem)this.value;
		}
		public virtual bool isAction() {
			return (variant == 1?1 : 0) != 0;
		}
		public virtual ActionType asAction() {
			schema.runtime.err.SchemaException.ensure(this.isAction());
			return (ActionType)this.value;
		}
		public virtual bool isDynamic() {
			return (variant == 2?1 : 0) != 0;
		}
		public virtual DynamicItem asDynamic() {
			schema.runtime.err.SchemaException.ensure(this.isDynamic());
			return (DynamicItem)this.value;
		}
		public virtual bool isSeparator() {
			return (variant == 3?1 : 0) != 0;
		}
		public virtual void match() {
			if (this.isSubMenu()) {
			}
			 else if (this.isAction()) {
			}
			 else if (this.isDynamic()) {
			}
			 else if (this.isSeparator()) {
			}
			 else {
				throw ocean.common.Err.errM((object)this);
			}
		}
		/// <summary>
		/// Like match, but also calls the accessor for each payload case, which casts value to that
		/// case's type; a separator has nothing to unpack.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isSubMenu()) {
				this.asSubMenu();
			}
			 else if (this.isAction()) {
				this.asAction();
			}
			 else if (this.isDynamic()) {
				this.asDynamic();
			}
			 else if (!this.isSeparator()) {
				throw ocean.common.Err.errM((object)this);
			}
		}
		public override string ToString() {
			if (this.isSubMenu()) {
				return new java.lang.StringBuffer().append("subMenu(").append((object)this.asSubMenu()).append(")").ToString();
			}
			if (this.isAction()) {
				return new java.lang.StringBuffer().append("action(").append((object)this.asAction()).append(")").ToString();
			}
			if (this.isDynamic()) {
				return new java.lang.StringBuffer().append("dynamic(").append((object)this.asDynamic()).append(")").ToString();
			}
			if (this.isSeparator()) {
				return "separator";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Identical references short-circuit to true. Otherwise variant and value must both agree:
		/// two null values, as with the separator, count as equal, and non-null values are compared
		/// through value.Equals.
		/// </summary>
		public virtual bool eq(MenuItem obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == (object)obj) {
				return true;
			}
			int b = 0;
			if (variant == obj.variant) {
				int a;
				if (this.value == null) {
					if (obj.value != null) {
						a = 0;
					}
					 else {
						a = 1;
					}
				}
				 else if (obj.value == null || !this.value.Equals(obj.value)) {
					a = 0;
				}
				 else {
					a = 1;
				}
				if (a != 0) {
					b = 1;
				}
			}
			return b != 0;
		}
		public override bool Equals(object obj) {
			int a;
			if (!(obj is MenuItem) || !eq((MenuItem)obj)) {
				a = 0;
			}
			 else {
				a = 1;
			}
			return a != 0;
		}
		/// <summary>
		/// The seed is variant * (variant - 79) + 1601. A sub-menu (variant 0) starts at 1601 and
		/// XORs in the payload hash. A separator (variant 3) gives 3 * -76 + 1601 = 1373, which is
		/// XORed with TYPE_HASH.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int a = variant * (variant - 79) + 1601;
				if (this.value != null) {
					int b = a;
					object c = this.value;
					// String payloads use the J# string hash, and other payloads use the J# object
					// hash.
					a = b ^ (!(c is string)?com.ms.vjsharp.lang.ObjectImpl.hashCode(c) : com.ms.vjsharp.lang.StringImpl.hashCode((string)c));
				}
				 else {
					a ^= TYPE_HASH;
				}
				// A computed 0 is stored as TYPE_HASH, so after the first call the cache never
				// holds 0 and is not recomputed.
				this.hash = a != 0?a : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
