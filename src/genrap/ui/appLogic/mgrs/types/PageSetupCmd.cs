/*
 * Defines an immutable value for page-setup dialog commands. An int variant from 0 to 14 picks the
 * command, and an optional payload holds its string, PageFormat or DialogResult argument.
 * Factories build commands, is/as pairs test and unpack them, and equality and a cached hash are
 * based on variant and payload. Two nested converter classes turn a single command-taking handler
 * into a per-command set of methods and back, in a plain form and in a form that threads a
 * PageSetupDialogState and a deliverer through each call. InvokerST keeps the current dialog state
 * and an accumulator of external commands, and replaces that state with the function's result for
 * each command sent through either of its interfaces.
 */
using System;
using ocean.common;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using genrap.ui.appLogic.dialog.types;
namespace genrap.ui.appLogic.mgrs.types
{
	/// <summary>
	/// Each instance carries one variant code and at most one payload. Variants 0, 4, 5, 12 and 13
	/// have no payload and are served as shared instances; the rest are built fresh by their
	/// factories. Codes: 0 init, 1 format, 2 width, 3 height, 4 portrait, 5 landscape, 6 left, 7
	/// right, 8 top, 9 bottom, 10 header, 11 footer, 12 first page, 13 last page, 14 close.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PageSetupCmd : ImmObject
	{
		
		/// <summary>
		/// Mixed into the hash of payload-less commands. It is also stored as the hash when the
		/// computed one comes out as 0, since 0 marks the cache as empty.
		/// </summary>
		private const int TYPE_HASH = -198869684;
		
		
		/// <summary>
		/// Lazily filled hash cache, where 0 means not yet computed, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;
		
		
		/// <summary>
		/// Shared instances for the payload-less variants. The matching create methods return these
		/// instead of allocating, so two commands of the same such variant from those factories are
		/// also reference-equal.
		/// </summary>
		private static readonly PageSetupCmd CONST_INITCMD = new PageSetupCmd(0);
		
		
		private static readonly PageSetupCmd CONST_SETORIENTPORTRAITCMD = new PageSetupCmd(4);
		
		
		private static readonly PageSetupCmd CONST_SETORIENTLANDSCAPECMD = new PageSetupCmd(5);
		
		
		private static readonly PageSetupCmd CONST_SETFIRSTPAGECMD = new PageSetupCmd(12);
		
		
		private static readonly PageSetupCmd CONST_SETLASTPAGECMD = new PageSetupCmd(13);
		
		
		/// <summary>
		/// Command code. Every is* method compares against it, and every as* accessor checks it
		/// before casting value.
		/// </summary>
		private readonly int variant;
		
		
		/// <summary>
		/// Payload for variants 1, 2, 3, 6 to 11 and 14, and null for the shared payload-less
		/// instances. Because it is typed as object, each as* accessor casts it back.
		/// </summary>
		private readonly object value;
		
		
		/// <summary>
		/// Used only for the payload-less shared instances. hash starts at 0, so GetHashCode
		/// computes it on first use.
		/// </summary>
		private PageSetupCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

        /// <summary>
        /// Used by the payload factories. SchemaException.ensure is given value != null before any
        /// field is set, which is the guard against a payload variant carrying a null value.
        /// </summary>
        private PageSetupCmd(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PageSetupCmd createInitCmd()
		{
			return PageSetupCmd.CONST_INITCMD;
		}
		
		/// <summary>
		/// Each payload factory allocates a new command. Two calls with equal values therefore give
		/// distinct objects that are still equal under eq and Equals.
		/// </summary>
		public static PageSetupCmd createSetFormatCmd(PageFormat value)
		{
			return new PageSetupCmd(1, value);
		}
		
		public static PageSetupCmd createSetWidthCmd(String value)
		{
			return new PageSetupCmd(2, value);
		}
		
		public static PageSetupCmd createSetHeightCmd(String value)
		{
			return new PageSetupCmd(3, value);
		}
		
		public static PageSetupCmd createSetOrientPortraitCmd()
		{
			return PageSetupCmd.CONST_SETORIENTPORTRAITCMD;
		}
		
		public static PageSetupCmd createSetOrientLandscapeCmd()
		{
			return PageSetupCmd.CONST_SETORIENTLANDSCAPECMD;
		}
		
		public static PageSetupCmd createSetLeftCmd(String value)
		{
			return new PageSetupCmd(6, value);
		}
		
		public static PageSetupCmd createSetRightCmd(String value)
		{
			return new PageSetupCmd(7, value);
		}
		
		public static PageSetupCmd createSetTopCmd(String value)
		{
			return new PageSetupCmd(8, value);
		}
		
		public static PageSetupCmd createSetBottomCmd(String value)
		{
			return new PageSetupCmd(9, value);
		}
		
		public static PageSetupCmd createSetHeaderCmd(String value)
		{
			return new PageSetupCmd(10, value);
		}
		
		public static PageSetupCmd createSetFooterCmd(String value)
		{
			return new PageSetupCmd(11, value);
		}
		
		public static PageSetupCmd createSetFirstPageCmd()
		{
			return PageSetupCmd.CONST_SETFIRSTPAGECMD;
		}
		
		public static PageSetupCmd createSetLastPageCmd()
		{
			return PageSetupCmd.CONST_SETLASTPAGECMD;
		}
		
		public static PageSetupCmd createCloseCmd(DialogResult value)
		{
			return new PageSetupCmd(14, value);
		}
		
		/// <summary>
		/// Builds the PageFormat from kind and label first, so callers holding the two parts need
		/// not. The converter adapters below do the same PageFormat.create step inline.
		/// </summary>
		public static PageSetupCmd mkSetFormatCmd(PageFormatKind kind, String label)
		{
			return PageSetupCmd.createSetFormatCmd(PageFormat.create(kind, label));
		}
		
		public virtual bool isInitCmd()
		{
			return this.variant == 0;
		}
		
		public virtual bool isSetFormatCmd()
		{
			return this.variant == 1;
		}
		
		/// <summary>
		/// Pattern shared by every as* accessor: the variant check through SchemaException.ensure
		/// runs before value is cast to the payload type. A call on the wrong variant, say
		/// asSetFormatCmd on a width command, hits that check before any cast.
		/// </summary>
		public virtual PageFormat asSetFormatCmd()
		{
			SchemaException.ensure(this.isSetFormatCmd());
			return (PageFormat)this.value;
		}
		
		public virtual bool isSetWidthCmd()
		{
			return this.variant == 2;
		}
		
		public virtual string asSetWidthCmd()
		{
			SchemaException.ensure(this.isSetWidthCmd());
			return (string)this.value;
		}
		
		public virtual bool isSetHeightCmd()
		{
			return this.variant == 3;
		}
		
		public virtual string asSetHeightCmd()
		{
			SchemaException.ensure(this.isSetHeightCmd());
			return (string)this.value;
		}
		
		/// <summary>
		/// Portrait and landscape carry no payload, so they have no as* accessor.
		/// </summary>
		public virtual bool isSetOrientPortraitCmd()
		{
			return this.variant == 4;
		}
		
		public virtual bool isSetOrientLandscapeCmd()
		{
			return this.variant == 5;
		}
		
		public virtual bool isSetLeftCmd()
		{
			return this.variant == 6;
		}
		
		public virtual string asSetLeftCmd()
		{
			SchemaException.ensure(this.isSetLeftCmd());
			return (string)this.value;
		}
		
		public virtual bool isSetRightCmd()
		{
			return this.variant == 7;
		}
		
		public virtual string asSetRightCmd()
		{
			SchemaException.ensure(this.isSetRightCmd());
			return (string)this.value;
		}
		
		public virtual bool isSetTopCmd()
		{
			return this.variant == 8;
		}
		
		public virtual string asSetTopCmd()
		{
			SchemaException.ensure(this.isSetTopCmd());
			return (string)this.value;
		}
		
		public virtual bool isSetBottomCmd()
		{
			return this.variant == 9;
		}
		
		public virtual string asSetBottomCmd()
		{
			SchemaException.ensure(this.isSetBottomCmd());
			return (string)this.value;
		}
		
		public virtual bool isSetHeaderCmd()
		{
			return this.variant == 10;
		}
		
		public virtual string asSetHeaderCmd()
		{
			SchemaException.ensure(this.isSetHeaderCmd());
			return (string)this.value;
		}
		
		public virtual bool isSetFooterCmd()
		{
			return this.variant == 11;
		}
		
		public virtual string asSetFooterCmd()
		{
			SchemaException.ensure(this.isSetFooterCmd());
			return (string)this.value;
		}
		
		/// <summary>
		/// First page and last page are payload-less like the orientation commands and have no
		/// accessor.
		/// </summary>
		public virtual bool isSetFirstPageCmd()
		{
			return this.variant == 12;
		}
		
		public virtual bool isSetLastPageCmd()
		{
			return this.variant == 13;
		}
		
		public virtual bool isCloseCmd()
		{
			return this.variant == 14;
		}
		
		/// <summary>
		/// The close command is the only one whose payload is a DialogResult.
		/// </summary>
		public virtual DialogResult asCloseCmd()
		{
			SchemaException.ensure(this.isCloseCmd());
			return (DialogResult)this.value;
		}
		
		/// <summary>
		/// Checks that the variant is one of the fifteen known codes and does nothing else. Codes 0
		/// to 14 each return through their own branch, and only an unknown code falls through to
		/// Err.errM(this).
		/// </summary>
		public virtual void match()
		{
			// Init is tested outside the nested chain, which starts at set format.
			if (this.isInitCmd())
			{
				return;
			}

			// Each nesting level tests one more variant in factory order, and a match at any level
			// returns at once.
			if (!this.isSetFormatCmd())
            {
                if (!this.isSetWidthCmd())
                {
                    if (!this.isSetHeightCmd())
                    {
                        if (!this.isSetOrientPortraitCmd())
                        {
                            if (!this.isSetOrientLandscapeCmd())
                            {
                                if (!this.isSetLeftCmd())
                                {
                                    if (!this.isSetRightCmd())
                                    {
                                        if (!this.isSetTopCmd())
                                        {
                                            if (!this.isSetBottomCmd())
                                            {
                                                if (!this.isSetHeaderCmd())
                                                {
                                                    if (!this.isSetFooterCmd())
                                                    {
                                                        if (!this.isSetFirstPageCmd())
                                                        {
                                                            if (!this.isSetLastPageCmd())
                                                            {
                                                                if (!this.isCloseCmd())
                                                                {
                                                                    // Reached only when the variant matches none of
                                                                    // codes 0 to 14.
                                                                    throw Err.errM(this);
                                                                }
                                                                return;
                                                            }
                                                            return;
                                                        }
                                                        return;
                                                    }
                                                    return;
                                                }
                                                return;
                                            }
                                            return;
                                        }
                                        return;
                                    }
                                    return;
                                }
                                return;
                            }
                            return;
                        }
                        return;
                    }
                    return;
                }
                return;
            }
		}
		
		/// <summary>
		/// Same walk as match, but for each payload variant it also calls the matching as* accessor
		/// and discards the result. This exercises the variant check and the cast of value to its
		/// declared type. Init and the payload-less variants 4, 5, 12 and 13 just return.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isInitCmd())
			{
				return;
			}

			// Payload variants branch into else blocks that unpack, while payload-less ones return
			// from the if side.
			if (!this.isSetFormatCmd())
            {
                if (!this.isSetWidthCmd())
                {
                    if (!this.isSetHeightCmd())
                    {
                        if (!this.isSetOrientPortraitCmd())
                        {
                            if (!this.isSetOrientLandscapeCmd())
                            {
                                if (!this.isSetLeftCmd())
                                {
                                    if (!this.isSetRightCmd())
                                    {
                                        if (!this.isSetTopCmd())
                                        {
                                            if (!this.isSetBottomCmd())
                                            {
                                                if (!this.isSetHeaderCmd())
                                                {
                                                    if (!this.isSetFooterCmd())
                                                    {
                                                        if (!this.isSetFirstPageCmd())
                                                        {
                                                            if (!this.isSetLastPageCmd())
                                                            {
                                                                if (!this.isCloseCmd())
                                                                {
                                                                    throw Err.errM(this);
                                                                }
                                                                // Close's DialogResult payload is unpacked here; an
                                                                // unknown variant never gets this far because of the
                                                                // throw above.
                                                                this.asCloseCmd();
                                                                return;
                                                            }
                                                            // Last page has no payload, so nothing is unpacked.
                                                            return;
                                                        }
                                                        // First page has no payload, so nothing is unpacked.
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        this.asSetFooterCmd();
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    this.asSetHeaderCmd();
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                this.asSetBottomCmd();
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            this.asSetTopCmd();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        this.asSetRightCmd();
                                        return;
                                    }
                                }
                                else
                                {
                                    this.asSetLeftCmd();
                                    return;
                                }
                            }
                            // Landscape has no payload, so nothing is unpacked.
                            return;
                        }
                        // Portrait has no payload, so nothing is unpacked.
                        return;
                    }
                    else
                    {
                        this.asSetHeightCmd();
                        return;
                    }
                }
                else
                {
                    this.asSetWidthCmd();
                    return;
                }
            }
            else
            {
                this.asSetFormatCmd();
                return;
            }
		}
		
		/// <summary>
		/// Renders the command name with the payload in parentheses, and payload-less commands as
		/// the bare name. For example, a width command holding "21cm" gives setWidthCmd(21cm), and
		/// portrait gives setOrientPortraitCmd. Format and close payloads are joined by string
		/// concatenation, so their text comes from their own ToString.
		/// </summary>
		public override string ToString()
		{
			if (this.isInitCmd())
			{
				return "initCmd";
			}

			if (this.isSetFormatCmd())
			{
				return "setFormatCmd(" + this.asSetFormatCmd() + ")";
			}

			if (this.isSetWidthCmd())
			{
				// Convert.ChangeType from string to string hands back the same string, so the
				// payload text appears as stored.
				return "setWidthCmd(" + System.Convert.ChangeType(this.asSetWidthCmd(), typeof(string)) + ")";
			}

			if (this.isSetHeightCmd())
			{
				return "setHeightCmd(" + System.Convert.ChangeType(this.asSetHeightCmd(), typeof(string)) + ")";
			}

			if (this.isSetOrientPortraitCmd())
			{
				return "setOrientPortraitCmd";
			}

			if (this.isSetOrientLandscapeCmd())
			{
				return "setOrientLandscapeCmd";
			}

			if (this.isSetLeftCmd())
			{
				return "setLeftCmd(" + System.Convert.ChangeType(this.asSetLeftCmd(), typeof(string)) + ")";
			}

			if (this.isSetRightCmd())
			{
				return "setRightCmd(" + System.Convert.ChangeType(this.asSetRightCmd(), typeof(string)) + ")";
			}

			if (this.isSetTopCmd())
			{
				return "setTopCmd(" + System.Convert.ChangeType(this.asSetTopCmd(), typeof(string)) + ")";
			}

			if (this.isSetBottomCmd())
			{
				return "setBottomCmd(" + System.Convert.ChangeType(this.asSetBottomCmd(), typeof(string)) + ")";
			}

			if (this.isSetHeaderCmd())
			{
				return "setHeaderCmd(" + System.Convert.ChangeType(this.asSetHeaderCmd(), typeof(string)) + ")";
			}

			if (this.isSetFooterCmd())
			{
				return "setFooterCmd(" + System.Convert.ChangeType(this.asSetFooterCmd(), typeof(string)) + ")";
			}

			if (this.isSetFirstPageCmd())
			{
				return "setFirstPageCmd";
			}

			if (this.isSetLastPageCmd())
			{
				return "setLastPageCmd";
			}

			if (this.isCloseCmd())
			{
				return "closeCmd(" + this.asCloseCmd() + ")";
			}

			// Only a variant outside 0 to 14 reaches here. It throws SchemaException.err(),
			// whereas match uses Err.errM(this).
			throw SchemaException.err();
		}
		
		/// <summary>
		/// Two commands are equal when their variants match and their payloads are both null or
		/// equal under the left payload's Equals. Two createSetTopCmd("1cm") commands are equal
		/// though distinct objects, while setTopCmd("1cm") and setBottomCmd("1cm") differ by
		/// variant.
		/// </summary>
		public virtual bool eq(PageSetupCmd obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			// The conditional handles a null payload on this side without calling Equals on it.
			// With the two constructors shown, a null payload occurs only on payload-less
			// variants.
			if (this.variant != obj.variant || ((this.value == null)?(obj.value != null):(obj.value == null || !this.value.Equals(obj.value))))
			{
				return false;
			}

			return true;
		}

        /// <summary>
        /// Delegates to eq after a type test, so a null or non-PageSetupCmd argument gives false.
        /// </summary>
        public override bool Equals(object obj)
		{
			return obj is PageSetupCmd && this.eq((PageSetupCmd)obj);
		}
		
		/// <summary>
		/// Computed once and cached in hash. The base is variant * (variant - 79) + 1601, e.g. 1601
		/// for init, 1447 for width (2 * -77 + 1601) and 691 for close (14 * -65 + 1601). A string
		/// payload is then XORed in through StringImpl.hashCode, any other payload through
		/// ObjectImpl.hashCode, and a missing payload through TYPE_HASH. Equal commands share
		/// variant and equal payloads, so they hash alike as long as the payload's hash agrees with
		/// its Equals.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = ((int)this.variant) * (this.variant - 79) + 1601;
				if (this.value != null)
				{
                    result ^= (this.value is string)?StringImpl.hashCode((string)this.value):ObjectImpl.hashCode(this.value);
                }
				else
				{
					result ^= TYPE_HASH;
				}

				// A computed 0 would look like an empty cache and be recomputed on every call, so
				// it is replaced by the same constant as TYPE_HASH.
				this.hash = ((result == 0)?-198869684:result);
			}

			return this.hash;
		}
		
		/// <summary>
		/// Calls ObjectImpl.clone on this before returning base.MemberwiseClone(), a shallow copy.
		/// The copy shares the payload object and keeps any hash already cached.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Converts between the two plain handler shapes. MMST takes whole commands, and MMIntfST
		/// has one method per command with the payload already unpacked. Both methods wrap rather
		/// than copy, so every call is forwarded to the handler passed in.
		/// </summary>
		[JavaFlags(41)]
		public class MMConvST
		{
			/// <summary>
			/// Wrapping one way and then back gives a chain of two adapters around the original
			/// handler, not the handler itself.
			/// </summary>
			public static PageSetupCmd.MMIntfST asIntf(PageSetupCmd.MMST mm)
			{
				return new MyMMIntf(mm);
			}
			
			/// <summary>
			/// Wraps a per-command handler so whole commands can be sent to it; unknown variants
			/// end in Err.err().
			/// </summary>
			public static PageSetupCmd.MMST asSimple(PageSetupCmd.MMIntfST mm)
			{
				return new MyMM(mm);
			}
			
			public MMConvST()
			{
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// Turns a per-command MMIntfST into an MMST by testing the variant in factory order
			/// and calling the matching method with the unpacked payload.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PageSetupCmd+MMST;")]
			private class MyMM : PageSetupCmd.MMST
			{
				/// <summary>
				/// The per-command handler that every invoke forwards to. The clone pattern below
				/// leaves the copy sharing this same reference.
				/// </summary>
				private readonly PageSetupCmd.MMIntfST mm;
				
				public MyMM(PageSetupCmd.MMIntfST mm)
				{
					this.mm = mm;
				}
				
				public virtual void invoke(PageSetupCmd cmd)
				{
					if (cmd.isInitCmd())
					{
						this.mm.initCmd();
						return;
					}

					if (cmd.isSetFormatCmd())
					{
						// The format payload is split back into kind and label, because
						// MMIntfST.setFormatCmd takes the two parts rather than a PageFormat.
						PageFormat value = cmd.asSetFormatCmd();
						this.mm.setFormatCmd(value.getKind(), value.getLabel());
						return;
					}

					if (cmd.isSetWidthCmd())
					{
						this.mm.setWidthCmd(cmd.asSetWidthCmd());
						return;
					}

					if (cmd.isSetHeightCmd())
					{
						this.mm.setHeightCmd(cmd.asSetHeightCmd());
						return;
					}

					if (cmd.isSetOrientPortraitCmd())
					{
						this.mm.setOrientPortraitCmd();
						return;
					}

					if (cmd.isSetOrientLandscapeCmd())
					{
						this.mm.setOrientLandscapeCmd();
						return;
					}

					if (cmd.isSetLeftCmd())
					{
						this.mm.setLeftCmd(cmd.asSetLeftCmd());
						return;
					}

					if (cmd.isSetRightCmd())
					{
						this.mm.setRightCmd(cmd.asSetRightCmd());
						return;
					}

					if (cmd.isSetTopCmd())
					{
						this.mm.setTopCmd(cmd.asSetTopCmd());
						return;
					}

					if (cmd.isSetBottomCmd())
					{
						this.mm.setBottomCmd(cmd.asSetBottomCmd());
						return;
					}

					if (cmd.isSetHeaderCmd())
					{
						this.mm.setHeaderCmd(cmd.asSetHeaderCmd());
						return;
					}

					if (cmd.isSetFooterCmd())
					{
						this.mm.setFooterCmd(cmd.asSetFooterCmd());
						return;
					}

					if (cmd.isSetFirstPageCmd())
					{
						this.mm.setFirstPageCmd();
						return;
					}

					if (cmd.isSetLastPageCmd())
					{
						this.mm.setLastPageCmd();
						return;
					}

					if (cmd.isCloseCmd())
					{
						this.mm.closeCmd(cmd.asCloseCmd());
						return;
					}

					// Reached only for a variant outside 0 to 14. Unlike the other dispatchers
					// here, this one passes no command to the error.
					throw Err.err();
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// Turns an MMST into the per-command interface: each method builds its command with
			/// the matching factory and hands it to invoke. Payload-less methods reuse the shared
			/// instances, so the wrapped handler sees the same object on repeated calls.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PageSetupCmd+MMIntfST;")]
			private class MyMMIntf : PageSetupCmd.MMIntfST
			{
				private readonly PageSetupCmd.MMST mm;
				
				public MyMMIntf(PageSetupCmd.MMST mm)
				{
					this.mm = mm;
				}
				
				public virtual void initCmd()
				{
					this.mm.invoke(PageSetupCmd.createInitCmd());
				}
				
				public virtual void setFormatCmd(PageFormatKind kind, String label)
				{
				    // Kind and label are first combined by PageFormat.create, the inverse of the
				    // split in MyMM.invoke.
				    this.mm.invoke(PageSetupCmd.createSetFormatCmd(PageFormat.create(kind, label)));
				}
				
				/// <summary>
				/// String payloads go through the factories' non-null check before mm is called.
				/// </summary>
				public virtual void setWidthCmd(String value)
				{
                    this.mm.invoke(PageSetupCmd.createSetWidthCmd(value));
				}
				
				public virtual void setHeightCmd(String value)
				{
                    this.mm.invoke(PageSetupCmd.createSetHeightCmd(value));
				}
				
				public virtual void setOrientPortraitCmd()
				{
					this.mm.invoke(PageSetupCmd.createSetOrientPortraitCmd());
				}
				
				public virtual void setOrientLandscapeCmd()
				{
					this.mm.invoke(PageSetupCmd.createSetOrientLandscapeCmd());
				}
				
				public virtual void setLeftCmd(String value)
				{
					this.mm.invoke(PageSetupCmd.createSetLeftCmd(value));
				}
				
				public virtual void setRightCmd(String value)
				{
					this.mm.invoke(PageSetupCmd.createSetRightCmd(value));
				}
				
				public virtual void setTopCmd(String value)
				{
					this.mm.invoke(PageSetupCmd.createSetTopCmd(value));
				}
				
				public virtual void setBottomCmd(String value)
				{
					this.mm.invoke(PageSetupCmd.createSetBottomCmd(value));
				}
				
				public virtual void setHeaderCmd(String value)
				{
					this.mm.invoke(PageSetupCmd.createSetHeaderCmd(value));
				}
				
				public virtual void setFooterCmd(String value)
				{
					this.mm.invoke(PageSetupCmd.createSetFooterCmd(value));
				}
				
				public virtual void setFirstPageCmd()
				{
					this.mm.invoke(PageSetupCmd.createSetFirstPageCmd());
				}
				
				public virtual void setLastPageCmd()
				{
					this.mm.invoke(PageSetupCmd.createSetLastPageCmd());
				}
				
				/// <summary>
				/// The DialogResult is wrapped as a close command and, like the strings, passes
				/// through the constructor's non-null check.
				/// </summary>
				public virtual void closeCmd(DialogResult value)
				{
					this.mm.invoke(PageSetupCmd.createCloseCmd(value));
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary>
		/// Same conversion as MMConvST, but for state-transition handlers. NianioFunc maps state,
		/// command and deliverer to a new state, and NianioMMFunc has one such method per command.
		/// The adapters pass state and deliverer through untouched and return whatever the wrapped
		/// handler returns.
		/// </summary>
		[JavaFlags(41)]
		public class NianioConvFunc
		{
			/// <summary>
			/// InvokerST.create uses this to derive the per-command form from a single invoke
			/// function.
			/// </summary>
			public static PageSetupCmd.NianioMMFunc asNianioMMFunc(PageSetupCmd.NianioFunc mm)
			{
				return new MyNianioMMFunc(mm);
			}
			
			/// <summary>
			/// The inverse direction: a per-command function is exposed as a single invoke that
			/// dispatches on the variant.
			/// </summary>
			public static PageSetupCmd.NianioFunc asNianioFunc(PageSetupCmd.NianioMMFunc mm)
			{
				return new MyNianioFunc(mm);
			}
			
			public NianioConvFunc()
			{
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// Each method packs its arguments into a command and forwards it, with the same state
			/// and deliverer, to the wrapped NianioFunc, returning that function's new state
			/// unchanged.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PageSetupCmd+NianioMMFunc;")]
			private class MyNianioMMFunc : PageSetupCmd.NianioMMFunc
			{
				private readonly PageSetupCmd.NianioFunc mm;
				
				public MyNianioMMFunc(PageSetupCmd.NianioFunc mm)
				{
					this.mm = mm;
				}
				
				public virtual PageSetupDialogState initCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createInitCmd(), deliverer);
				}
				
				public virtual PageSetupDialogState setFormatCmd(PageSetupDialogState state, PageFormatKind kind, String label, PageSetupExtCmds.AccIntfFunc deliverer)
				{
                    // The format arguments are packed into a PageFormat before the command is
                    // built.
                    return this.mm.invoke(state, PageSetupCmd.createSetFormatCmd(PageFormat.create(kind, label)), deliverer);
				}
				
				public virtual PageSetupDialogState setWidthCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetWidthCmd(value), deliverer);
				}
				
				public virtual PageSetupDialogState setHeightCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetHeightCmd(value), deliverer);
				}
				
				public virtual PageSetupDialogState setOrientPortraitCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetOrientPortraitCmd(), deliverer);
				}
				
				public virtual PageSetupDialogState setOrientLandscapeCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetOrientLandscapeCmd(), deliverer);
				}
				
				public virtual PageSetupDialogState setLeftCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetLeftCmd(value), deliverer);
				}
				
