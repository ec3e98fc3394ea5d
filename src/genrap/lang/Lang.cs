/*
 * Holds one immutable record of four fields, an int variant and three non-null strings, and links
 * it to the schema runtime in both directions. Instances come only from create, and each setter
 * repeats create's null check and builds a fresh object instead of changing this one. Equality
 * compares all four fields in order, and the hash is computed once and cached. The nested Constr
 * assembles a Lang field by field through the untyped StructConstr interface in the fixed order
 * variant, short name, name, menu name. FieldTraverser reads the same four fields back by that
 * same index order.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.lang
{
    public class Lang : ImmObject
    {
        //Schema variant generated in 'DataTypesCSharpAssoc' generator
        private const int TYPE_HASH = 2360846;
        /// <summary>
        /// Schema descriptor built from this type's runtime Type; being static, it is shared by
        /// every instance.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(Lang));
        public const String TYPE_NAME = "Lang";
        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so once set it
        /// is not recomputed.
        /// </summary>
        private int hash;
        private readonly int langVariant;
        private readonly String shortName;
        private readonly String langName;
        private readonly String appMenuName;
        /// <summary>
        /// Private, so every instance goes through create or a setter, and both check the three
        /// strings for null first.
        /// </summary>
        private  Lang(int langVariant, String shortName, String langName, String appMenuName)
        {
            this.hash = 0;
            this.langVariant = langVariant;
            this.shortName = shortName;
            this.langName = langName;
            this.appMenuName = appMenuName;
        }
        //### fragment proxy_cons 0 begin
        //constructor proxy 
        public static Lang create(int langVariant, String shortName, String langName, String appMenuName)
        {
            // An int has no null state, so this check always passes; only the three string checks
            // below can fail.
            SchemaException.ensure(true); //this ensures langVariant;
            SchemaException.ensure(shortName != null);
            SchemaException.ensure(langName != null);
            SchemaException.ensure(appMenuName != null);
            // Reached only when all three strings are non-null, so every Lang built here has
            // non-null strings.
            return new Lang(langVariant, shortName, langName, appMenuName);
        }
        //### fragment proxy_cons 0 end
        //### fragment get 0 begin
        //getter
        public virtual int getLangVariant()
        {
            return this.langVariant;
        }
        //getter
        public virtual String getShortName()
        {
            return this.shortName;
        }
        //getter
        public virtual String getLangName()
        {
            return this.langName;
        }
        //getter
        public virtual String getAppMenuName()
        {
            return this.appMenuName;
        }
        //### fragment get 0 end
        //### fragment set 0 begin
        //setter
        public virtual Lang setLangVariant(int langVariant)
        {
            SchemaException.ensure(true); //this ensures langVariant;
            // Returns a new record that differs only in langVariant; this instance is left as it
            // was, so existing references and its cached hash stay valid.
            return new Lang(langVariant, this.shortName, this.langName, this.appMenuName);
        }
        //setter 
        public virtual Lang setShortName(String shortName)
        {
            // Same non-null rule as create, so a setter cannot produce a record that create would
            // reject.
            SchemaException.ensure(shortName != null);
            return new Lang(this.langVariant, shortName, this.langName, this.appMenuName);
        }
        //setter 
        public virtual Lang setLangName(String langName)
        {
            SchemaException.ensure(langName != null);
            return new Lang(this.langVariant, this.shortName, langName, this.appMenuName);
        }
        //setter 
        public virtual Lang setAppMenuName(String appMenuName)
        {
            SchemaException.ensure(appMenuName != null);
            return new Lang(this.langVariant, this.shortName, this.langName, appMenuName);
        }
        //### fragment set 0 end
        //### fragment eq 0 begin
        //equals from java.lang.Object
        public override bool Equals(System.Object obj)
        {
            // The type test comes first, so null or an object of another type yields false without
            // reaching eq.
            return (obj is Lang) && this.eq((Lang) obj);
        }
        //eq implements RECORD equality
        public virtual bool eq(Lang obj)
        {
            if (obj == null)
                return false;
            // Same reference means same fields, so the field comparison is skipped.
            if (this == obj)
                return true;
            // Fields are compared in declaration order and && stops at the first mismatch; for
            // example, two records that differ in langVariant never compare their strings.
            return (((Lang.eqLangVariant(this, obj) && Lang.eqShortName(this, obj)) && Lang.eqLangName(this, obj)) && Lang.eqAppMenuName(this, obj));
        }
        //field eq from impl RECORD equality
        private static bool eqLangVariant(Lang o1, Lang o2)
        {
            int val1;
            int val2;
            val1 = o1.getLangVariant();
            val2 = o2.getLangVariant();
            return (val1 == val2);
        }
        //field eq from impl RECORD equality
        private static bool eqShortName(Lang o1, Lang o2)
        {
            String val1;
            String val2;
            val1 = o1.getShortName();
            val2 = o2.getShortName();
            // Two nulls count as equal and one null as unequal; create rejects nulls, so for built
            // instances this always reaches String.Equals, an ordinal, case-sensitive comparison.
            if (val1 == null)
                return (val2 == null);
            return (val2 != null) && val1.Equals(val2);
        }
        //field eq from impl RECORD equality
        private static bool eqLangName(Lang o1, Lang o2)
        {
            String val1;
            String val2;
            val1 = o1.getLangName();
            val2 = o2.getLangName();
            if (val1 == null)
                return (val2 == null);
            return (val2 != null) && val1.Equals(val2);
        }
        //field eq from impl RECORD equality
        private static bool eqAppMenuName(Lang o1, Lang o2)
        {
            String val1;
            String val2;
            val1 = o1.getAppMenuName();
            val2 = o2.getAppMenuName();
            if (val1 == null)
                return (val2 == null);
            return (val2 != null) && val1.Equals(val2);
        }
        //### fragment eq 0 end
        //### fragment String 0 begin
        public override String ToString()
        {
            StringBuilder val1;
            // Produces text such as {langVariant=1, shortName=a, langName=b, appMenuName=c}, with
            // the strings appended as they are, without quotes.
            val1 = new StringBuilder();
            val1.Append("{");
            val1.Append("langVariant=");
            val1.Append(this.getLangVariant());
            val1.Append(", ");
            val1.Append("shortName=");
            val1.Append(this.getShortName());
            val1.Append(", ");
            val1.Append("langName=");
            val1.Append(this.getLangName());
            val1.Append(", ");
            val1.Append("appMenuName=");
            val1.Append(this.getAppMenuName());
            val1.Append("}");
            return val1.ToString();
        }
        //### fragment String 0 end
        //### fragment HashCode 0 begin
        public override int GetHashCode()
        {
            int val1;
            // 0 marks the cache as unset, so the fields are hashed only on the first call; every
            // field is readonly, so the cached value cannot go stale.
            if (this.hash == 0)
            {
                val1 = Lang.TYPE_HASH;
                // Each field's hash gets its own offset before the XOR, so the same value placed
                // in different fields adds different bits.
                val1 ^= this.langVariant + 882947943;
                val1 ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.shortName) + -1264498217;
                val1 ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.langName) + 1180831465;
                val1 ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.appMenuName) + -359697797;
                // A result of exactly 0 would look unset and be recomputed on every call, so it is
                // replaced with TYPE_HASH.
                this.hash = val1 != 0 ? val1 : Lang.TYPE_HASH;
            }
            return this.hash;
        }
        //### fragment HashCode 0 end
        //### fragment traverser_decl 0 begin
        public virtual SchemaTraverser traverser()
        {
            // The traverser reads this instance through FieldTraverser; it does not copy the
            // fields.
            return new SchemaTraverser(new Lang.FieldTraverser(this));
        }
        //### fragment traverser_decl 0 end
        //### fragment constr_decl 0 begin
        public static Lang.Constr constructor()
        {
            // Each call returns a new builder with no fields started.
            return new Lang.Constr();
        }
        //### fragment constr_decl 0 end
        //### fragment constr_init 0 begin
        public class Constr
        {
            /// <summary>
            /// Count of fields started through nextFieldConstr, from 0 to 4; next - 1 is the index
            /// of the field whose value is still held by its sub-builder.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Per-field sub-builders; each is non-null only from the call that starts its field
            /// until disposePrevious takes its value and clears it.
            /// </summary>
            private SimpleConstr langVariantConstrOrNull;
            private SimpleConstr shortNameConstrOrNull;
            private SimpleConstr langNameConstrOrNull;
            private SimpleConstr appMenuNameConstrOrNull;
            /// <summary>
            /// Collected field values, filled in as each sub-builder is disposed; dispose passes
            /// them to create, which rejects any string still null.
            /// </summary>
            private int langVariantVal;
            private String shortNameVal;
            private String langNameVal;
            private String appMenuNameVal;
            //### fragment ctor_init 0 begin
            //constructor initiator for a ctor 
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.langVariantConstrOrNull = null;
                this.shortNameConstrOrNull = null;
                this.langNameConstrOrNull = null;
                this.appMenuNameConstrOrNull = null;
            }
            //### fragment ctor_init 0 end
            //### fragment asUntyped define 0 begin
            public virtual UntypedConstr asUntyped()
            {
                // FieldConstr shares this builder's state through its owner reference, so values
                // supplied through the untyped view end up in these fields.
                return new UntypedConstr(new Lang.Constr.FieldConstr(this));
            }
            //### fragment asUntyped define 0 end
            //### fragment dispose define 0 begin
            public virtual Lang dispose()
            {
                // Allowed only after done has collected the last field; Lang.create then checks
                // the three strings for null again.
                SchemaException.ensure(this.isDone);
                return Lang.create(this.langVariantVal, this.shortNameVal, this.langNameVal, this.appMenuNameVal);
            }
            //### fragment dispose define 0 end
            public class FieldConstr : StructConstr
            {
                private Lang.Constr owner;
                //### fragment disposePrevious define 0 begin
                private void disposePrevious()
                {
                    // Collects the value of the field started by the previous call. Example: with
                    // next == 2, case 1 disposes the shortName sub-builder, reads it with asString
                    // and clears it; next == 0 gives -1, meaning no field has been started yet.
                    switch (this.owner.next - 1)
                    {
                        case -1:
                        {
                            break;
                        }
                        case 0:
                        {
                            // The sub-builder must exist; nextFieldConstr creates it for this same
                            // index.
                            SchemaException.ensure(this.owner.langVariantConstrOrNull != null);
                            this.owner.langVariantVal = this.owner.langVariantConstrOrNull.dispose().asInt();
                            // Clearing it records that this field's value has already been taken.
                            this.owner.langVariantConstrOrNull = null;
                            break;
                        }
                        case 1:
                        {
                            SchemaException.ensure(this.owner.shortNameConstrOrNull != null);
                            this.owner.shortNameVal = this.owner.shortNameConstrOrNull.dispose().asString();
                            this.owner.shortNameConstrOrNull = null;
                            break;
                        }
                        case 2:
                        {
                            SchemaException.ensure(this.owner.langNameConstrOrNull != null);
                            this.owner.langNameVal = this.owner.langNameConstrOrNull.dispose().asString();
                            this.owner.langNameConstrOrNull = null;
                            break;
                        }
                        case 3:
                        {
                            SchemaException.ensure(this.owner.appMenuNameConstrOrNull != null);
                            this.owner.appMenuNameVal = this.owner.appMenuNameConstrOrNull.dispose().asString();
                            this.owner.appMenuNameConstrOrNull = null;
                            break;
                        }
                        default:
                        {
                            // Reached once next has gone past 4, for example after a fifth
                            // nextFieldConstr call has been rejected.
                            throw SchemaException.err();
                        }
                    }
                }
                //### fragment disposePrevious define 0 end
                //### fragment nextFieldConstr define 0 begin
                //implements StructConstr.nextFieldConstr()
                public virtual UntypedConstr nextFieldConstr()
                {
                    // The pending field must be collected before next changes, because
                    // disposePrevious reads next - 1.
                    this.disposePrevious();
                    // Post-increment: the switch sees the index of the field being started while
                    // next already counts it. Example: on the third call next goes from 2 to 3 and
                    // case 2 starts langName; a fifth call reaches default and throws.
                    switch (this.owner.next++)
                    {
                        case 0:
                        {
                            // The sub-builder is kept in the owner so that the next call or done
                            // can dispose it, and it is returned wrapped for the caller to fill.
                            this.owner.langVariantConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.langVariantConstrOrNull);
                        }
                        case 1:
                        {
                            this.owner.shortNameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.shortNameConstrOrNull);
                        }
                        case 2:
                        {
                            this.owner.langNameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.langNameConstrOrNull);
                        }
                        case 3:
                        {
                            this.owner.appMenuNameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.appMenuNameConstrOrNull);
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                //### fragment nextFieldConstr define 0 end
                //### fragment skipNextOptField define 0 begin
                //implements StructConstr.skipNextOptField()
                public virtual void skipNextOptField()
                {
                    // Every field of this record is required, so any attempt to skip one ends in
                    // SchemaException.err().
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }
                //### fragment skipNextOptField define 0 end
                //### fragment skipNextDefField define 0 begin
                //implements StructConstr.skipNextDefField()
                public virtual void skipNextDefField()
                {
                    // No field has a default value, so this path always throws.
                    throw SchemaException.err();
                }
                //### fragment skipNextDefField define 0 end
                //### fragment done define 0 begin
                //implements StructConstr.done()
                public virtual void done()
                {
                    // done may run only once, and only after all four fields were started;
                    // appMenuName is still pending at that point and is collected here.
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 4);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                //### fragment done define 0 end
                public FieldConstr(Lang.Constr outer)
                {
                    this.owner = outer;
                }
            }
        }
        //### fragment constr_init 0 end
        //### fragment traverser_impl 0 begin
        public class FieldTraverser : StructTraverser
        {
            private Lang owner;
            //### fragment tryGetField define 0 begin
            //implements StructTraverser.tryGetField()
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                // Indices follow the construction order: 0 langVariant, 1 shortName, 2 langName, 3
                // appMenuName; each value is wrapped in a SimpleVal, and any other index throws
                // instead of returning null.
                switch (fieldIndex)
                {
                    //implements tryGetField(fieldIndex) 
                    case 0:
                    {
                        return new SchemaTraverser(SimpleVal.createInt(this.owner.getLangVariant()));
                    }
                    //implements tryGetField(fieldIndex) 
                    case 1:
                    {
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getShortName()));
                    }
                    //implements tryGetField(fieldIndex) 
                    case 2:
                    {
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getLangName()));
                    }
                    //implements tryGetField(fieldIndex) 
                    case 3:
                    {
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getAppMenuName()));
                    }
                    default:
                    {
                        throw SchemaException.err();
                    }
                }
            }
            //### fragment tryGetField define 0 end
            //### fragment isDefault define 0 begin
            //implements StructTraverser.isDefault()
            public virtual bool isDefault(int fieldIndex)
            {
                // No field has a default, so every index reports false, in line with
                // skipNextDefField always throwing.
                return false;
            }
            //### fragment isDefault define 0 end
            //### fragment outer_con 0 begin
            public FieldTraverser(Lang outer)
            {
                this.owner = outer;
            }
            //### fragment outer_con 0 end
        }
        //### fragment traverser_impl 0 end
    }
    //### fragment Lang 0 end
}
