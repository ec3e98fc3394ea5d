/*
 * Holds an immutable pair of RSQueryArgs values, one as correctArgs and one as incorrectArgs, and
 * gives the pair value semantics. Instances come only from create or from the two setters. Each of
 * these checks its argument for null and returns a new object instead of changing this one, so
 * both fields are non-null in every instance. Equals narrows the argument by type and passes it to
 * eq, which compares the pair field by field through RSQueryArgs.eq. GetHashCode mixes both field
 * hashes once and caches the result in the hash field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap
{
    namespace odl
    {
        namespace intf
        {
            namespace types
            {
                namespace query
                {
										[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
                    public class CorrectedQueryArgs : schema.runtime.datatypes.ImmObject
                    {
                        #region constructed type optimization
                        /// <summary>
                        /// Seed for GetHashCode, and also the value stored when the mixed hash
                        /// comes out as zero.
                        /// </summary>
                        const int TYPE_HASH = -288613028;
                        #endregion
                        /// <summary>
                        /// Cached hash, where zero means not yet computed. GetHashCode writes it
                        /// lazily, so it is the only field that changes after construction.
                        /// </summary>
                        int hash;
                        readonly genrap.odl.intf.types.query.RSQueryArgs correctArgs;
                        readonly genrap.odl.intf.types.query.RSQueryArgs incorrectArgs;
                        /// <summary>
                        /// Private, so every instance goes through create or a setter and their
                        /// null checks. The cache starts at zero.
                        /// </summary>
                        CorrectedQueryArgs(genrap.odl.intf.types.query.RSQueryArgs correctArgs, genrap.odl.intf.types.query.RSQueryArgs incorrectArgs)
                        {
                            this.hash = 0;
                            this.correctArgs = correctArgs;
                            this.incorrectArgs = incorrectArgs;
                        }

                        /// <summary>
                        /// Both arguments must be non-null. SchemaException.ensure rejects a null
                        /// before any object is built.
                        /// </summary>
                        public static genrap.odl.intf.types.query.CorrectedQueryArgs create(genrap.odl.intf.types.query.RSQueryArgs correctArgs, genrap.odl.intf.types.query.RSQueryArgs incorrectArgs)
                        {
                            schema.runtime.err.SchemaException.ensure(correctArgs != null);
                            schema.runtime.err.SchemaException.ensure(incorrectArgs != null);
                            return new genrap.odl.intf.types.query.CorrectedQueryArgs(correctArgs, incorrectArgs);
                        }

                        public virtual genrap.odl.intf.types.query.RSQueryArgs getCorrectArgs()
                        {
                            return this.correctArgs;
                        }

                        public virtual genrap.odl.intf.types.query.RSQueryArgs getIncorrectArgs()
                        {
                            return this.incorrectArgs;
                        }

                        /// <summary>
                        /// Returns a new instance that keeps the current incorrectArgs. This
                        /// instance is left as it was, so its cached hash stays valid.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.CorrectedQueryArgs setCorrectArgs(genrap.odl.intf.types.query.RSQueryArgs correctArgs)
                        {
                            schema.runtime.err.SchemaException.ensure(correctArgs != null);
                            return new genrap.odl.intf.types.query.CorrectedQueryArgs(correctArgs, this.incorrectArgs);
                        }

                        /// <summary>
                        /// Mirror of setCorrectArgs: the new object keeps correctArgs and takes the
                        /// checked incorrectArgs.
                        /// </summary>
                        public virtual genrap.odl.intf.types.query.CorrectedQueryArgs setIncorrectArgs(genrap.odl.intf.types.query.RSQueryArgs incorrectArgs)
                        {
                            schema.runtime.err.SchemaException.ensure(incorrectArgs != null);
                            return new genrap.odl.intf.types.query.CorrectedQueryArgs(this.correctArgs, incorrectArgs);
                        }

                        public override bool Equals(object obj)
                        {
                            return (obj is genrap.odl.intf.types.query.CorrectedQueryArgs) && this.eq((genrap.odl.intf.types.query.CorrectedQueryArgs) obj);
                        }

                        /// <summary>
                        /// A null argument gives false and the same reference gives true, without
                        /// reading any fields. Otherwise both field comparisons must hold, and
                        /// &amp;&amp; stops at the first mismatch.
                        /// </summary>
                        public virtual bool eq(genrap.odl.intf.types.query.CorrectedQueryArgs obj)
                        {
                            if (obj == null)
                            {
                                return false;
                            }

                            if ((System.Object) this == (System.Object) obj)
                            {
                                return true;
                            }

                            return CorrectedQueryArgs.eqCorrectArgs(this, obj) && CorrectedQueryArgs.eqIncorrectArgs(this, obj);
                        }

                        /// <summary>
                        /// Two nulls count as equal and exactly one null as unequal. Two non-null
                        /// values are compared with RSQueryArgs.eq.
                        /// </summary>
                        static bool eqCorrectArgs(genrap.odl.intf.types.query.CorrectedQueryArgs o1, genrap.odl.intf.types.query.CorrectedQueryArgs o2)
                        {
                            genrap.odl.intf.types.query.RSQueryArgs f1 = o1.getCorrectArgs();
                            genrap.odl.intf.types.query.RSQueryArgs f2 = o2.getCorrectArgs();
                            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
                        }

                        /// <summary>
                        /// Same null rules as eqCorrectArgs, applied to incorrectArgs.
                        /// </summary>
                        static bool eqIncorrectArgs(genrap.odl.intf.types.query.CorrectedQueryArgs o1, genrap.odl.intf.types.query.CorrectedQueryArgs o2)
                        {
                            genrap.odl.intf.types.query.RSQueryArgs f1 = o1.getIncorrectArgs();
                            genrap.odl.intf.types.query.RSQueryArgs f2 = o2.getIncorrectArgs();
                            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
                        }

                        /// <summary>
                        /// Produces text such as {correctArgs=X, incorrectArgs=Y}, where X and Y
                        /// are the fields' own ToString output.
                        /// </summary>
                        public override System.String ToString()
                        {
                            java.lang.StringBuffer s = new java.lang.StringBuffer();
                            s.append("{");
                            s.append("correctArgs=");
                            s.append((System.Object) this.getCorrectArgs());
                            s.append(", ");
                            s.append("incorrectArgs=");
                            s.append((System.Object) this.getIncorrectArgs());
                            s.append("}");
                            return s.ToString();
                        }

                        /// <summary>
                        /// Computes the hash on the first call: the type seed is XORed with each
                        /// field's hash plus a constant of its own, so the two fields add different
                        /// offsets even when their hashes are equal. It calls GetHashCode on both
                        /// fields directly, which relies on the non-null guarantee from create and
                        /// the setters.
                        /// </summary>
                        public override int GetHashCode()
                        {
                            if (this.hash == 0)
                            {
                                int hash = TYPE_HASH;
                                hash ^= this.correctArgs.GetHashCode() + 961196311;
                                hash ^= this.incorrectArgs.GetHashCode() + -927072558;
                                // Zero is reserved to mean not computed. A result of zero is
                                // therefore stored as TYPE_HASH; otherwise every call would
                                // compute it again.
                                this.hash = (hash == 0) ? TYPE_HASH : hash;
                            }

                            return this.hash;
                        }

                        /// <summary>
                        /// Calls ObjectImpl.clone on this instance and does not keep its result. It
                        /// then returns base.MemberwiseClone, a shallow copy that shares the same
                        /// field references and carries over the cached hash.
                        /// </summary>
                        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                        [JavaFlags(4227077)]
                        public virtual System.Object MemberwiseClone()
                        {
                            ObjectImpl.clone((System.Object) this);
                            return base.MemberwiseClone();
                        }
                    }
                }
            }
        }
    }
}
