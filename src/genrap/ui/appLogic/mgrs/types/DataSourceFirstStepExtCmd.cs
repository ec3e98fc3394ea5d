/*
 * Represents an external command emitted by the data-source first step as an immutable tagged
 * value. Variant 0 carries a DataSourceRBSelection and variant 1 carries a DataSourceKind.
 * Instances are built through the create methods or mkSetSelectedExtCmd, tested with is… and read
 * with as…, which check the variant first. Equality and hashing both combine the variant with the
 * payload. Step functions post these through DataSourceFirstStepExtCmds.AccIntfFunc, which
 * collects them into a DataSourceFirstStepExtCmds list.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.err;
using CloneNotSupportedException = java.lang.CloneNotSupportedException;

namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataSourceFirstStepExtCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// A null payload fails SchemaException.ensure, so every instance holds a value. The
        /// variant is set only by the two create methods, to 0 or 1.
        /// </summary>
        private DataSourceFirstStepExtCmd(int variant, object value)
        {
            hash = 0;
            int hasValue;
            if (value == null)
            {
                hasValue = 0;
            }
            else
            {
                hasValue = 1;
            }

            SchemaException.ensure(hasValue != 0);
            this.variant = variant;
            this.value = value;
        }

        public static DataSourceFirstStepExtCmd createSetSelectedExtCmd(DataSourceRBSelection value)
        {
            return new DataSourceFirstStepExtCmd(0, value);
        }

        public static DataSourceFirstStepExtCmd createRunFirstStepInitialFocusExtCmd(DataSourceKind value)
        {
            return new DataSourceFirstStepExtCmd(1, value);
        }

        /// <summary>
        /// Builds the DataSourceRBSelection from kind and selected and wraps it as variant 0.
        /// </summary>
        public static DataSourceFirstStepExtCmd mkSetSelectedExtCmd(DataSourceKind kind, bool selected)
        {
            return createSetSelectedExtCmd(DataSourceRBSelection.create(kind, selected));
        }

        public virtual bool isSetSelectedExtCmd()
        {
            int result;
            if (variant != 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// Checks the variant before the cast, so calling this on a variant 1 command fails the
        /// SchemaException.ensure check instead of the cast.
        /// </summary>
        public virtual DataSourceRBSelection asSetSelectedExtCmd()
        {
            SchemaException.ensure(isSetSelectedExtCmd());
            return (DataSourceRBSelection) value;
        }

        public virtual bool isRunFirstStepInitialFocusExtCmd()
        {
            return variant == 1;
        }

        public virtual DataSourceKind asRunFirstStepInitialFocusExtCmd()
        {
            SchemaException.ensure(isRunFirstStepInitialFocusExtCmd());
            return (DataSourceKind) value;
        }

        /// <summary>
        /// Only checks that the variant is known and throws Err.errM otherwise, without reading the
        /// payload.
        /// </summary>
        public virtual void match()
        {
            if (isSetSelectedExtCmd())
            {
            }
            else
            {
                if (isRunFirstStepInitialFocusExtCmd())
                {
                    return;
                }

                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Also runs the matching as… accessor, so the variant guard and the cast are both
        /// exercised.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSetSelectedExtCmd())
            {
                asSetSelectedExtCmd();
            }
            else if (isRunFirstStepInitialFocusExtCmd())
            {
                asRunFirstStepInitialFocusExtCmd();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Prints the variant name followed by the payload in parentheses. Any unknown variant
        /// throws SchemaException.err().
        /// </summary>
        public override string ToString()
        {
            if (isSetSelectedExtCmd())
            {
                return new StringBuffer().append("setSelectedExtCmd(").append(asSetSelectedExtCmd()).append(")")
                    .ToString();
            }

            if (isRunFirstStepInitialFocusExtCmd())
            {
                return new StringBuffer().append("runFirstStepInitialFocusExtCmd(")
                    .append(asRunFirstStepInitialFocusExtCmd())
                    .append(")")
                    .ToString();
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Two commands are equal when their variants match and their payloads are equal by Equals.
        /// A null argument gives false.
        /// </summary>
        public virtual bool eq(DataSourceFirstStepExtCmd obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (variant == obj.variant)
            {
                int same;
                if (value == null)
                {
                    if (obj.value != null)
                    {
                        same = 0;
                    }
                    else
                    {
                        same = 1;
                    }
                }
                else if (obj.value == null || !value.Equals(obj.value))
                {
                    same = 0;
                }
                else
                {
                    same = 1;
                }

                if (same != 0)
                {
                    return true;
                }
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is DataSourceFirstStepExtCmd) || !eq((DataSourceFirstStepExtCmd) obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// Cached on first use, with 0 as the not-computed marker. The seed is
        /// variant*(variant-79)+1601, so variant 0 gives 1601 and variant 1 gives 1523. That seed
        /// is XORed with the payload hash, and a result of 0 becomes -971587376 so the cache is
        /// never left at 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                var h = variant*(variant - 79) + 1601;
                if (value != null)
                {
                    var prev = h;
                    var obj = value;
                    h = prev ^ (obj is string
                                ? StringImpl.hashCode((string) obj)
                                : ObjectImpl.hashCode(obj));
                }
                else
                {
                    h ^= -971587376;
                }

                hash = h != 0 ? h : -971587376;
            }

            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private int hash;

        private const int TYPE_HASH = -971587376;

        private readonly int variant;

        private readonly object value;
    }
}
