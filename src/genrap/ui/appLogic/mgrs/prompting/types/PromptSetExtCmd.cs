/*
 * An immutable tagged union for external prompt-set commands. Tag 0 wraps an ExprCreatorIdCmd and
 * tag 1 wraps a PromptSetControlCmd. mkExprCreator pairs an id with a command before wrapping it.
 * The union also provides tag tests, checked casts, and tag-plus-value equality with a cached
 * hash.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using Exception = System.Exception;

namespace genrap.ui.appLogic.mgrs.prompting.types {
	public class PromptSetExtCmd : ImmObject {

		private const int TYPE_HASH = -1291426505;

		/// <summary>
		/// Cached hash, where 0 means "not computed". GetHashCode substitutes TYPE_HASH for a
		/// computed 0.
		/// </summary>
		private int hash;
		private readonly int variant;

		/// <summary> <c>object</c> operates as a union type</summary>
		private readonly System.Object value;

		/// <summary>
		/// The tag is only ever set by createExprCreator (0) or createControl (1).
		/// </summary>
		private PromptSetExtCmd(int variant, System.Object value) {
			hash = 0;
			{
				//ensure
				SchemaException.ensure(value != null);
			}
			this.variant = variant;
			this.value = value;
			return;
		}

		public static PromptSetExtCmd createExprCreator(ExprCreatorIdCmd value) {
			return new PromptSetExtCmd(0, value);
		}

		public static PromptSetExtCmd createControl(PromptSetControlCmd value) {
			return new PromptSetExtCmd(1, value);
		}

		/// <summary>
		/// A convenience wrapper that builds the ExprCreatorIdCmd from its id and command via
		/// ExprCreatorIdCmd.create, then tags it as an expression-creator command.
		/// </summary>
		public static PromptSetExtCmd mkExprCreator(ExprCreatorId id, ExprCreatorCmd cmd) {
			return PromptSetExtCmd.createExprCreator(ExprCreatorIdCmd.create(id, cmd));
		}

		public virtual bool isExprCreator() {
			return (variant == 0);
		}

		/// <summary>
		/// Checks the tag with SchemaException.ensure, then casts. Call isExprCreator first.
		/// </summary>
		public virtual ExprCreatorIdCmd asExprCreator() {
			SchemaException.ensure(isExprCreator());
			return (ExprCreatorIdCmd) value;
		}

		public virtual bool isControl() {
			return (variant == 1);
		}

		public virtual PromptSetControlCmd asControl() {
			SchemaException.ensure(isControl());
			return (PromptSetControlCmd) value;
		}

		/// <summary>match with empty branches</summary>
		public virtual void match() {
			if (isExprCreator()) {
			} else {
				if (isControl()) {
				} else {
					throw Err.errM(this);
				}
			}
			return;
		}

		/// <summary>match with unpack for empty branches: val x = asX</summary>
		public virtual void matchUnpack() {
			if (isExprCreator()) {
				asExprCreator();
			} else {
				if (isControl()) {
					asControl();
				} else {
					throw Err.errM(this);
				}
			}
			return;
		}

		/// <summary>
		/// Renders, for example, `control(` + the control command's text + `)`. An unknown tag
		/// throws SchemaException.err().
		/// </summary>
		public override System.String ToString() {
			if (isExprCreator()) {
				return new StringBuffer("exprCreator(").append(asExprCreator()).append(")").ToString();
			} else {
				if (isControl()) {
					return new StringBuffer("control(").append(asControl()).append(")").ToString();
				}
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Equal when they are the same instance or have a matching tag with Equals values. Null
		/// gives false.
		/// </summary>
		public virtual bool eq(PromptSetExtCmd obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (variant == obj.variant) {
				if (value == null) {
					if (obj.value == null) {
						return true;
					}
				} else {
					if (obj.value != null) {
						if (value.Equals(obj.value)) {
							return true;
						}
					}
				}
			}
			return false;
		}
		
		public override bool Equals(System.Object obj) {
			return obj is PromptSetExtCmd && eq((PromptSetExtCmd) obj);
		}

		override public int GetHashCode() {
			if (hash == 0) {
				// Seeds 1601 for tag 0 and 1523 for tag 1, then XORs in the value's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h ^= value.GetHashCode();
				} else {
					h ^= TYPE_HASH;
				}
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}
		#region Default object predefined methods
		/*ProtectedMember*/
		public new virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
