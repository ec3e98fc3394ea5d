/*
 * Holds an ordered list of ActionDefinition elements on top of an ObjectArray and connects it to
 * the schema runtime for building and walking. add, put, insert, remove and move each return a new
 * ActionDefinitions wrapping the array returned by the matching ObjectArray call, and concat
 * chains add calls. The nested Constr is filled through its untyped ArrayConstrImpl, which
 * finishes each element constructor and appends its result when the next element is requested or
 * when done is called. Only after done may dispose hand out the list. ArrayTraverserImpl walks the
 * elements forward once, giving each element's own traverser.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using ocean.common;


namespace genrap
{
    namespace fileformat
    {
        namespace ui
        {
            public class ActionDefinitions : ImmObject
            {
                public const String TYPE_NAME
                    = "ActionDefinitions";

                /// <summary>
                /// Looked up once from the generated schema by TYPE_NAME when the class is
                /// initialised.
                /// </summary>
                public static readonly Schema SCHEMA
                    = GeneratedSchema.SCHEMA.getSchemaForType(TYPE_NAME);

                /// <summary>
                /// Shared zero-length list; the public constructor and each new Constr both start
                /// from the same empty array.
                /// </summary>
                public static readonly ActionDefinitions EMPTY
                	= new ActionDefinitions(ObjectArray.ZERO);

                private readonly ObjectArray arr;

                private ActionDefinitions(schema.runtime.@internal.datatypes.ObjectArray arr)
                {
                    this.arr = arr;
                }

                public ActionDefinitions()
                 : this(ObjectArray.ZERO)
                {
                }

                /// <summary>
                /// Equality and hashing both delegate to the wrapped array, so two lists compare
                /// equal exactly when their arrays do.
                /// </summary>
                public /*virtual*/ bool eq(ActionDefinitions obj)
                {
                    return arr.Equals(obj.arr);
                }

                public  override bool Equals(Object obj)
                {
                    return obj is ActionDefinitions && eq((ActionDefinitions)obj);
                }

                public /*virtual*/ int size()
                {
                    return arr.size();
                }

                /// <summary>
                /// A null element is rejected here before it reaches the array, so elements added
                /// through this class are never null; put and insert keep the same rule.
                /// </summary>
                public /*virtual*/ ActionDefinitions add(ActionDefinition elem)
                {
                    SchemaException.ensure(elem != null);
                    return new ActionDefinitions(arr.add(elem));
                }

                public /*virtual*/ ActionDefinitions put(int i, ActionDefinition elem)
                {
                    SchemaException.ensure(elem != null);
                    return new ActionDefinitions(arr.put(i, elem));
                }

                public /*virtual*/ ActionDefinitions insert(int pos, ActionDefinition elem)
                {
                    SchemaException.ensure(elem != null);
                    return new ActionDefinitions(arr.insert(pos, elem));
                }

                public /*virtual*/ ActionDefinitions remove(int index)
                {
                    return new ActionDefinitions(arr.remove(index));
                }

                public /*virtual*/ ActionDefinitions move(int oldpos, int newpos)
                {
                    return new ActionDefinitions(arr.move(oldpos, newpos));
                }

                /// <summary>
                /// Builds the result by calling add once per element of obj in index order, so each
                /// element passes the null check and each step makes a new wrapper; with an empty
                /// obj the receiver itself is returned.
                /// </summary>
                public /*virtual*/ ActionDefinitions concat(ActionDefinitions obj)
                {
                    var res = this;
                    for (int i = 0; i < obj.size(); ++i)
                       res = res.add(obj.get(i));
                    return res;
                }

                public /*virtual*/ ActionDefinition get(int ix)
                {
                    return (ActionDefinition)arr.get(ix);
                }

                public /*virtual*/ int find(ActionDefinition elem)
                {
                    return arr.find(elem);
                }

                /// <summary>
                /// Writes the elements comma-separated inside brackets; the separator is skipped
                /// after the last index, so two elements give "[a, b]" and an empty list gives
                /// "[]".
                /// </summary>
                public  override String ToString()
                {
                    var sb = new StringBuilder();
                    sb.Append("[");
                    for (var i = 0; i < size(); ++i)
                    {
                        sb.Append(get(i));
                        if (i < size() - 1)
                        {
                            sb.Append(", ");
                        }
                    }
                    sb.Append("]");
                    return sb.ToString();
                }

                public  override int GetHashCode()
                {
                    return arr.GetHashCode();
                }

                public /*virtual*/ SchemaTraverser traverser()
                {
                    return new SchemaTraverser(new ArrayTraverserImpl(this));
                }

                public static Constr constructor()
                {
                    return new Constr();
                }

                public class Constr
                {
                    /// <summary>
                    /// Starts as the empty list and grows by one element each time a pending
                    /// element constructor is finished.
                    /// </summary>
                    private ActionDefinitions constructed = EMPTY;
                    private bool isDone = false;

                    public /*virtual*/ UntypedConstr asUntyped()
                    {
                        return new UntypedConstr(new ArrayConstrImpl(this));
                    }

                    /// <summary>
                    /// Fails unless done has been called on the untyped constructor, because the
                    /// last element is appended only at that point.
                    /// </summary>
                    public /*virtual*/ ActionDefinitions dispose()
                    {
                        SchemaException.ensure(isDone);
                        return constructed;
                    }

                    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                    internal class ArrayConstrImpl : ArrayConstr
                    {
                        /// <summary>
                        /// Constructor of the element currently being filled, or null before the
                        /// first nextElemConstr call.
                        /// </summary>
                        private ActionDefinition.Constr nextOrNull = null;

                        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                        private readonly ActionDefinitions.Constr owner;

                        /// <summary>
                        /// Appends the finished pending element to the owner's list; with no
                        /// pending element it does nothing, so calling done without any elements
                        /// leaves the list empty.
                        /// </summary>
                        private void disposePrevious()
                        {
                            if (nextOrNull != null)
                            {
                                owner.constructed = owner.constructed.add(nextOrNull.dispose());
                            }
                        }

                        /// <summary>
                        /// Finishing the previous element before creating the next keeps the
                        /// elements in the order they were requested.
                        /// </summary>
                        public /*virtual*/ UntypedConstr nextElemConstr()
                        {
                            disposePrevious();
                            nextOrNull = ActionDefinition.constructor();
                            return nextOrNull.asUntyped();
                        }

                        /// <summary>
                        /// Rejects a second done, flushes the last pending element, then marks the
                        /// owner so that dispose may return.
                        /// </summary>
                        public /*virtual*/ void done()
                        {
                            SchemaException.ensure(!owner.isDone);
                            disposePrevious();
                            owner.isDone = true;
                        }

                        public ArrayConstrImpl(ActionDefinitions.Constr owner)
                        {
                            this.owner = owner;
                        }
                    }
                }

                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                internal class ArrayTraverserImpl : ArrayTraverser
                {
                    private int index = 0;
                    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                    private readonly ActionDefinitions owner;

                    /// <summary>
                    /// Advances first and then reads index minus one: with two elements the first
                    /// call yields element 0 and the second yields element 1, after which hasNext
                    /// is false and a further call fails the ensure.
                    /// </summary>
                    public /*virtual*/ SchemaTraverser next()
                    {
                        SchemaException.ensure(hasNext());
                        index = index + 1;
                        return owner.get(index - 1).traverser();
                    }

                    public /*virtual*/ bool hasNext()
                    {
                        return index < owner.size();
                    }

                    public ArrayTraverserImpl(ActionDefinitions owner)
                    {
                        this.owner = owner;
                    }
                }
            }
        }
    }
}
