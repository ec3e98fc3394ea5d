/*
 * Combines a KeyEvent phase with the Key it applies to, as an immutable pair. create and the
 * setters reject null parts and return new instances. Equality compares both parts with their own
 * eq methods, and the hash is cached in the same way as in InputFieldContent.
 */
namespace genrap.ui.compLib.types
{
	
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class KeyboardEvent:ImmObject
	{
		private const int TYPE_HASH = -1327786285;
		private int hash;
		private readonly KeyEvent @event;
		private readonly Key key;

		private KeyboardEvent(KeyEvent @event, Key key)
		{
			this.@event = @event;
			this.key = key;
		}

		public static KeyboardEvent create(KeyEvent @event, Key key)
		{
			schema.runtime.err.SchemaException.ensure(@event != null);
			schema.runtime.err.SchemaException.ensure(key != null);
			return new KeyboardEvent(@event, key);
		}

		public virtual KeyEvent getEvent()
		{
			return @event;
		}

		public virtual Key getKey()
		{
			return key;
		}

		/// <summary>
		/// Returns a copy with the new phase and the same key; the receiver is unchanged.
		/// </summary>
		public virtual KeyboardEvent setEvent(KeyEvent @event)
		{
			schema.runtime.err.SchemaException.ensure(@event != null);
			return new KeyboardEvent(@event, key);
		}

		public virtual KeyboardEvent setKey(Key key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new KeyboardEvent(@event, key);
		}

		public override bool Equals(System.Object obj)
		{
			if(!(obj is KeyboardEvent) || !eq((KeyboardEvent) obj))
				return false;
			return true;
		}

		public virtual bool eq(KeyboardEvent obj)
		{
			if(obj == null)
				return false;
			if(this == obj)
				return true;
			// Both the phase and the key must match; for example, down and up events for the same
			// key are not equal.
			if(!eqEvent(this, obj) || !eqKey(this, obj))
				return false;
			return true;
		}

		private static bool eqEvent(KeyboardEvent o1, KeyboardEvent o2)
		{
			KeyEvent f1 = o1.getEvent();
			KeyEvent f2 = o2.getEvent();
			if(f1 == null?f2 != null:!f1.eq(f2))
				return false;
			return true;
		}

		private static bool eqKey(KeyboardEvent o1, KeyboardEvent o2)
		{
			Key f1 = o1.getKey();
			Key f2 = o2.getKey();
			if(f1 == null?f2 != null:!f1.eq(f2))
				return false;
			return true;
		}

		/// <summary>
		/// Produces output such as {event=down, key=ordinary(a)}.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("event=");
			sb.Append(getEvent());
			sb.Append(", ");
			sb.Append("key=");
			sb.Append(getKey());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if(hash == 0)
			{
				int h = TYPE_HASH;
				// Each part's hash is offset by its own constant before the XOR, and a zero result
				// is replaced by TYPE_HASH so the cache in hash keeps working.
				h ^= @event.GetHashCode() + - 1608401078;
				h ^= key.GetHashCode() + 1227380495;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
	}
}
