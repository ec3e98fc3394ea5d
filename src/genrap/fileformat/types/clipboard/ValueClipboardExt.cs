/*
 * Holds one required ValueTail as an immutable value. Both create and setTail reject a null tail
 * and return a new instance, so an instance never changes after construction except for its cached
 * hash. Equality and hashing defer to the tail. The nested Constr fills the single field step by
 * step through StructConstrImpl: nextFieldConstr opens a ValueTail builder, done closes it and
 * stores the result, and dispose builds the final value. StructTraverserImpl exposes the same
 * field at index 0 for reading.
 */
using ocean;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.cor;
using java.lang;
using com.ms.vjsharp.lang;
namespace genrap
{
	namespace fileformat
	{
		namespace types
		{
			namespace clipboard
			{
				[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class ValueClipboardExt : ImmObject
				{
					public static readonly Schema SCHEMA = new Schema(typeof(ValueClipboardExt));
					public const string /* gen#string-literal */TYPE_NAME = "ValueClipboardExt";
					/// <summary>
					/// Lazily cached hash. 0 means not yet computed, and GetHashCode never stores
					/// 0.
					/// </summary>
					private int hash;
					private readonly ValueTail tail;
					private const int TYPE_HASH = 302041244;
					private ValueClipboardExt(ValueTail tail)
					{
						this.hash = 0;
						this.tail = tail;
					}

					/// <remarks>generated from: create</remarks>
					public static ValueClipboardExt create(ValueTail tail)
					{
						SchemaException.ensure(tail != null);
						return new ValueClipboardExt(tail);
					}

					/// <remarks>generated from: getTail</remarks>
					public virtual ValueTail getTail()
					{
						return tail;
					}

					/// <remarks>generated from: setTail</remarks>
					public virtual ValueClipboardExt setTail(ValueTail tail)
					{
						SchemaException.ensure(tail != null);
						// Builds a new instance instead of changing this one, so the receiver
						// keeps its old tail.
						return new ValueClipboardExt(tail);
					}

					/// <remarks>generated from:  equals</remarks>
					public override bool Equals(object obj)
					{
						return obj is ValueClipboardExt && eq((ValueClipboardExt) obj) ? true : false;
					}

					/// <remarks>generated from: eq</remarks>
					public virtual bool eq(ValueClipboardExt obj)
					{
						if (obj == null)
							return false;
						// The same-reference shortcut skips the tail comparison.
						if (this == obj)
							return true;
						return eqTail(this, (ValueClipboardExt) obj);
					}

					private static bool eqTail(ValueClipboardExt o1, ValueClipboardExt o2)
					{
						ValueTail thisPart = o1.getTail();
						ValueTail thatPart = o2.getTail();
						// Two null tails count as equal and a single null as unequal; otherwise
						// ValueTail.eq decides.
						if (thisPart == null)
						{
							if (thatPart != null)
								return false;
						}
						else if (thatPart == null || !thisPart.eq(thatPart))
							return false;
						return true;
					}

					/// <remarks>generated from: toStringImpl</remarks>
					public override string ToString()
					{
						// Produces the form {tail=X}, where X is whatever the tail's own string
						// form is.
						java.lang.StringBuffer buf = new java.lang.StringBuffer();
						buf.append('{');
						buf.append("tail"+(char)'=');
						buf.append(getTail());
						buf.append('}');
						return buf.ToString();
					}

					/// <remarks>generated from: hashCode</remarks>
					public override int GetHashCode()
					{
						// The hash is computed at most once, on the first call, and reused
						// afterwards.
						if (hash == 0)
						{
							int h = ValueClipboardExt.TYPE_HASH;
							h ^= tail.GetHashCode() + -605646432;
							// If the mix comes out as 0, TYPE_HASH is stored instead. This keeps 0
							// meaning "not computed" and stops the hash from being recomputed on
							// every call.
							hash = h != 0 ? h : ValueClipboardExt.TYPE_HASH;
						}
						return hash;
					}

					/// <remarks>generated from: traverser</remarks>
					public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
					{
						// Exposes this value to schema-driven walkers as a struct with one field.
						return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
					}

					[JavaFlags(25)]
					public static Constr constructor()
					{
						return new Constr();
					}

					// Boilerplate
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					[JavaFlags(4227077)]
					public virtual object /*gen#object*/ MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}

					[JavaFlags(41)]
					public class Constr 
					{
						/// <summary>
						/// Counts fields opened so far: 0 before the tail builder is opened and 1
						/// after.
						/// </summary>
						int next;
						bool isDone;
						/// <summary>
						/// Holds the open ValueTail builder until disposePrevious closes it and
						/// moves its result into tailVal.
						/// </summary>
						ValueTail.Constr tailConstrOrNull; /*nullable*/
						ValueTail tailVal;
						[JavaFlags(0x2)]
						public Constr()
						{
							this.next = 0;
							this.isDone = false;
							this.tailConstrOrNull = null;
						}

						/// <remarks>generated from:  asUntyped</remarks>
						public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
						{
							return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
						}

						/// <remarks>generated from:  dispose</remarks>
						public virtual ValueClipboardExt dispose()
						{
							SchemaException.ensure(isDone);
							// Relies on create to reject a tailVal that was never set.
							return ValueClipboardExt.create(tailVal);
						}

						// Boilerplate
						[JavaFlags(4227077)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public virtual object /*gen#object*/ MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}

						[JavaFlags(4227073)]
						public override string ToString()
						{
							return ObjectImpl.jloToString(this);
						}

						[JavaFlags(32)]
						[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
						[InnerAttribute()]
						public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
						{
							private Constr i_constr;

							/// <remarks>generated from: disposePrevious</remarks>
							private void  disposePrevious()
							{
								// Looks at the most recently opened field. next 0 gives -1,
								// meaning nothing is open yet; next 1 gives 0, so the tail builder
								// is disposed into tailVal and cleared.
								switch (i_constr.next - 1)
								{
									case -1:
										break;
									case 0:
										SchemaException.ensure(i_constr.tailConstrOrNull != null);
										i_constr.tailVal = i_constr.tailConstrOrNull.dispose();
										i_constr.tailConstrOrNull = null;
										break;
									default:
										throw SchemaException.err();
								}
							}

							/// <remarks>generated from:  nextFieldConstr</remarks>
							public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
							{
								disposePrevious();
								// Post-increment: the first call matches case 0 and leaves next at
								// 1. A second call first closes the tail builder and then hits
								// default and throws, since there is only one field.
								switch (i_constr.next++)
								{
									case 0:
										i_constr.tailConstrOrNull = ValueTail.constructor();
										return i_constr.tailConstrOrNull.asUntyped();
									default:
										throw SchemaException.err();
								}
							}

							/// <remarks>generated from:  skipNextOptField</remarks>
							public virtual void  skipNextOptField()
							{
								// The struct has no optional fields, so every call throws after
								// closing any open builder.
								disposePrevious();
								switch (i_constr.next++)
								{
									default:
										throw SchemaException.err();
								}
							}

							/// <remarks>generated from:  skipNextDefField</remarks>
							public virtual void  skipNextDefField()
							{
								// No field has a default value, so this always throws.
								throw SchemaException.err();
							}

							/// <remarks>generated from:  done</remarks>
							public virtual void  done()
							{
								SchemaException.ensure(!i_constr.isDone);
								// Requires that exactly the one field was opened before finishing.
								SchemaException.ensure(i_constr.next == 1);
								// Closes the tail builder. Without this step tailVal stays unset
								// and dispose would fail inside create.
								this.disposePrevious();
								i_constr.isDone = true;
							}

							public StructConstrImpl(Constr a0)
							{
								this.i_constr = a0;
								if (a0 == null)
									ObjectImpl.getClass((object) a0); // nullcheck
							}

							// Boilerplate
							[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
							[JavaFlags(4227077)]
							public virtual object /*gen#object*/ MemberwiseClone()
							{
								ObjectImpl.clone(this);
								return base.MemberwiseClone();
							}

							[JavaFlags(4227073)]
							public override string ToString()
							{
								return ObjectImpl.jloToString(this);
							}

						} // StructConstrImpl
					} // Constr
					[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
					[JavaFlags(32)]
					[InnerAttribute()]
					public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
					{
						private ValueClipboardExt i_traversee;

						/// <remarks>generated from:  tryGetField</remarks>
						public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
						{
							switch (fieldIndex)
							{
								case 0:
									// Index 0 is the only field; any other index falls through to
									// the throw below.
									return i_traversee.getTail().traverser();
							}
							throw SchemaException.err();
						}

						/// <remarks>generated from:  isDefault</remarks>
						public virtual bool isDefault(int fieldIndex)
						{
							// No field has a default, so every index reports false.
							return false;
						}

						public StructTraverserImpl(ValueClipboardExt a0)
						{
							this.i_traversee = a0;
							if (a0 == null)
								ObjectImpl.getClass((object) a0); // nullcheck
						}

						// Boilerplate
						[JavaFlags(4227077)]
						[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
						public virtual object /*gen#object*/ MemberwiseClone()
						{
							ObjectImpl.clone(this);
							return base.MemberwiseClone();
						}

						[JavaFlags(4227073)]
						public override string ToString()
						{
							return ObjectImpl.jloToString(this);
						}

					} // StructTraverserImpl
				}
			} // namespace
		} // namespace
	} // namespace
} // namespace
