/*
 * Represents a list-navigation request as a tagged value: an int variant from 0 to 10 plus an
 * optional payload. Nine variants carry no data and are handed out as shared singletons by their
 * create methods. toChar (7) holds a string and index (8) holds a boxed int, so only those two
 * allocate. The is methods test the variant, and the as methods check it before casting the
 * payload. ToString, equality and the hash all dispatch on the same codes.
 */
namespace seeshell.list.intf.types {
	using System;
	using java.lang;
	using ocean.common;
	using schema.runtime.err;
	
	public class Direction : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1041377119;
		
		/// <summary>
		/// Lazily computed hash; zero means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Singletons for the payload-free variants; codes 7 and 8 are absent because those
		/// variants are only built with a payload.
		/// </summary>
		private static readonly seeshell.list.intf.types.Direction CONST_NONE = new Direction(0);
		private static readonly seeshell.list.intf.types.Direction CONST_UP = new Direction(1);
		private static readonly seeshell.list.intf.types.Direction CONST_DOWN = new Direction(2);
		private static readonly seeshell.list.intf.types.Direction CONST_HOME = new Direction(3);
		private static readonly seeshell.list.intf.types.Direction CONST_END = new Direction(4);
		private static readonly seeshell.list.intf.types.Direction CONST_PAGEUP = new Direction(5);
		private static readonly seeshell.list.intf.types.Direction CONST_PAGEDOWN = new Direction(6);
		private static readonly seeshell.list.intf.types.Direction CONST_ALL = new Direction(9);
		private static readonly seeshell.list.intf.types.Direction CONST_EMPTY = new Direction(10);
		private readonly int variant;
		/// <summary>
		/// Null for the singletons, a string for toChar and a java.lang.Integer for index.
		/// </summary>
		private readonly object value;
		
