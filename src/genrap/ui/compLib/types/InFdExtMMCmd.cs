/*
 * Defines an immutable command with three cases: accept with a string, setContent with an
 * InputFieldContent, and hasFocus with a bool. The integer variant selects the case and one
 * non-null object holds its payload. Callers test the case with the is* methods before calling the
 * matching as* accessor. MMConv adapts between two handler shapes: MM receives whole commands
 * through invoke, and MMIntf has one method per case. Either shape can be wrapped as the other.
 */
namespace genrap.ui.compLib.types
{
	
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InFdExtMMCmd:ImmObject
	{
		private const int TYPE_HASH = 2024629244;
		/// <summary>
		/// Cached hash code, where zero means not yet computed; GetHashCode therefore replaces a
		/// computed zero with TYPE_HASH so the cache still takes effect.
		/// </summary>
		private int hash;
		/// <summary>
		/// 0 = accept, 1 = setContent, 2 = hasFocus, as assigned by the create methods.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;

		private InFdExtMMCmd(int variant, System.Object value)
		{
			// Every case carries a payload, so a null value fails here, including a null accept
			// string or setContent argument.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static InFdExtMMCmd createAccept(System.String value)
		{
			return new InFdExtMMCmd(0, value);
		}

		public static InFdExtMMCmd createSetContent(InputFieldContent value)
		{
			return new InFdExtMMCmd(1, value);
		}

		public static InFdExtMMCmd createHasFocus(bool value)
		{
			// The bool is boxed so it can sit in the shared object field; asHasFocus unboxes it
			// with booleanValue.
			return new InFdExtMMCmd(2, new java.lang.Boolean(value));
		}

		/// <summary>
		/// Shorthand that builds the InputFieldContent first, so a null text or caret fails inside
		/// InputFieldContent.create.
		/// </summary>
		public static InFdExtMMCmd mkSetContent(System.String text, InFdSel caret)
		{
			return createSetContent(InputFieldContent.create(text, caret));
		}

		public virtual bool isAccept()
		{
			return variant == 0;
		}
		public virtual System.String asAccept()
		{
			// Calling an as* accessor on the wrong case fails this check rather than attempting a
			// cast.
			schema.runtime.err.SchemaException.ensure(isAccept());
			return ((System.String) value);
		}

		public virtual bool isSetContent()
		{
			return variant == 1;
		}
		public virtual InputFieldContent asSetContent()
		{
			schema.runtime.err.SchemaException.ensure(isSetContent());
			return ((InputFieldContent) value);
		}

		public virtual bool isHasFocus()
		{
			return variant == 2;
		}
		public virtual bool asHasFocus()
		{
			schema.runtime.err.SchemaException.ensure(isHasFocus());
			return ((java.lang.Boolean) value).booleanValue();
		}

		public virtual void match()
		{
			
			if(isAccept())
			{}
			else if(isSetContent())
			{}
			else if(isHasFocus())
			{}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Runs the accessor for the current case and discards its result; a variant outside 0..2
		/// throws through ocean.common.Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			
			if(isAccept())
				asAccept();
			else if(isSetContent())
				asSetContent();
			else if(isHasFocus())
				asHasFocus();
			else
				throw ocean.common.Err.errM(this);
		}

		public override System.String ToString()
		{
			// For example, createAccept("ok") prints as accept(ok), and createHasFocus(true)
			// prints as hasFocus(true).
			if(isAccept())
				return new System.Text.StringBuilder().Append("accept(").Append(asAccept()).Append(")").ToString();
			if(isSetContent())
				return new System.Text.StringBuilder().Append("setContent(").Append(asSetContent()).Append(")").ToString();
			if(isHasFocus())
				return new System.Text.StringBuilder().Append("hasFocus(").Append(asHasFocus() ? "true" : "false").Append(")").ToString();
			throw SchemaException.err();
		}

		public virtual bool eq(InFdExtMMCmd obj)
		{
			if(obj == null)
				return false;
			if(this == obj)
				return true;
			// Two commands are equal when their cases match and their payloads are equal by
			// Equals, so accept("a") never equals a setContent whose text is "a".
			if(variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value)))
			{}
			else
				return false;
			return true;
		}
		public override bool Equals(System.Object obj)
		{
			if(!(obj is InFdExtMMCmd) || !eq((InFdExtMMCmd) obj))
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			if(hash == 0)
			{
				// Seeds the hash from the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and
				// 2 gives 2*(-77)+1601 = 1447. The payload's hash is then XORed in, with strings
				// hashed through StringImpl.hashCode.
				hash = variant * (variant - 79) + 1601;
				if(value != null)
					hash ^= (value is System.String)?(com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value)):value.GetHashCode();
				else
					hash ^= TYPE_HASH;
				if(hash == 0)
					hash = TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// asIntf wraps an MM so that per-case calls become commands passed to invoke, and asSimple
		/// wraps an MMIntf so that invoke is split back into per-case calls.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConv
		{
			public static InFdExtMMCmd.MMIntf asIntf(InFdExtMMCmd.MM mm)
			{
				return new InFdExtMMCmd.MMConv.MyMMIntf(mm);
			}
			public static InFdExtMMCmd.MM asSimple(InFdExtMMCmd.MMIntf mm)
			{
				return new InFdExtMMCmd.MMConv.MyMM(mm);
			}
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/types/InFdExtMMCmd+MM;"), com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMM : InFdExtMMCmd.MM
			{
				private readonly InFdExtMMCmd.MMIntf mm;
				public MyMM(InFdExtMMCmd.MMIntf mm)
				{
					this.mm = mm;
				}
				public virtual void invoke(InFdExtMMCmd cmd)
				{
					if(cmd.isAccept())
						mm.accept(cmd.asAccept());
					else if(cmd.isSetContent())
					{
						InputFieldContent arg = cmd.asSetContent();
						// The setContent handler receives text and caret as separate arguments, so
						// the content object is unpacked here.
						mm.setContent(arg.getText(), arg.getCaret());
					}
					else if(cmd.isHasFocus())
						mm.hasFocus(cmd.asHasFocus());
					else
						throw ocean.common.Err.err();
				}
			}
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/types/InFdExtMMCmd+MMIntf;"), com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMMIntf : InFdExtMMCmd.MMIntf
			{
				private readonly InFdExtMMCmd.MM mm;
				public MyMMIntf(InFdExtMMCmd.MM mm)
				{
					this.mm = mm;
				}
				public virtual void accept(System.String value)
				{
					mm.invoke(createAccept(value));
				}
				public virtual void setContent(System.String text, InFdSel caret)
				{
					// Rebuilds a single command from the per-case arguments, the reverse of
					// MyMM.invoke.
					mm.invoke(createSetContent(InputFieldContent.create(text, caret)));
				}
				public virtual void hasFocus(bool value)
				{
					mm.invoke(createHasFocus(value));
				}
			}
		}
		[com.ms.vjsharp.cor.JavaInterface, com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MM
		{
			void  invoke(InFdExtMMCmd cmd);
		}
		[com.ms.vjsharp.cor.JavaInterface, com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MMIntf
		{
			void  accept(System.String value);
			void  setContent(System.String text, InFdSel caret);
			void  hasFocus(bool value);
		}
	}
}
