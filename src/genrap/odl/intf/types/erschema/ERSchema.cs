/*
 * Holds an immutable value made of three parts: entity definitions, relationship definitions and
 * function definitions. The constructor is private, so outside code gets instances only from
 * create, which requires each part to be non-null. Each setX method returns a new instance with
 * one part replaced and the other two shared by reference, leaving the receiver as it was. Equals
 * narrows to eq, which compares the three parts through their own eq methods. The hash is computed
 * on first use and cached in a mutable field, the only state that changes after construction.
 */
namespace genrap.odl.intf.types.erschema
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;


    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ERSchema : ImmObject
    {
        private readonly EntityDefs entities;

        private readonly FunctionDefs functions;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; that is why GetHashCode never stores 0 as a
        /// finished result.
        /// </summary>
        private int hash;

        private readonly RelationshipDefs rels;

        /// <summary>
        /// Seed of the hash, and the value stored when the mixed result is 0. GetHashCode below
        /// writes the same literal instead of naming this constant.
        /// </summary>
        private const int TYPE_HASH = -2068433746;

        /// <summary>
        /// Stores the parts as given, with no checks; validation happens in create and in the
        /// setters.
        /// </summary>
        private ERSchema(EntityDefs entities, RelationshipDefs rels, FunctionDefs functions)
        {
            this.hash = 0;
            this.entities = entities;
            this.rels = rels;
            this.functions = functions;
        }

        /// <summary>
        /// Each part goes through SchemaException.ensure in the order entities, rels, functions.
        /// The num flag is 1 only when the part is non-null, and the constructor runs after all
        /// three checks.
        /// </summary>
        public static ERSchema create(EntityDefs entities, RelationshipDefs rels, FunctionDefs functions)
        {
            int num;
            if (entities == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            if (rels == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            if (functions == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ERSchema(entities, rels, functions);
        }

        public virtual EntityDefs getEntities()
        {
            return this.entities;
        }

        public virtual RelationshipDefs getRels()
        {
            return this.rels;
        }

        public virtual FunctionDefs getFunctions()
        {
            return this.functions;
        }

        /// <summary>
        /// The new schema shares rels and functions by reference. Its hash starts at 0, so it is
        /// computed again rather than copied from the receiver.
        /// </summary>
        public virtual ERSchema setEntities(EntityDefs entities)
        {
            int num;
            if (entities == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ERSchema(entities, this.rels, this.functions);
        }

        public virtual ERSchema setRels(RelationshipDefs rels)
        {
            int num;
            if (rels == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ERSchema(this.entities, rels, this.functions);
        }

        public virtual ERSchema setFunctions(FunctionDefs functions)
        {
            int num;
            if (functions == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ERSchema(this.entities, this.rels, functions);
        }

        /// <summary>
        /// The type test comes before the cast, so a null or non-ERSchema argument yields false
        /// without reaching eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            int num;
            if ((obj is ERSchema) && this.eq((ERSchema) obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true, both without comparing
        /// parts. Otherwise all three parts must match; they are checked left to right, and the
        /// check stops at the first mismatch.
        /// </summary>
        public virtual bool eq(ERSchema obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            int num;
            if (eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Two null parts count as equal, exactly one null part as unequal, and otherwise
        /// EntityDefs.eq decides. eqRels and eqFunctions apply the same rule to their own parts.
        /// </summary>
        private static bool eqEntities(ERSchema o1, ERSchema o2)
        {
            EntityDefs entities = o1.getEntities();
            EntityDefs defs2 = o2.getEntities();
            int num;
            if (entities == null)
            {
                if (defs2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((defs2 != null) && entities.eq(defs2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        private static bool eqRels(ERSchema o1, ERSchema o2)
        {
            RelationshipDefs rels = o1.getRels();
            RelationshipDefs defs2 = o2.getRels();
            int num;
            if (rels == null)
            {
                if (defs2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((defs2 != null) && rels.eq(defs2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        private static bool eqFunctions(ERSchema o1, ERSchema o2)
        {
            FunctionDefs functions = o1.getFunctions();
            FunctionDefs defs2 = o2.getFunctions();
            int num;
            if (functions == null)
            {
                if (defs2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((defs2 != null) && functions.eq(defs2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Produces {entities=..., rels=..., functions=...}, with each part rendered by its own
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("entities=");
            buffer.append((object) this.getEntities());
            buffer.append(", ");
            buffer.append("rels=");
            buffer.append((object) this.getRels());
            buffer.append(", ");
            buffer.append("functions=");
            buffer.append((object) this.getFunctions());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// XORs the seed with each part's hash plus a fixed offset for that part. If the XOR comes
        /// out 0, the seed -2068433746 is stored instead, so the 0 marker keeps meaning "not
        /// computed". Computing this hash also fills the caches of any parts that cache their own
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = -2068433746;
                // Each part is dereferenced without a null check, which relies on create and the
                // setters having required non-null parts.
                num ^= this.entities.GetHashCode() + 693468433;
                num ^= this.rels.GetHashCode() + -605702070;
                num ^= this.functions.GetHashCode() + 623148107;
                this.hash = (num != 0) ? num : -2068433746;
            }
            return this.hash;
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The returned object is the shallow copy from base.MemberwiseClone, so it shares the
            // three parts and copies the current cached hash value.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
