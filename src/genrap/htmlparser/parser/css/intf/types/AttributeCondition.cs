/*
 * Immutable pair of a required name string and an optional value string. It serves as the payload
 * of Condition's attribute-condition variant, which Condition.mkAttributeCondition builds through
 * create. create and setName reject a null name, while create and setValue accept null for the
 * value. Equality compares both strings by content, with null equal only to null. The cached hash
 * lets a null value contribute only its offset.
 */
extern alias vjsharp;

namespace genrap.htmlparser.parser.css.intf.types
{
	using System;
	[vjsharp::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttributeCondition : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Private, so the name check in create and setName cannot be bypassed from outside this
		/// class.
		/// </summary>
		private AttributeCondition(string name, string value)
		{
			this.hash = 0;
			this.name = name;
			this.value = value;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public static genrap.htmlparser.parser.css.intf.types.AttributeCondition create(string name, string valueOrNull)
		{
			{
				// name is required, since GetHashCode hashes it with no null test.
				schema.runtime.err.SchemaException.ensure(name != null);
			}
			// valueOrNull is stored as given, and tryGetValue returns null when it was null.
			return new genrap.htmlparser.parser.css.intf.types.AttributeCondition(name, valueOrNull);
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string tryGetValue()
		{
			return value;
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.htmlparser.parser.css.intf.types.AttributeCondition setName(string name)
		{
			{
				schema.runtime.err.SchemaException.ensure(name != null);
			}
			return new genrap.htmlparser.parser.css.intf.types.AttributeCondition(name, this.value);
		}

		public virtual genrap.htmlparser.parser.css.intf.types.AttributeCondition setValue(string valueOrNull)
		{
			// No check is made, so passing null removes the value while keeping the name.
			return new genrap.htmlparser.parser.css.intf.types.AttributeCondition(this.name, valueOrNull);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is genrap.htmlparser.parser.css.intf.types.AttributeCondition) && eq((genrap.htmlparser.parser.css.intf.types.AttributeCondition)obj);
		}

		public virtual System.Boolean eq(genrap.htmlparser.parser.css.intf.types.AttributeCondition obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// name is compared first, and value only if the names match.
			return 
				eqName(this, obj) && 
				eqValue(this, obj);
		}

		private static System.Boolean eqName(genrap.htmlparser.parser.css.intf.types.AttributeCondition o1, genrap.htmlparser.parser.css.intf.types.AttributeCondition o2)
		{
			string val_0 = o1.getName();
			string val_00 = o2.getName();
			if (val_0 == null)
				return val_00 == null;
			return val_00 != null && vjsharp::com.ms.vjsharp.lang.StringImpl.equals(val_0, (object)val_00);
		}

		private static System.Boolean eqValue(genrap.htmlparser.parser.css.intf.types.AttributeCondition o1, genrap.htmlparser.parser.css.intf.types.AttributeCondition o2)
		{
			string val_0 = o1.tryGetValue();
			string val_00 = o2.tryGetValue();
			if (val_0 == null)
				return val_00 == null;
			// Null matches only null. Otherwise both strings are compared with StringImpl.equals.
			return val_00 != null && vjsharp::com.ms.vjsharp.lang.StringImpl.equals(val_0, (object)val_00);
		}

		public override System.String ToString()
		{
			vjsharp::java.lang.StringBuffer val_0 = new vjsharp::java.lang.StringBuffer();
			val_0.append("{");
			val_0.append("name=");
			val_0.append(this.getName());
			val_0.append(", ");
			val_0.append("value=");
			val_0.append(this.tryGetValue());
			val_0.append("}");
			return val_0.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			// The name hash plus an offset is XORed into TYPE_HASH. A null value contributes only
			// -1593319903, so null and a value whose string hash is 0 hash alike, though eq still
			// tells them apart.
			if(this.hash == 0)
			{
				int val_0 = TYPE_HASH;
				val_0 = val_0 ^ ((vjsharp::com.ms.vjsharp.lang.StringImpl.hashCode(this.name)) + -605825061);
				string val_1 = this.value;
				if(val_1 != null)
				{
						val_0 = val_0 ^ ((vjsharp::com.ms.vjsharp.lang.StringImpl.hashCode(val_1)) + -1593319903);
				}
				else
				{
						val_0 = val_0 ^ (-1593319903);
				}
				
				// A zero mix becomes TYPE_HASH, so 0 remains the not-computed marker.
				this.hash = ((val_0 == 0) ? TYPE_HASH : (val_0));
			}
			
			return this.hash;
		}

		[vjsharp::com.ms.vjsharp.cor.JavaFlags(4227077)]
		[vjsharp::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The runtime clone call's result is discarded. The returned shallow copy shares both
			// strings and the cached hash.
			vjsharp::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 1121439231;

		private int hash;

		private readonly string name;

		private readonly string value;
	}
}
