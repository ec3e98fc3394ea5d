/*
 * Represents a record with a single required string field, key, and connects it to the schema
 * runtime. Instances come from create or setKey, both of which reject a null key, and equality and
 * the cached hash depend only on that key. The nested Constr is filled field by field through
 * StructConstrImpl: nextFieldConstr opens a SimpleConstr for field 0, and the string is read from
 * it when the next step or done runs. dispose then builds the record through create.
 * StructTraverserImpl exposes the key as field 0 and reports no field as default.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using ocean.common;


namespace genrap
{
    namespace fileformat
    {
        namespace ui
        {
            public class ActionNonAvailableCondition : ImmObject
            {
                public const String TYPE_NAME = "ActionNonAvailableCondition";
                private const int TYPE_HASH = -1602348727;
                public static readonly Schema SCHEMA = GeneratedSchema.SCHEMA.getSchemaForType(TYPE_NAME);
                /// <summary>
                /// Lazy hash cache; zero means not yet computed.
                /// </summary>
                private int hash;

                private readonly String key;

                private ActionNonAvailableCondition(String key)
                {
                    this.hash = 0;
                    this.key = key;
                }

                public static ActionNonAvailableCondition create(String key)
                {
                    SchemaException.ensure(key != null);
                    return new ActionNonAvailableCondition(key);
                }

                public /*virtual*/ String getKey()
                {
                    return key;
                }

                /// <summary>
                /// Builds a fresh record from the given key alone; the receiver keeps its own key,
                /// since key is its only field.
                /// </summary>
                public /*virtual*/ ActionNonAvailableCondition setKey(String key)
                {
                    SchemaException.ensure(key != null);
                    return new ActionNonAvailableCondition(key);
                }

                public  override bool Equals(Object obj)
                {
                    return obj is ActionNonAvailableCondition && eq((ActionNonAvailableCondition)obj);
                }

                public /*virtual*/ bool eq(ActionNonAvailableCondition obj)
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    // Returns true at once for the same reference; otherwise the keys are compared
                    // with a null-aware string equality.
                    return this == obj || eqKey(this, obj);
                }

                private static bool eqKey(ActionNonAvailableCondition o1, ActionNonAvailableCondition o2)
                {
                    var v1 = o1.getKey();
                    var v2 = o2.getKey();
                    return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
                }

                public  override String ToString()
                {
                    var sb = new StringBuilder();
                    sb.Append("{");
                    sb.Append("key=");
                    sb.Append(getKey());
                    sb.Append("}");
                    return sb.ToString();
                }

                /// <summary>
                /// On the first call computes TYPE_HASH XOR (key hash + 1227380495) and caches it;
                /// a zero result is swapped for TYPE_HASH so the cache check keeps working. key is
                /// non-null here because create and setKey both check it.
                /// </summary>
                public  override int GetHashCode()
                {
                    if (hash == 0)
                    {
                        var h = TYPE_HASH;
                        h ^= key.GetHashCode() + 1227380495;
                        hash = h != 0 ? h : TYPE_HASH;
                    }
                    return hash;
                }

                public /*virtual*/ SchemaTraverser traverser()
                {
                    return new SchemaTraverser(new StructTraverserImpl(this));
                }

                public static Constr constructor()
                {
                    return new Constr();
                }

                public class Constr
                {
                    /// <summary>
                    /// Number of fields started so far; next - 1 is the field whose constructor is
                    /// still pending.
                    /// </summary>
                    private int next = 0;

                    private bool isDone = false;

                    private SimpleConstr keyConstrOrNull = null;

                    /// <summary>
                    /// Holds the key string once disposePrevious has finished field 0.
                    /// </summary>
                    private String keyVal;

                    public /*virtual*/ UntypedConstr asUntyped()
                    {
                        return new UntypedConstr(new StructConstrImpl(this));
                    }

                    /// <summary>
                    /// Fails until done has run; create then repeats the non-null check on the
                    /// collected key.
                    /// </summary>
                    public /*virtual*/ ActionNonAvailableCondition dispose()
                    {
                        SchemaException.ensure(isDone);
                        return ActionNonAvailableCondition.create(keyVal);
                    }

                    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                    internal class StructConstrImpl : StructConstr
                    {
                        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                        private readonly ActionNonAvailableCondition.Constr owner;

                        /// <summary>
                        /// Finishes the pending field: with next at 0 nothing is pending, and with
                        /// next at 1 the key SimpleConstr is read as a string and cleared; any
                        /// higher count fails.
                        /// </summary>
                        private void disposePrevious()
                        {
                            switch ((owner.next - 1))
                            {
                                case -1:
                                    break;
                                case 0:
                                    SchemaException.ensure(owner.keyConstrOrNull != null);
                                    owner.keyVal = owner.keyConstrOrNull.dispose().asString();
                                    owner.keyConstrOrNull = null;
                                    break;
                                default:
                                    throw SchemaException.err();
                            }
                        }

                        /// <summary>
                        /// Flushes the pending field, then claims the next index; the first call
                        /// opens field 0, and a second call stores the key and then fails because
                        /// there is no field 1.
                        /// </summary>
                        public /*virtual*/ UntypedConstr nextFieldConstr()
                        {
                            disposePrevious();
                            var field = owner.next++;
                            switch (field)
                            {
                                case 0:
                                    owner.keyConstrOrNull = SimpleConstr.create();
                                    return new UntypedConstr(owner.keyConstrOrNull);
                                default:
                                    throw SchemaException.err();
                            }
                        }

                        /// <summary>
                        /// After flushing and advancing it always fails, since the record has no
                        /// optional field that could be skipped.
                        /// </summary>
                        public /*virtual*/ void skipNextOptField()
                        {
                            disposePrevious();
                            owner.next++;
                            throw SchemaException.err();
                        }

                        /// <summary>
                        /// Always fails, because the record has no field with a default value.
                        /// </summary>
                        public /*virtual*/ void skipNextDefField()
                        {
                            throw SchemaException.err();
                        }

                        /// <summary>
                        /// Requires that done has not run yet and that exactly field 0 was opened
                        /// (next == 1), then reads the key so that dispose can use it.
                        /// </summary>
                        public /*virtual*/ void done()
                        {
                            SchemaException.ensure(!owner.isDone);
                            SchemaException.ensure(owner.next == 1);
                            disposePrevious();
                            owner.isDone = true;
                        }

                        public StructConstrImpl(ActionNonAvailableCondition.Constr owner)
                        {
                            this.owner = owner;
                        }
                    }
                }

                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                internal class StructTraverserImpl : StructTraverser
                {
                    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                    private readonly ActionNonAvailableCondition owner;

                    /// <summary>
                    /// Field 0 is the key wrapped as a string SimpleVal; no other index exists.
                    /// </summary>
                    public /*virtual*/ SchemaTraverser tryGetField(int fieldIndex)
                    {
                        switch (fieldIndex)
                        {
                            case 0:
                                return new SchemaTraverser(SimpleVal.createString(owner.getKey()));
                            default:
                                throw SchemaException.err();
                        }
                    }

                    /// <summary>
                    /// Always false, in line with skipNextDefField, which accepts no defaulted
                    /// field.
                    /// </summary>
                    public /*virtual*/ bool isDefault(int fieldIndex)
                    {
                        return false;
                    }

                    public StructTraverserImpl(ActionNonAvailableCondition owner)
                    {
                        this.owner = owner;
                    }
                }
            }
        }
    }
}
