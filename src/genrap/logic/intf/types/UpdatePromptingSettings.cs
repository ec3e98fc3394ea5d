/*
 * An immutable request that pairs a user id with a PromptChangesDict of prompt changes. Both parts
 * must be non-null at create and in each setter, which returns a new instance with one part
 * replaced. eq requires the ids to match as strings and the dictionaries to match by
 * PromptChangesDict.eq, and GetHashCode combines both into a cached value.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UpdatePromptingSettings : ImmObject
	{
		
		public static UpdatePromptingSettings create(System.String userId, PromptChangesDict prompts)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(prompts != null);
			return new UpdatePromptingSettings(userId, prompts);
		}
		
		public virtual System.String getUserId()
		{
			return userId;
		}
		
		public virtual PromptChangesDict getPrompts()
		{
			return prompts;
		}
		
		public virtual UpdatePromptingSettings setUserId(System.String userId)
		{
			SchemaException.ensure(userId != null);
			return new UpdatePromptingSettings(userId, prompts);
		}
		
		public virtual UpdatePromptingSettings setPrompts(PromptChangesDict prompts)
		{
			SchemaException.ensure(prompts != null);
			return new UpdatePromptingSettings(userId, prompts);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is UpdatePromptingSettings) && eq((UpdatePromptingSettings) obj);
		}
		
		public virtual bool eq(UpdatePromptingSettings obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The ids are compared before the dictionary, so a mismatched id returns false without
			// walking the prompts.
			return eqUserId(this, obj) && eqPrompts(this, obj);
		}
		
		private static bool eqUserId(UpdatePromptingSettings o1, UpdatePromptingSettings o2)
		{
			System.String f1 = o1.getUserId();
			System.String f2 = o2.getUserId();
			if (f1 == null)
			{
				return f2 == null;
			}
			return f2 != null && StringImpl.equals(f1, f2);
		}
		
		private static bool eqPrompts(UpdatePromptingSettings o1, UpdatePromptingSettings o2)
		{
			PromptChangesDict f1 = o1.getPrompts();
			PromptChangesDict f2 = o2.getPrompts();
			if (f1 == null)
			{
				return f2 == null;
			}
			// Structural comparison through PromptChangesDict.eq rather than by reference.
			return f2 != null && f1.eq(f2);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append(", ");
			buf.append("prompts=");
			buf.append((Object) getPrompts());
			buf.append("}");
			return buf.ToString();
		}
		
		private UpdatePromptingSettings(System.String userId, PromptChangesDict prompts)
		{
			hash = 0;
			this.userId = userId;
			this.prompts = prompts;
		}
		private const int TYPE_HASH = - 1786920872;
		private int hash;
		private readonly System.String userId;
		private readonly PromptChangesDict prompts;
		
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int res = TYPE_HASH;
				res ^= StringImpl.hashCode(userId) + 2134472598;
				// Uses the same per-field offset XOR scheme as the other types. The user id offset
				// is the same constant UngroupCmd uses for its userId field.
				res ^= prompts.GetHashCode() + 1582085183;
				// A zero result becomes TYPE_HASH, keeping 0 free as the not-yet-computed marker.
				hash = res != 0 ? res : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
