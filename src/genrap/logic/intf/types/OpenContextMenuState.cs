/*
 * Holds an immutable pair of a Pnt location and a ContextAction. Both must be non-null, which
 * create and each setter check. setLoc and setContextAction return a new instance with one field
 * replaced. eq compares the fields with their own eq methods, and GetHashCode mixes their hashes
 * once and caches the result.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OpenContextMenuState : ImmObject
	{
		/// <summary>
		/// Hash seed, also stored in place of a zero result.
		/// </summary>
		private const int TYPE_HASH = 1834806285;

		private int hash;

		private readonly Pnt loc;

		private readonly ContextAction contextAction;

		/// <summary>
		/// Private, so every instance passes the null checks in create or in a setter.
		/// </summary>
		private OpenContextMenuState(Pnt loc, ContextAction contextAction)
		{
			this.hash = 0;
			this.loc = loc;
			this.contextAction = contextAction;
		}

		public static OpenContextMenuState create(Pnt loc, ContextAction contextAction)
		{
			int notNull = 0;
			if (loc != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			int num = 0;
			if (contextAction != null)
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new OpenContextMenuState(loc, contextAction);
		}

		public virtual Pnt getLoc()
		{
			return this.loc;
		}

		public virtual ContextAction getContextAction()
		{
			return this.contextAction;
		}

		/// <summary>
		/// Returns a new state with the location replaced; a null location throws through ensure.
		/// </summary>
		public virtual OpenContextMenuState setLoc(Pnt loc)
		{
			int notNull = 0;
			if (loc != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			return new OpenContextMenuState(loc, this.contextAction);
		}

		public virtual OpenContextMenuState setContextAction(ContextAction contextAction)
		{
			int num = 0;
			if (contextAction != null)
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new OpenContextMenuState(this.loc, contextAction);
		}

		public override bool Equals(object obj)
		{
			bool flag;
			if (obj is OpenContextMenuState && this.eq((OpenContextMenuState)obj))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual bool eq(OpenContextMenuState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			bool flag;
			if (OpenContextMenuState.eqLoc(this, obj) && OpenContextMenuState.eqContextAction(this, obj))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Null-aware comparison: two nulls match and a single null does not; otherwise Pnt.eq
		/// decides. Since the factories never store null, Pnt.eq always decides for instances built
		/// here.
		/// </summary>
		private static bool eqLoc(OpenContextMenuState o1, OpenContextMenuState o2)
		{
			Pnt pnt = o1.getLoc();
			Pnt pnt1 = o2.getLoc();
			int num = 0;
			if (pnt == null)
			{
				if (pnt1 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (pnt1 == null || !pnt.eq(pnt1))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		private static bool eqContextAction(OpenContextMenuState o1, OpenContextMenuState o2)
		{
			ContextAction contextAction = o1.getContextAction();
			ContextAction contextAction1 = o2.getContextAction();
			int num = 0;
			if (contextAction == null)
			{
				if (contextAction1 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (contextAction1 == null || !contextAction.eq(contextAction1))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		/// <summary>
		/// Produces {loc=…, contextAction=…} using each field's own string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer append = new StringBuffer();
			string str = "{";
			string str1 = str;
			if (str == null)
			{
				str1 = (string)null;
			}
			StringBuffer stringBuffer = append.append(str1);
			string str2 = "loc=";
			string str3 = str2;
			if (str2 == null)
			{
				str3 = (string)null;
			}
			StringBuffer stringBuffer1 = stringBuffer.append(str3);
			stringBuffer1.append(this.getLoc());
			string str4 = ", ";
			string str5 = str4;
			if (str4 == null)
			{
				str5 = (string)null;
			}
			StringBuffer stringBuffer2 = stringBuffer1.append(str5);
			string str6 = "contextAction=";
			string str7 = str6;
			if (str6 == null)
			{
				str7 = (string)null;
			}
			StringBuffer stringBuffer3 = stringBuffer2.append(str7);
			stringBuffer3.append(this.getContextAction());
			string str8 = "}";
			string str9 = str8;
			if (str8 == null)
			{
				str9 = (string)null;
			}
			return stringBuffer3.append(str9).ToString();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Calls GetHashCode on both fields directly, which relies on the non-null rule from create
		/// and the setters. Each field's hash plus its own constant is XORed into the seed, and a
		/// zero result is replaced by the seed so the cache flag stays valid.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1834806285;
				num = num ^ this.loc.GetHashCode() + 1227381744;
				num = num ^ this.contextAction.GetHashCode() + 722337141;
				this.hash = (num != 0 ? num : 1834806285);
			}
			return this.hash;
		}
	}
}
