/*
 * Models a viewport command as an immutable tagged union: an int variant picks one of ten cases,
 * and one object field holds that case's payload, boxed for numbers and null for hide. Static
 * create and mk methods build values, is methods test the tag, and as methods unwrap the payload
 * after checking the tag. MMConv bridges two callback styles. MyMMIntf turns each typed method
 * call into a command passed to a single invoke, and MyMM takes a command and dispatches it back
 * to the matching typed method. Equality and hashing combine variant and payload, and the hash is
 * cached after its first use.
 */
namespace genrap.logic.intf.appliers {
	using System;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using System.Text;
	using java.io;

	using SchemaException=schema.runtime.err.SchemaException;
	using ocean.common;

	/// <summary>
	/// Only the private constructors assign variant and value, so after construction the only field
	/// that changes is the hash cache, which is filled on the first GetHashCode call.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ViewportCmd : schema.runtime.datatypes.ImmObject {
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MM {
			void invoke(genrap.logic.intf.appliers.ViewportCmd cmd);
		}

		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MMIntf {
			void setLogX(long value);
			void setLogY(long value);
			void setViewSize(int w, int h);
			void setZoom(genrap.logic.intf.appliers.Zoom value);
			void setUserPage(int value);
			void incPageNo(int value);
			void show(genrap.logic.intf.appliers.Zoom value);
			void hide();
			void setRewind(genrap.logic.intf.appliers.PntOption pnt);
			void update(genrap.logic.intf.types.ELState logic);
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConv {
			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/appliers/ViewportCmd+MMIntf;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMMIntf
				: ViewportCmd.MMIntf {
				private readonly ViewportCmd.MM mm;
				
				public MyMMIntf(ViewportCmd.MM mm) {
					this.mm = mm;
				}
				
				public virtual void setLogX(long value) {
					mm.invoke(ViewportCmd.createSetLogX(value));
				}
				
				public virtual void setLogY(long value) {
					mm.invoke(ViewportCmd.createSetLogY(value));
				}
				
				public virtual void setViewSize(int w, int h) {
					// The two ints are packed into a SetViewSizeCmd, because a command holds a
					// single payload object; MyMM.invoke unpacks them again.
					mm.invoke(ViewportCmd.createSetViewSize(SetViewSizeCmd.create(w, h)));
				}
				
				public virtual void setZoom(Zoom value) {
					mm.invoke(ViewportCmd.createSetZoom(value));
				}
				
				public virtual void setUserPage(int value) {
					mm.invoke(ViewportCmd.createSetUserPage(value));
				}
				
				public virtual void incPageNo(int value) {
					mm.invoke(ViewportCmd.createIncPageNo(value));
				}
				
				public virtual void show(Zoom value) {
					mm.invoke(ViewportCmd.createShow(value));
				}
				
				public virtual void hide() {
					// No object is built here: createHide returns the shared hide instance every
					// time.
					mm.invoke(ViewportCmd.createHide());
				}
				
				public virtual void setRewind(PntOption pnt) {
					// The option is wrapped in a PntOptionWrap before it becomes the payload;
					// mkSetRewind does the same in one call.
					mm.invoke(ViewportCmd.createSetRewind(PntOptionWrap.create(pnt)));
				}
				
				public virtual void update(genrap.logic.intf.types.ELState logic) {
					mm.invoke(ViewportCmd.createUpdate(UpdateCmd.create(logic)));
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone() {
					// This call runs before the base copy, so a clone request can fail before any
					// copy is made.
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/logic/intf/appliers/ViewportCmd+MM;")]
			[com.ms.vjsharp.cor.JavaFlags(42)]
			private class MyMM
				: ViewportCmd.MM {
				private readonly ViewportCmd.MMIntf mm;
				
				public MyMM(ViewportCmd.MMIntf mm) {
					this.mm = mm;
				}
				
				/// <summary>
				/// The checks follow variant order. A command whose variant matches no case throws.
				/// </summary>
				public virtual void invoke(genrap.logic.intf.appliers.ViewportCmd cmd) {
					// The variant is tested once per case, so each command reaches exactly one
					// MMIntf method; the as call that follows re-checks the same variant and
					// passes.
					if (cmd.isSetLogX()) {
						mm.setLogX(cmd.asSetLogX());
					}
					else {
						if (cmd.isSetLogY()) {
							mm.setLogY(cmd.asSetLogY());
						}
						else {
							if (cmd.isSetViewSize()) {
								genrap.logic.intf.appliers.SetViewSizeCmd viewSize = cmd.asSetViewSize();
								// Splits the size payload back into the two ints that
								// MMIntf.setViewSize takes, reversing MyMMIntf.setViewSize.
								mm.setViewSize(viewSize.getW(), viewSize.getH());
							}
							else {
								if (cmd.isSetZoom()) {
									mm.setZoom(cmd.asSetZoom());
								}
								else {
									if (cmd.isSetUserPage()) {
										mm.setUserPage(cmd.asSetUserPage());
									}
									else {
										if (cmd.isIncPageNo()) {
											mm.incPageNo(cmd.asIncPageNo());
										}
										else {
											if (cmd.isShow()) {
												mm.show(cmd.asShow());
											}
											else {
												if (cmd.isHide()) {
													// hide passes nothing, since that case has no
													// payload to read.
													mm.hide();
												}
												else {
													if (cmd.isSetRewind()) {
														genrap.logic.intf.appliers.PntOptionWrap rewind = cmd.asSetRewind();
														// Unwraps the PntOption from its wrapper, reversing
														// MyMMIntf.setRewind.
														mm.setRewind(rewind.getPnt());
													}
													else {
														if (cmd.isUpdate()) {
															genrap.logic.intf.appliers.UpdateCmd update = cmd.asUpdate();
															// Passes on the ELState held by the UpdateCmd,
															// reversing MyMMIntf.update.
															mm.update(update.getLogic());
														}
														else {
															throw ocean.common.Err.err();
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			public static ViewportCmd.MMIntf asIntf(ViewportCmd.MM mm) {
				// Each call makes a new adapter; nothing is cached between calls.
				return new ViewportCmd.MMConv.MyMMIntf(mm);
			}
			
			public static ViewportCmd.MM asSimple(ViewportCmd.MMIntf mm) {
				// The returned MM dispatches every command by variant to mm and throws for a
				// variant it does not know.
				return new ViewportCmd.MMConv.MyMM(mm);
			}
			
			public MMConv() {
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// The one shared instance for hide, because that case has no payload.
		/// </summary>
		private static readonly genrap.logic.intf.appliers.ViewportCmd CONST_HIDE = new ViewportCmd(7);
		/// <summary>
		/// 0 setLogX, 1 setLogY, 2 setViewSize, 3 setZoom, 4 setUserPage, 5 incPageNo, 6 show, 7
		/// hide, 8 setRewind, 9 update.
		/// </summary>
		private int variant;
		/// <summary>
		/// The payload for the current variant: java.lang.Long for setLogX and setLogY,
		/// java.lang.Integer for setUserPage and incPageNo, the payload object itself for the other
		/// payload cases, and null only for hide.
		/// </summary>
		private System.Object value;
		/// <summary>
		/// XORed into the hash of the payload-free case, and used in place of a computed hash that
		/// comes out as 0.
		/// </summary>
		private const int TYPE_HASH = -398512492;
		/// <summary>
		/// A cached hash, where 0 means not yet computed. Computed hashes are never 0, so the cache
		/// is filled once.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Used only for payload-free cases, as with hide (variant 7).
		/// </summary>
		private ViewportCmd(int variant) {
			// The value stays null, which eq and GetHashCode rely on to recognise the payload-free
			// case.
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createSetLogX(long value) {
			// Numbers are boxed as java.lang.Long, so asSetLogX can cast them back. Equality
			// compares the boxed values.
			return new genrap.logic.intf.appliers.ViewportCmd(0, new java.lang.Long(value));
		}
		
		/// <summary>
		/// Used by every create method except createHide; the variant passed must be the one whose
		/// as method casts to this payload's type.
		/// </summary>
		private ViewportCmd(int variant, System.Object value) {
			this.hash = 0;
			// Every case with a payload needs a non-null value. A null payload is rejected here,
			// so it cannot reach eq or GetHashCode.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createSetLogY(long value) {
			// Same boxing as createSetLogX but tagged 1, so setLogX(5) and setLogY(5) are unequal
			// commands.
			return new genrap.logic.intf.appliers.ViewportCmd(1, new java.lang.Long(value));
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createSetViewSize(genrap.logic.intf.appliers.SetViewSizeCmd value) {
			return new genrap.logic.intf.appliers.ViewportCmd(2, value);
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createSetZoom(genrap.logic.intf.appliers.Zoom value) {
			return new genrap.logic.intf.appliers.ViewportCmd(3, value);
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createSetUserPage(int value) {
			// Ints are boxed as java.lang.Integer, which asSetUserPage casts back.
			return new genrap.logic.intf.appliers.ViewportCmd(4, new java.lang.Integer(value));
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createIncPageNo(int value) {
			// Boxed like setUserPage but tagged 5, so the two commands never compare equal even
			// for the same number.
			return new genrap.logic.intf.appliers.ViewportCmd(5, new java.lang.Integer(value));
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createShow(genrap.logic.intf.appliers.Zoom value) {
			return new genrap.logic.intf.appliers.ViewportCmd(6, value);
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createHide() {
			// Always the same instance, so hide commands are equal by reference as well.
			return CONST_HIDE;
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createSetRewind(genrap.logic.intf.appliers.PntOptionWrap value) {
			return new genrap.logic.intf.appliers.ViewportCmd(8, value);
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd createUpdate(genrap.logic.intf.appliers.UpdateCmd value) {
			return new genrap.logic.intf.appliers.ViewportCmd(9, value);
		}
		
		/// <summary>
		/// A shortcut that builds the SetViewSizeCmd payload from w and h.
		/// </summary>
		public static genrap.logic.intf.appliers.ViewportCmd mkSetViewSize(int w, int h) {
			return genrap.logic.intf.appliers.ViewportCmd.createSetViewSize(genrap.logic.intf.appliers.SetViewSizeCmd.create(w, h));
		}
		
		/// <summary>
		/// Wraps pnt in a PntOptionWrap first, the same step MyMMIntf.setRewind takes.
		/// </summary>
		public static genrap.logic.intf.appliers.ViewportCmd mkSetRewind(genrap.logic.intf.appliers.PntOption pnt) {
			return genrap.logic.intf.appliers.ViewportCmd.createSetRewind(genrap.logic.intf.appliers.PntOptionWrap.create(pnt));
		}
		
		public static genrap.logic.intf.appliers.ViewportCmd mkUpdate(genrap.logic.intf.types.ELState logic) {
			// Wraps logic in an UpdateCmd, the payload that MyMM.invoke later unwraps with
			// getLogic.
			return genrap.logic.intf.appliers.ViewportCmd.createUpdate(genrap.logic.intf.appliers.UpdateCmd.create(logic));
		}

		public virtual bool isSetLogX() {
			// Only the tag is compared, so for a command made by the create methods exactly one is
			// method returns true.
			return variant == 0;
		}
		
		/// <summary>
		/// Each as method checks its variant first, so calling the wrong accessor throws instead of
		/// failing on the cast.
		/// </summary>
		public virtual long asSetLogX() {
			SchemaException.ensure(this.isSetLogX());
			// The cast relies on createSetLogX having boxed the number as java.lang.Long.
			return ((java.lang.Long)value).longValue();
		}
		
		public virtual bool isSetLogY() {
			return variant == 1;
		}
		
		public virtual long asSetLogY() {
			SchemaException.ensure(this.isSetLogY());
			return ((java.lang.Long)value).longValue();
		}
		
		public virtual bool isSetViewSize() {
			return variant == 2;
		}
		
		public virtual genrap.logic.intf.appliers.SetViewSizeCmd asSetViewSize() {
			SchemaException.ensure(this.isSetViewSize());
			return (genrap.logic.intf.appliers.SetViewSizeCmd)value;
		}
		
		public virtual bool isSetZoom() {
			return variant == 3;
		}
		
		public virtual genrap.logic.intf.appliers.Zoom asSetZoom() {
			SchemaException.ensure(this.isSetZoom());
			return (genrap.logic.intf.appliers.Zoom)value;
		}
		
		public virtual bool isSetUserPage() {
			return variant == 4;
		}
		
		public virtual int asSetUserPage() {
			SchemaException.ensure(this.isSetUserPage());
			return ((java.lang.Integer)value).intValue();
		}
		
		public virtual bool isIncPageNo() {
			return variant == 5;
		}
		
		public virtual int asIncPageNo() {
			SchemaException.ensure(this.isIncPageNo());
			return ((java.lang.Integer)value).intValue();
		}
		
		public virtual bool isShow() {
			return variant == 6;
		}
		
		public virtual genrap.logic.intf.appliers.Zoom asShow() {
			SchemaException.ensure(this.isShow());
			return (genrap.logic.intf.appliers.Zoom)value;
		}
		
		public virtual bool isHide() {
			// There is no asHide, since this case carries no payload.
			return variant == 7;
		}
		
		public virtual bool isSetRewind() {
			return variant == 8;
		}
		
		public virtual genrap.logic.intf.appliers.PntOptionWrap asSetRewind() {
			SchemaException.ensure(this.isSetRewind());
			return (genrap.logic.intf.appliers.PntOptionWrap)value;
		}
		
		public virtual bool isUpdate() {
			return variant == 9;
		}
		
		public virtual genrap.logic.intf.appliers.UpdateCmd asUpdate() {
			SchemaException.ensure(this.isUpdate());
			return (genrap.logic.intf.appliers.UpdateCmd)value;
		}
		
		/// <summary>
		/// Checks only that the variant is one of the known cases and throws otherwise. It reads no
		/// payload.
		/// </summary>
		public virtual void match() {
			if (this.isSetLogX()) {
			}
			else {
				if (this.isSetLogY()) {
				}
				else {
					if (this.isSetViewSize()) {
					}
					else {
						if (this.isSetZoom()) {
						}
						else {
							if (this.isSetUserPage()) {
							}
							else {
								if (this.isIncPageNo()) {
								}
								else {
									if (this.isShow()) {
									}
									else {
										if (this.isHide()) {
										}
										else {
											if (this.isSetRewind()) {
											}
											else {
												if (this.isUpdate()) {
												}
												else {
													// Reached only for a variant outside 0 to 9, which
													// no create method produces; the command itself is
													// passed to errM.
													throw ocean.common.Err.errM(this);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Like match, but it also reads each payload through its accessor, so a payload of the
		/// wrong type fails here.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isSetLogX()) {
				this.asSetLogX();
			}
			else {
				if (this.isSetLogY()) {
					this.asSetLogY();
				}
				else {
					if (this.isSetViewSize()) {
						this.asSetViewSize();
					}
					else {
						if (this.isSetZoom()) {
							this.asSetZoom();
						}
						else {
							if (this.isSetUserPage()) {
								this.asSetUserPage();
							}
							else {
								if (this.isIncPageNo()) {
									this.asIncPageNo();
								}
								else {
									if (this.isShow()) {
										this.asShow();
									}
									else {
										// hide reads nothing, as it has no payload to check.
										if (this.isHide()) {
										}
										else {
											if (this.isSetRewind()) {
												this.asSetRewind();
											}
											else {
												if (this.isUpdate()) {
													this.asUpdate();
												}
												else {
													throw ocean.common.Err.errM(this);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Gives name(payload), or just "hide" for the case with no payload.
		/// </summary>
		public override System.String ToString() {
			if (this.isSetLogX()) {
				// Numbers are appended as decimal text, so createSetLogX(42) prints setLogX(42).
				return new System.Text.StringBuilder().Append("setLogX(").Append(this.asSetLogX()).Append(")").ToString();
			}
			else {
				if (this.isSetLogY()) {
					return new System.Text.StringBuilder().Append("setLogY(").Append(this.asSetLogY()).Append(")").ToString();
				}
				else {
					if (this.isSetViewSize()) {
						// The cast to Object makes Append use the payload's own ToString.
						return new System.Text.StringBuilder().Append("setViewSize(").Append((System.Object)this.asSetViewSize()).Append(")").ToString();
					}
					else {
						if (this.isSetZoom()) {
							return new System.Text.StringBuilder().Append("setZoom(").Append((System.Object)this.asSetZoom()).Append(")").ToString();
						}
						else {
							if (this.isSetUserPage()) {
								return new System.Text.StringBuilder().Append("setUserPage(").Append(this.asSetUserPage()).Append(")").ToString();
							}
							else {
								if (this.isIncPageNo()) {
									return new System.Text.StringBuilder().Append("incPageNo(").Append(this.asIncPageNo()).Append(")").ToString();
								}
								else {
									if (this.isShow()) {
										return new System.Text.StringBuilder().Append("show(").Append((System.Object)this.asShow()).Append(")").ToString();
									}
									else {
										if (this.isHide()) {
											return "hide";
										}
										else {
											if (this.isSetRewind()) {
												return new System.Text.StringBuilder().Append("setRewind(").Append((System.Object)this.asSetRewind()).Append(")").ToString();
											}
											else {
												if (this.isUpdate()) {
													return new System.Text.StringBuilder().Append("update(").Append((System.Object)this.asUpdate()).Append(")").ToString();
												}
												else {
													// An unknown variant throws here through
													// SchemaException, not through the Err helper that
													// match uses.
													throw SchemaException.err();
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.ViewportCmd obj) {
			// Equal when the variants match and the payloads are equal by Equals. Payload-free
			// commands are equal when their variants match.
			return obj != null && (this == obj || (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))));
		}
		
		public override bool Equals(System.Object obj) {
			// A null or non-ViewportCmd argument fails the is test, so the result is false.
			return obj is genrap.logic.intf.appliers.ViewportCmd && this.eq((genrap.logic.intf.appliers.ViewportCmd)obj);
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				// The seed depends only on the variant, for example variant 3 gives 3*(3-76)...
				// 3*(3-79)+1601 = 1373.
				int hash = this.variant * (this.variant - 79) + 1601;
				// Only hide has a null value, so every payload case takes this branch.
				if (this.value != null) {
					System.Object o = this.value;
					// Strings are hashed the Java way, so the result stays the same across runs.
					hash ^= (System.Int32)(o is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
				}
				else {
					// For hide the seed is 7*(7-79)+1601 = 1097, which is then XORed with
					// TYPE_HASH.
					hash ^= TYPE_HASH;
				}
				// A result of 0 is replaced with TYPE_HASH, because 0 marks the cache as empty.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
