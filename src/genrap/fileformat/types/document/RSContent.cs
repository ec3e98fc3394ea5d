/*
 * RSContent is an immutable value holding three parts, a modifier array, links and elements, none
 * of which may be null when it is built through create or a setter. Changes never alter an
 * instance; each setter returns a fresh copy with one part replaced. Equality compares the three
 * parts with their own eq, and the hash code is computed once and cached. Constr assembles an
 * instance incrementally: its FieldConstr must visit fields 0, 1 and 2 in order, and only links
 * may be skipped, taking the EMPTY default. FieldTraverser exposes the same three parts by the
 * same indices for generic schema walkers.
 */
using genrap.fileformat.types.document;
using schema.runtime;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.names;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{


    public  class RSContent : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSContent));

        public const string TYPE_NAME = "RSContent";
        /// <summary>
        /// Seed for GetHashCode, and the substitute stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -941824264;

        /// <summary>
        /// Cached hash; zero means it has not been computed yet. A new instance, including one
        /// returned by a setter, always starts at zero.
        /// </summary>
        private int hash;
        private readonly RSContentModifierArray contentModifiers;
        private readonly RSContentLinks links;
        private readonly RSContentElems elems;
        /// <summary>
        /// Value given to links when the constructor skips field 1, and the value
        /// FieldTraverser.isDefault compares against.
        /// </summary>
        private static readonly RSContentLinks DEFAULT_LINKS_VALUE = RSContentLinks.EMPTY;
        /// <summary>
        /// Performs no checks itself, so create and the setters must validate arguments before
        /// calling it.
        /// </summary>
        private RSContent(RSContentModifierArray contentModifiers, RSContentLinks links, RSContentElems elems)
        {
            hash = 0;
            this.contentModifiers = contentModifiers;
            this.links = links;
            this.elems = elems;
        }

        /// <summary>
        /// Each argument is checked against null by reference with SchemaException.ensure before
        /// the instance is made, so every instance built here has three non-null parts.
        /// </summary>
        public static RSContent create(RSContentModifierArray contentModifiers, RSContentLinks links, RSContentElems elems)
        {
            schema.runtime.err.SchemaException.ensure(!ValueSemantics.ByRef.eq(contentModifiers,null));
            schema.runtime.err.SchemaException.ensure(!ValueSemantics.ByRef.eq(links,null));
            schema.runtime.err.SchemaException.ensure(!ValueSemantics.ByRef.eq(elems,null));
            return new RSContent(contentModifiers, links, elems);
        }

        public virtual RSContentModifierArray getContentModifiers()
        {
            return contentModifiers;
        }

        public virtual RSContentLinks getLinks()
        {
            return links;
        }

        public virtual RSContentElems getElems()
        {
            return elems;
        }

        /// <summary>
        /// The receiver is unchanged; the copy keeps the other two parts by reference and computes
        /// its own hash later.
        /// </summary>
        public virtual RSContent setContentModifiers(RSContentModifierArray contentModifiers)
        {
            schema.runtime.err.SchemaException.ensure(!ValueSemantics.ByRef.eq(contentModifiers,null));
            return new RSContent(contentModifiers, this.links, this.elems);
        }

        public virtual RSContent setLinks(RSContentLinks links)
        {
            schema.runtime.err.SchemaException.ensure(!ValueSemantics.ByRef.eq(links,null));
            return new RSContent(this.contentModifiers, links, this.elems);
        }

        public virtual RSContent setElems(RSContentElems elems)
        {
            schema.runtime.err.SchemaException.ensure(!ValueSemantics.ByRef.eq(elems,null));
            return new RSContent(this.contentModifiers, this.links, elems);
        }
        /// <summary>
        /// A null or non-RSContent argument fails the type test and yields false without reaching
        /// eq.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return (obj is RSContent && eq((RSContent) obj));
        }

        /// <summary>
        /// Null gives false and the same reference gives true without comparing fields; otherwise
        /// all three parts must match, checked in field order and stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(RSContent obj)
        {
            if (ValueSemantics.ByRef.eq(obj,null))
                return false;
            if (ValueSemantics.ByRef.eq(this,obj))
                return true;
            return eqContentModifiers(this, obj) && eqLinks(this, obj) && eqElems(this, obj);
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal; otherwise the part's own eq
        /// decides. The same pattern is used for links and elems below.
        /// </summary>
        private static bool eqContentModifiers(RSContent o1, RSContent o2)
        {
            RSContentModifierArray v1 = o1.getContentModifiers();
            RSContentModifierArray v2 = o2.getContentModifiers();
            if (v1 == null)
                return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        private static bool eqLinks(RSContent o1, RSContent o2)
        {
            RSContentLinks v1 = o1.getLinks();
            RSContentLinks v2 = o2.getLinks();
            if (v1 == null)
                return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        private static bool eqElems(RSContent o1, RSContent o2)
        {
            RSContentElems v1 = o1.getElems();
            RSContentElems v2 = o2.getElems();
            if (v1 == null)
                return v2 == null;
            return v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Produces text of the form {contentModifiers=..., links=..., elems=...}, with each part
        /// rendered by StringBuffer.append of an object.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer _dh_sb = new StringBuffer();
            _dh_sb.append((System.String)"{");
            _dh_sb.append((System.String)"contentModifiers=");
            _dh_sb.append((System.Object)getContentModifiers());
            _dh_sb.append((System.String)", ");
            _dh_sb.append((System.String)"links=");
            _dh_sb.append((System.Object)getLinks());
            _dh_sb.append((System.String)", ");
            _dh_sb.append((System.String)"elems=");
            _dh_sb.append((System.Object)getElems());
            _dh_sb.append((System.String)"}");
            return _dh_sb.ToString();
        }

        /// <summary>
        /// Relies on all three parts being non-null, as create guarantees. If the XOR mix happens
        /// to be zero, TYPE_HASH is stored instead, so zero keeps meaning "not yet computed" and
        /// the work is not repeated on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (contentModifiers.GetHashCode() + 50012499);
                h ^= (links.GetHashCode() - 1602315159);
                h ^= (elems.GetHashCode() - 1608699020);
                hash = ((h == 0) ? TYPE_HASH : h);
            }
            return hash;
        }
        /// <summary>
        /// Walking is delegated to a FieldTraverser bound to this instance.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new RSContent.FieldTraverser(this));
        }

        /// <summary>
        /// Builder state: next is the index of the field to be started next. Each ...ConstrOrNull
        /// holds the sub-builder of the field in progress until disposePrevious turns it into the
        /// matching ...Val.
        /// </summary>
        public class Constr
        {
            private int next;
            private bool isDone;
            private RSContentModifierArray.Constr contentModifiersConstrOrNull;
            private RSContentLinks.Constr linksConstrOrNull;
            private RSContentElems.Constr elemsConstrOrNull;
            private RSContentModifierArray contentModifiersVal;
            private RSContentLinks linksVal;
            private RSContentElems elemsVal;

            public Constr()
            {
                next = 0;
                isDone = false;
                contentModifiersConstrOrNull = null;
                linksConstrOrNull = null;
                elemsConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new RSContent.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Valid only after FieldConstr.done has run; the collected values then pass through
            /// create, which checks them for null again.
            /// </summary>
            public virtual RSContent dispose()
            {
                schema.runtime.err.SchemaException.ensure(isDone);
                return RSContent.create(contentModifiersVal, linksVal, elemsVal);
            }
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                private Constr owner;
                /// <summary>
                /// Finishes the field at index next - 1. For example, after the links builder has
                /// been handed out, next is 2, so the following call runs case 1 and stores
                /// linksVal. Case -1 covers the first call, when no field has been started. Fields
                /// 0 and 2 require a sub-builder, but field 1 may have none because
                /// skipNextDefField sets linksVal directly.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        case -1:
                            {
                                break;
                            }

                        case 0:
                            {
                                schema.runtime.err.SchemaException.ensure(!ValueSemantics.ByRef.eq(owner.contentModifiersConstrOrNull, null));
                                owner.contentModifiersVal = owner.contentModifiersConstrOrNull.dispose();
                                owner.contentModifiersConstrOrNull = null;
                                break;
                            }

                        case 1:
                            {
                                if (!ValueSemantics.ByRef.eq(owner.linksConstrOrNull, null))
                                {
                                    owner.linksVal = owner.linksConstrOrNull.dispose();
                                    owner.linksConstrOrNull = null;
                                }
                                break;
                            }

                        case 2:
                            {
                                schema.runtime.err.SchemaException.ensure(!ValueSemantics.ByRef.eq(owner.elemsConstrOrNull, null));
                                owner.elemsVal = owner.elemsConstrOrNull.dispose();
                                owner.elemsConstrOrNull = null;
                                break;
                            }

                        default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }

                    }
                }

                /// <summary>
                /// Finishes the previous field first, then hands out a fresh sub-builder for the
                /// current index and advances next past it. Any index past 2 raises a
                /// SchemaException.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    switch (owner.next++)
                    {
                        case 0:
                            {
                                owner.contentModifiersConstrOrNull = RSContentModifierArray.constructor();
                                return owner.contentModifiersConstrOrNull.asUntyped();
                            }

                        case 1:
                            {
                                owner.linksConstrOrNull = RSContentLinks.constructor();
                                return owner.linksConstrOrNull.asUntyped();
                            }

                        case 2:
                            {
                                owner.elemsConstrOrNull = RSContentElems.constructor();
                                return owner.elemsConstrOrNull.asUntyped();
                            }

                        default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }

                    }
                }

                /// <summary>
                /// No field of this type is optional, so after finishing the previous field and
                /// advancing, this always ends by throwing.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    owner.next++;
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Only index 1 has a default. Skipping it stores EMPTY in linksVal without
                /// creating a sub-builder, which is why disposePrevious tolerates a null links
                /// builder.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    disposePrevious();
                    switch (owner.next++)
                    {
                        case 1:
                            {
                                owner.linksVal = RSContent.DEFAULT_LINKS_VALUE;
                                break;
                            }

                        default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }

                    }
                }

                /// <summary>
                /// May run once, only after all three fields have been started or skipped (next ==
                /// 3). It then finishes the last field, elems, and sets isDone so that dispose can
                /// build the instance.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(((owner.isDone == false)));
                    schema.runtime.err.SchemaException.ensure(owner.next == 3);
                    disposePrevious();
                    owner.isDone = true;
                }

                public FieldConstr(RSContent.Constr owner)
                {
                    this.owner = owner;
                }

            }
        }

        public static Constr constructor()
        {
            return new Constr();
        }
        /// <summary>
        /// Field indices match the order Constr uses: 0 is contentModifiers, 1 is links and 2 is
        /// elems.
        /// </summary>
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            private RSContent content;
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        {
                            return content.getContentModifiers().traverser();
                        }

                    case 1:
                        {
                            return content.getLinks().traverser();
                        }

                    case 2:
                        {
                            return content.getElems().traverser();
                        }

                    default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }

                }
            }

            /// <summary>
            /// Only links can be default: index 1 reports true when its value equals EMPTY by eq,
            /// and every other index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 1:
                        {
                            RSContentLinks value = content.getLinks();
                            if (RSContent.DEFAULT_LINKS_VALUE == null)
                                return value == null;
                            return value != null && RSContent.DEFAULT_LINKS_VALUE.eq(value);
                        }

                }
                return false;
            }

            public FieldTraverser(RSContent content)
            {
                this.content = content;
            }

        }
    }
}