		private Direction(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Payload constructor; a null value fails SchemaException.ensure, so createToChar(null)
		/// throws.
		/// </summary>
		private Direction(int variant, object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static seeshell.list.intf.types.Direction createNone() {
			return Direction.CONST_NONE;
		}
		
		public static seeshell.list.intf.types.Direction createUp() {
			return Direction.CONST_UP;
		}
		
		public static seeshell.list.intf.types.Direction createDown() {
			return Direction.CONST_DOWN;
		}
		
		public static seeshell.list.intf.types.Direction createHome() {
			return Direction.CONST_HOME;
		}
		
		public static seeshell.list.intf.types.Direction createEnd() {
			return Direction.CONST_END;
		}
		
		public static seeshell.list.intf.types.Direction createPageUp() {
			return Direction.CONST_PAGEUP;
		}
		
		public static seeshell.list.intf.types.Direction createPageDown() {
			return Direction.CONST_PAGEDOWN;
		}
		
		public static seeshell.list.intf.types.Direction createToChar(string value) {
			return new Direction(7, value);
		}
		
		public static seeshell.list.intf.types.Direction createIndex(int value) {
			// The int is boxed so it fits the object payload field; asIndex unboxes it.
			return new Direction(8, new java.lang.Integer(value));
		}
		
		public static seeshell.list.intf.types.Direction createAll() {
			return Direction.CONST_ALL;
		}
		
		public static seeshell.list.intf.types.Direction createEmpty() {
			return Direction.CONST_EMPTY;
		}
		
		public virtual bool isNone() {
			// The ternary and the != false comparison reduce to variant == 0; the other is methods
			// follow the same pattern.
			return (this.variant == 0 ? true : false) != false;
		}
		
		public virtual bool isUp() {
			return (this.variant == 1 ? true : false) != false;
		}
		
		public virtual bool isDown() {
			return (this.variant == 2 ? true : false) != false;
		}
		
		public virtual bool isHome() {
			return (this.variant == 3 ? true : false) != false;
		}
		
		public virtual bool isEnd() {
			return (this.variant == 4 ? true : false) != false;
		}
		
		public virtual bool isPageUp() {
			return (this.variant == 5 ? true : false) != false;
		}
		
		public virtual bool isPageDown() {
			return (this.variant == 6 ? true : false) != false;
		}
		
		public virtual bool isToChar() {
			return (this.variant == 7 ? true : false) != false;
		}
		
		/// <summary>
		/// Throws through SchemaException.ensure when called on any variant other than toChar.
		/// </summary>
		public virtual string asToChar() {
			schema.runtime.err.SchemaException.ensure(this.isToChar());
			return (string) this.value;
		}
		
		public virtual bool isIndex() {
			return (this.variant == 8 ? true : false) != false;
		}
		
		public virtual int asIndex() {
			schema.runtime.err.SchemaException.ensure(this.isIndex());
			return ((java.lang.Integer) this.value).intValue();
		}
		
		public virtual bool isAll() {
			return (this.variant == 9 ? true : false) != false;
		}
		
		public virtual bool isEmpty() {
			return (this.variant == 10 ? true : false) != false;
		}
		
		/// <summary>
		/// Every branch is empty, so for any variant the factories build the call does nothing; any
		/// other variant reaches Err.errM and throws.
		/// </summary>
		public virtual void match() {
			if (this.isNone()) {
			} else if (this.isUp()) {
			} else if (this.isDown()) {
			} else if (this.isHome()) {
			} else if (this.isEnd()) {
			} else if (this.isPageUp()) {
			} else if (this.isPageDown()) {
			} else if (this.isToChar()) {
			} else if (this.isIndex()) {
			} else if (this.isAll()) {
			} else if (this.isEmpty()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Same dispatch as match, but the toChar and index branches call their accessors, which
		/// run the variant checks and casts and then discard the result.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isNone()) {
			} else if (this.isUp()) {
			} else if (this.isDown()) {
			} else if (this.isHome()) {
			} else if (this.isEnd()) {
			} else if (this.isPageUp()) {
			} else if (this.isPageDown()) {
			} else if (this.isToChar()) {
				this.asToChar();
			} else if (this.isIndex()) {
				this.asIndex();
			} else if (this.isAll()) {
			} else if (this.isEmpty()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override string ToString() {
			if (this.isNone()) {
				return "none";
			} else if (this.isUp()) {
				return "up";
			} else if (this.isDown()) {
				return "down";
			} else if (this.isHome()) {
				return "home";
			} else if (this.isEnd()) {
				return "end";
			} else if (this.isPageUp()) {
				return "pageUp";
			} else if (this.isPageDown()) {
				return "pageDown";
			} else if (this.isToChar()) {
				return new java.lang.StringBuffer().append("toChar(").append(this.asToChar()).append(")").ToString();
			} else if (this.isIndex()) {
				return new java.lang.StringBuffer().append("index(").append(this.asIndex()).append(")").ToString();
			} else if (this.isAll()) {
				return "all";
			} else if (this.isEmpty()) {
				return "empty";
			} else {
				// Reached only by a variant outside 0–10, which none of the shown factories
				// produce.
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(seeshell.list.intf.types.Direction obj) {
			if (obj == null) {
				return false;
			} else if (this == obj) {
				return true;
			} else if (this.variant == obj.variant && object.Equals(this.value, obj.value)) {
				return true;
			} else {
				return false;
			}
		}
		
		public override bool Equals(object obj) {
			return (obj is Direction && eq((Direction) obj)) ? true : false;
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				// Example: up (1) gives 1 * (1 - 79) + 1601 = 1523, which is then XOR-ed with
				// TYPE_HASH because it has no payload; index (8) starts from 8 * (8 - 79) + 1601 =
				// 1033 and XORs in the payload's hash instead.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					int hh = h;
					object obj = value;
					h = hh ^ (((obj is string)) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj));
				} else {
					h = h ^ Direction.TYPE_HASH;
				}
				// Zero is replaced by TYPE_HASH so the cached value is never mistaken for not
				// computed.
				this.hash = (h != 0 ? h : Direction.TYPE_HASH);
			}
			return this.hash;
		}
	}
}