				public virtual PageSetupDialogState setRightCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetRightCmd(value), deliverer);
				}
				
				public virtual PageSetupDialogState setTopCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetTopCmd(value), deliverer);
				}
				
				public virtual PageSetupDialogState setBottomCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetBottomCmd(value), deliverer);
				}
				
				public virtual PageSetupDialogState setHeaderCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetHeaderCmd(value), deliverer);
				}
				
				public virtual PageSetupDialogState setFooterCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetFooterCmd(value), deliverer);
				}
				
				public virtual PageSetupDialogState setFirstPageCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetFirstPageCmd(), deliverer);
				}
				
				public virtual PageSetupDialogState setLastPageCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createSetLastPageCmd(), deliverer);
				}
				
				public virtual PageSetupDialogState closeCmd(PageSetupDialogState state, DialogResult value, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					return this.mm.invoke(state, PageSetupCmd.createCloseCmd(value), deliverer);
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// Dispatches a command to the per-command NianioMMFunc by testing variants in factory
			/// order. Every branch returns the handler's resulting state, and none changes the
			/// state itself.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PageSetupCmd+NianioFunc;")]
			private class MyNianioFunc : PageSetupCmd.NianioFunc
			{
				private readonly PageSetupCmd.NianioMMFunc mm;
				
				public MyNianioFunc(PageSetupCmd.NianioMMFunc mm)
				{
					this.mm = mm;
				}
				
				public virtual PageSetupDialogState invoke(PageSetupDialogState state, PageSetupCmd cmd, PageSetupExtCmds.AccIntfFunc deliverer)
				{
					if (cmd.isInitCmd())
					{
						return this.mm.initCmd(state, deliverer);
					}

					if (cmd.isSetFormatCmd())
					{
						// The PageFormat is split into kind and label to fit
						// NianioMMFunc.setFormatCmd.
						PageFormat value = cmd.asSetFormatCmd();
						return this.mm.setFormatCmd(state, value.getKind(), value.getLabel(), deliverer);
					}

					if (cmd.isSetWidthCmd())
					{
						return this.mm.setWidthCmd(state, cmd.asSetWidthCmd(), deliverer);
					}

					if (cmd.isSetHeightCmd())
					{
						return this.mm.setHeightCmd(state, cmd.asSetHeightCmd(), deliverer);
					}

					if (cmd.isSetOrientPortraitCmd())
					{
						return this.mm.setOrientPortraitCmd(state, deliverer);
					}

					if (cmd.isSetOrientLandscapeCmd())
					{
						return this.mm.setOrientLandscapeCmd(state, deliverer);
					}

					if (cmd.isSetLeftCmd())
					{
						return this.mm.setLeftCmd(state, cmd.asSetLeftCmd(), deliverer);
					}

					if (cmd.isSetRightCmd())
					{
						return this.mm.setRightCmd(state, cmd.asSetRightCmd(), deliverer);
					}

					if (cmd.isSetTopCmd())
					{
						return this.mm.setTopCmd(state, cmd.asSetTopCmd(), deliverer);
					}

					if (cmd.isSetBottomCmd())
					{
						return this.mm.setBottomCmd(state, cmd.asSetBottomCmd(), deliverer);
					}

					if (cmd.isSetHeaderCmd())
					{
						return this.mm.setHeaderCmd(state, cmd.asSetHeaderCmd(), deliverer);
					}

					if (cmd.isSetFooterCmd())
					{
						return this.mm.setFooterCmd(state, cmd.asSetFooterCmd(), deliverer);
					}

					if (cmd.isSetFirstPageCmd())
					{
						return this.mm.setFirstPageCmd(state, deliverer);
					}

					if (cmd.isSetLastPageCmd())
					{
						return this.mm.setLastPageCmd(state, deliverer);
					}

					if (cmd.isCloseCmd())
					{
						return this.mm.closeCmd(state, cmd.asCloseCmd(), deliverer);
					}

					// An unknown variant reaches here and is reported with the command through
					// Err.errM, as match does.
					throw Err.errM(cmd);
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary>
		/// Stateful driver around a state-transition function. It holds the current
		/// PageSetupDialogState and one accumulator of external commands. Both interfaces it hands
		/// out feed each command through the function, store the returned state and pass the
		/// accumulator as deliverer. Calls through either interface act on the same state and
		/// accumulator in the order they are made.
		/// </summary>
		[JavaFlags(41)]
		public class InvokerST
		{
			/// <summary>
			/// The only field that changes after construction. The inner adapters replace it after
			/// every command, reaching it through their reference to this instance.
			/// </summary>
			private PageSetupDialogState state;
			
			private readonly PageSetupCmd.MMST mm;
			
			private readonly PageSetupCmd.MMIntfST mmIntf;
			
			/// <summary>
			/// Passed as the deliverer argument on every transition made through this invoker;
			/// getExternalCmds reads its result.
			/// </summary>
			private readonly PageSetupExtCmds.AccST acc;
			
			/// <summary>
			/// Takes a single invoke function and derives the per-command form with NianioConvFunc.
			/// getIntf then calls func directly, while getMMIntf goes through the adapter back to
			/// func.
			/// </summary>
			public static PageSetupCmd.InvokerST create(PageSetupDialogState state, PageSetupCmd.NianioFunc func)
			{
				return new PageSetupCmd.InvokerST(state, func, PageSetupCmd.NianioConvFunc.asNianioMMFunc(func));
			}
			
			/// <summary>
			/// Mirror overload: func serves getMMIntf directly, and the wrapped form serves
			/// getIntf.
			/// </summary>
			public static PageSetupCmd.InvokerST create(PageSetupDialogState state, PageSetupCmd.NianioMMFunc func)
			{
				return new PageSetupCmd.InvokerST(state, PageSetupCmd.NianioConvFunc.asNianioFunc(func), func);
			}
			
			/// <summary>
			/// acc is created before the adapters. The adapters keep a reference to this instance
			/// and read state and acc only when a command arrives.
			/// </summary>
			private InvokerST(PageSetupDialogState state, PageSetupCmd.NianioFunc func, PageSetupCmd.NianioMMFunc mmFunc)
			{
				this.acc = new PageSetupExtCmds.AccST();
				this.state = state;
				this.mm = new MyIntf(this, func);
				this.mmIntf = new MyMMIntf(this, mmFunc);
			}
			
			/// <summary>
			/// Returns the state after all commands so far; before any command, this is the state
			/// given to create.
			/// </summary>
			public virtual PageSetupDialogState getResult()
			{
				return this.state;
			}
			
			/// <summary>
			/// The MMST view, where each invoke advances this invoker's state.
			/// </summary>
			public virtual PageSetupCmd.MMST getIntf()
			{
				return this.mm;
			}
			
			/// <summary>
			/// The per-command view over the same state and accumulator as getIntf.
			/// </summary>
			public virtual PageSetupCmd.MMIntfST getMMIntf()
			{
				return this.mmIntf;
			}
			
			/// <summary>
			/// Reads the accumulator that was passed as deliverer to every transition made through
			/// this invoker.
			/// </summary>
			public virtual PageSetupExtCmds getExternalCmds()
			{
				return this.acc.getResult();
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// MMST handed out by getIntf. It runs the invoker's NianioFunc on the stored state and
			/// writes the result back.
			/// </summary>
			[JavaFlags(34)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PageSetupCmd+MMST;")]
			[InnerAttribute]
			private class MyIntf : PageSetupCmd.MMST
			{
				private readonly PageSetupCmd.NianioFunc func;
				
				/// <summary>
				/// Owning invoker, read for state and acc and written for state on each command.
				/// </summary>
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private PageSetupCmd.InvokerST cbk;
				
				/// <summary>
				/// The outer reference is stored before the null test, and that test only calls
				/// ObjectImpl.getClass on it.
				/// </summary>
				public MyIntf(PageSetupCmd.InvokerST a, PageSetupCmd.NianioFunc func)
				{
					this.cbk = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}

					this.func = func;
				}
				
				public virtual void invoke(PageSetupCmd cmd)
				{
					// Reads state, runs the function, then assigns. If func throws, the assignment
					// does not happen and the stored state stays as it was.
					this.cbk.state = this.func.invoke(this.cbk.state, cmd, this.cbk.acc);
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// MMIntfST handed out by getMMIntf. Each method calls the matching NianioMMFunc method
			/// with the stored state, its own arguments and acc, then stores the returned state.
			/// </summary>
			[JavaFlags(34)]
			[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/PageSetupCmd+MMIntfST;")]
			[InnerAttribute]
			private class MyMMIntf : PageSetupCmd.MMIntfST
			{
				private readonly PageSetupCmd.NianioMMFunc func;
				
				/// <summary>
				/// Owning invoker, with the same role as cbk in MyIntf.
				/// </summary>
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private PageSetupCmd.InvokerST cbl;
				
				public MyMMIntf(PageSetupCmd.InvokerST a, PageSetupCmd.NianioMMFunc func)
				{
					this.cbl = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}

					this.func = func;
				}
				
				public virtual void initCmd()
				{
					this.cbl.state = this.func.initCmd(this.cbl.state, this.cbl.acc);
				}
				
				public virtual void setFormatCmd(PageFormatKind kind, String label)
				{
                    // Kind and label reach the function as given; a PageFormat is built on this
                    // path only when func is the adapter from NianioConvFunc.
                    this.cbl.state = this.func.setFormatCmd(this.cbl.state, kind, label, this.cbl.acc);
                }
				
				public virtual void setWidthCmd(String value)
				{
					this.cbl.state = this.func.setWidthCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				public virtual void setHeightCmd(String value)
				{
					this.cbl.state = this.func.setHeightCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				public virtual void setOrientPortraitCmd()
				{
					this.cbl.state = this.func.setOrientPortraitCmd(this.cbl.state, this.cbl.acc);
				}
				
				public virtual void setOrientLandscapeCmd()
				{
					this.cbl.state = this.func.setOrientLandscapeCmd(this.cbl.state, this.cbl.acc);
				}
				
				public virtual void setLeftCmd(String value)
				{
					this.cbl.state = this.func.setLeftCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				public virtual void setRightCmd(String value)
				{
					this.cbl.state = this.func.setRightCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				public virtual void setTopCmd(String value)
				{
					this.cbl.state = this.func.setTopCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				public virtual void setBottomCmd(String value)
				{
					this.cbl.state = this.func.setBottomCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				public virtual void setHeaderCmd(String value)
				{
					this.cbl.state = this.func.setHeaderCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				public virtual void setFooterCmd(String value)
				{
					this.cbl.state = this.func.setFooterCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				public virtual void setFirstPageCmd()
				{
					this.cbl.state = this.func.setFirstPageCmd(this.cbl.state, this.cbl.acc);
				}
				
				public virtual void setLastPageCmd()
				{
					this.cbl.state = this.func.setLastPageCmd(this.cbl.state, this.cbl.acc);
				}
				
				public virtual void closeCmd(DialogResult value)
				{
					// As in every method here, the new state replaces the old one only after the
					// function returns.
					this.cbl.state = this.func.closeCmd(this.cbl.state, value, this.cbl.acc);
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary>
		/// Single-method handler that consumes a whole command and returns nothing. Any result has
		/// to be kept by the implementation, as MyIntf does in its invoker.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface MMST
		{
			void invoke(PageSetupCmd cmd);
		}
		/// <summary>
		/// One method per variant with the payload unpacked. Format takes kind and label separately
		/// instead of a PageFormat, and the payload-less variants take no arguments.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface MMIntfST
		{
			void initCmd();
            
			/// <summary>
			/// Takes the two parts that PageFormat.create combines; MyMM splits a format payload
			/// back into them with getKind and getLabel.
			/// </summary>
			void setFormatCmd(PageFormatKind kind, String label);
			
			void setWidthCmd(String value);
			
			void setHeightCmd(String value);
			
			void setOrientPortraitCmd();
			
			void setOrientLandscapeCmd();
			
			void setLeftCmd(String value);
			
			void setRightCmd(String value);
			
			void setTopCmd(String value);
			
			void setBottomCmd(String value);
			
			void setHeaderCmd(String value);
			
			void setFooterCmd(String value);
			
			void setFirstPageCmd();
			
			void setLastPageCmd();
			
			void closeCmd(DialogResult value);
		}
		/// <summary>
		/// Per-variant state transition: each method takes the current state, the command's
		/// arguments and the deliverer, and returns the next state.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface NianioMMFunc
		{
			/// <summary>
			/// Init and the other payload-less variants take only state and deliverer.
			/// </summary>
			PageSetupDialogState initCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer);
            
			PageSetupDialogState setFormatCmd(PageSetupDialogState state, PageFormatKind kind, String label, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setWidthCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setHeightCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setOrientPortraitCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setOrientLandscapeCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setLeftCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setRightCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setTopCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setBottomCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setHeaderCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setFooterCmd(PageSetupDialogState state, String value, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setFirstPageCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState setLastPageCmd(PageSetupDialogState state, PageSetupExtCmds.AccIntfFunc deliverer);
			
			PageSetupDialogState closeCmd(PageSetupDialogState state, DialogResult value, PageSetupExtCmds.AccIntfFunc deliverer);
		}
		/// <summary>
		/// Single state transition over a whole command. InvokerST stores the state it returns and
		/// passes its own accumulator as the deliverer.
		/// </summary>
		[JavaFlags(1545)]
		[JavaInterface]
		public interface NianioFunc
		{
			PageSetupDialogState invoke(PageSetupDialogState state, PageSetupCmd cmd, PageSetupExtCmds.AccIntfFunc deliverer);
		}
	}
}
