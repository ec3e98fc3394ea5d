/*
 * Holds twenty-three named strings as one immutable value. `create` checks each argument with
 * `SchemaException.ensure` and passes them by position to a private constructor. Every setX method
 * builds a fresh instance with one argument replaced and the other twenty-two copied from this
 * one. No method assigns a string field after construction; the only state that changes is the
 * lazily filled hash cache. Equality compares all fields in declaration order through the
 * null-aware eqX helpers, `GetHashCode` folds every field into one cached int, and `ToString`
 * renders a brace-wrapped name=value list.
 */
namespace genrap.ufscomp.types
{
    using System;

    /// <summary>
    /// Declares to the J# runtime that the class implements the Java interface
    /// schema/runtime/datatypes/ImmObject, matching the C# base type named below.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSDict : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash fold, and the value stored instead of the fold result when that result
        /// is 0, so the cache never holds 0, which is the value that means not yet computed.
        /// </summary>
        private const int TYPE_HASH = 211224248;
        /// <summary>
        /// Hash cache: 0 means not computed yet. It is the only field that is not readonly, because
        /// `GetHashCode` writes it after construction; every setter returns a new object whose
        /// cache starts at 0 again.
        /// </summary>
        private int hash;
        /// <summary>
        /// The twenty-three readonly values. When built through `create` or a setter, each has
        /// passed an `ensure` check for non-null. Their declaration order is the constructor's
        /// parameter order and the order used by the eq chain, `ToString` and `GetHashCode`.
        /// </summary>
        private readonly String unknownDataSet;
        private readonly String emptySchema;
        private readonly String noUFNamedElements;
        private readonly String userdefRels;
        private readonly String allEntities;
        private readonly String otherEntities;
        private readonly String noParams;
        private readonly String groupByDetails;
        private readonly String ufsEntities;
        private readonly String oddlParams;
        private readonly String groupByLabel;
        private readonly String groupItemExpr;
        private readonly String functionNodes;
        private readonly String retrievingOddl;
        private readonly String otherElems;
        private readonly String parameter;
        private readonly String notFound;
        private readonly String dataSet;
        private readonly String integer;
        private readonly String booleanType;
        private readonly String @decimal;
        private readonly String stringType;
        private readonly String dateTime;
        /// <summary>
        /// Private, so instances come only from `create` or a setter, both of which run the null
        /// checks first. All twenty-three parameters are String and positional, so swapping two at
        /// a call site compiles without complaint; keep every call in the same order as the field
        /// list.
        /// </summary>
        private UFSDict(String unknownDataSet, String emptySchema, String noUFNamedElements, String userdefRels, String allEntities, String otherEntities, String noParams, String groupByDetails, String ufsEntities, String oddlParams, String groupByLabel, String groupItemExpr, String functionNodes, String retrievingOddl, String otherElems, String parameter, String notFound, String dataSet, String integer, String booleanType, String @decimal, String stringType, String dateTime)
        {
            // Explicit 0 marks the hash as not yet computed; `GetHashCode` fills it on first use.
            this.hash = 0;
            this.unknownDataSet = unknownDataSet;
            this.emptySchema = emptySchema;
            this.noUFNamedElements = noUFNamedElements;
            this.userdefRels = userdefRels;
            this.allEntities = allEntities;
            this.otherEntities = otherEntities;
            this.noParams = noParams;
            this.groupByDetails = groupByDetails;
            this.ufsEntities = ufsEntities;
            this.oddlParams = oddlParams;
            this.groupByLabel = groupByLabel;
            this.groupItemExpr = groupItemExpr;
            this.functionNodes = functionNodes;
            this.retrievingOddl = retrievingOddl;
            this.otherElems = otherElems;
            this.parameter = parameter;
            this.notFound = notFound;
            this.dataSet = dataSet;
            this.integer = integer;
            this.booleanType = booleanType;
            this.@decimal = @decimal;
            this.stringType = stringType;
            this.dateTime = dateTime;
        }

        /// <summary>
        /// Public way to build an instance from all twenty-three strings. Each argument goes
        /// through its own `ensure` check, in parameter order, before the constructor is called.
        /// Only null is tested, so empty strings pass.
        /// </summary>
        public static UFSDict create(String unknownDataSet, String emptySchema, String noUFNamedElements, String userdefRels, String allEntities, String otherEntities, String noParams, String groupByDetails, String ufsEntities, String oddlParams, String groupByLabel, String groupItemExpr, String functionNodes, String retrievingOddl, String otherElems, String parameter, String notFound, String dataSet, String integer, String booleanType, String @decimal, String stringType, String dateTime)
        {
            {
                // The condition handed to `ensure` is true exactly when the argument is non-null;
                // the same form is used for all twenty-three parameters.
                schema.runtime.err.SchemaException.ensure(!(unknownDataSet == null));
                schema.runtime.err.SchemaException.ensure(!(emptySchema == null));
                schema.runtime.err.SchemaException.ensure(!(noUFNamedElements == null));
                schema.runtime.err.SchemaException.ensure(!(userdefRels == null));
                schema.runtime.err.SchemaException.ensure(!(allEntities == null));
                schema.runtime.err.SchemaException.ensure(!(otherEntities == null));
                schema.runtime.err.SchemaException.ensure(!(noParams == null));
                schema.runtime.err.SchemaException.ensure(!(groupByDetails == null));
                schema.runtime.err.SchemaException.ensure(!(ufsEntities == null));
                schema.runtime.err.SchemaException.ensure(!(oddlParams == null));
                schema.runtime.err.SchemaException.ensure(!(groupByLabel == null));
                schema.runtime.err.SchemaException.ensure(!(groupItemExpr == null));
                schema.runtime.err.SchemaException.ensure(!(functionNodes == null));
                schema.runtime.err.SchemaException.ensure(!(retrievingOddl == null));
                schema.runtime.err.SchemaException.ensure(!(otherElems == null));
                schema.runtime.err.SchemaException.ensure(!(parameter == null));
                schema.runtime.err.SchemaException.ensure(!(notFound == null));
                schema.runtime.err.SchemaException.ensure(!(dataSet == null));
                schema.runtime.err.SchemaException.ensure(!(integer == null));
                schema.runtime.err.SchemaException.ensure(!(booleanType == null));
                schema.runtime.err.SchemaException.ensure(!(@decimal == null));
                schema.runtime.err.SchemaException.ensure(!(stringType == null));
                schema.runtime.err.SchemaException.ensure(!(dateTime == null));
                // Reached after every check has been made; the arguments go to the private
                // constructor in the same positions they arrived in.
                return new UFSDict(unknownDataSet, emptySchema, noUFNamedElements, userdefRels, allEntities, otherEntities, noParams, groupByDetails, ufsEntities, oddlParams, groupByLabel, groupItemExpr, functionNodes, retrievingOddl, otherElems, parameter, notFound, dataSet, integer, booleanType, @decimal, stringType, dateTime);
            }
        }

        /// <summary>
        /// Returns the stored reference as is; for objects built by `create` or a setter it is
        /// non-null. The getters are virtual: the eqX helpers and `ToString` read through them,
        /// while `GetHashCode` and the setters read the fields directly.
        /// </summary>
        public virtual String getUnknownDataSet()
        {
            return this.unknownDataSet;
        }

        public virtual String getEmptySchema()
        {
            return this.emptySchema;
        }

        public virtual String getNoUFNamedElements()
        {
            return this.noUFNamedElements;
        }

        public virtual String getUserdefRels()
        {
            return this.userdefRels;
        }

        public virtual String getAllEntities()
        {
            return this.allEntities;
        }

        public virtual String getOtherEntities()
        {
            return this.otherEntities;
        }

        public virtual String getNoParams()
        {
            return this.noParams;
        }

        public virtual String getGroupByDetails()
        {
            return this.groupByDetails;
        }

        public virtual String getUfsEntities()
        {
            return this.ufsEntities;
        }

        public virtual String getOddlParams()
        {
            return this.oddlParams;
        }

        public virtual String getGroupByLabel()
        {
            return this.groupByLabel;
        }

        public virtual String getGroupItemExpr()
        {
            return this.groupItemExpr;
        }

        public virtual String getFunctionNodes()
        {
            return this.functionNodes;
        }

        public virtual String getRetrievingOddl()
        {
            return this.retrievingOddl;
        }

        public virtual String getOtherElems()
        {
            return this.otherElems;
        }

        public virtual String getParameter()
        {
            return this.parameter;
        }

        public virtual String getNotFound()
        {
            return this.notFound;
        }

        /// <summary>
        /// Like every getter here, this hands back whatever string `create` or the matching setter
        /// last received for this object; nothing is trimmed or converted.
        /// </summary>
        public virtual String getDataSet()
        {
            return this.dataSet;
        }

        public virtual String getInteger()
        {
            return this.integer;
        }

        public virtual String getBooleanType()
        {
            return this.booleanType;
        }

        public virtual String getDecimal()
        {
            return this.@decimal;
        }

        public virtual String getStringType()
        {
            return this.stringType;
        }

        public virtual String getDateTime()
        {
            return this.dateTime;
        }

        /// <summary>
        /// Copy-on-write update: returns a new UFSDict in which only unknownDataSet, the first
        /// constructor argument, is replaced, after the same non-null check `create` applies. This
        /// instance is left as it was. Example: b = a.setUnknownDataSet("x") gives
        /// b.getUnknownDataSet() == "x" while a keeps its old value, and b starts with hash 0, so
        /// its hash is computed afresh.
        /// </summary>
        public virtual UFSDict setUnknownDataSet(String unknownDataSet)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(unknownDataSet == null));
                // The other twenty-two values are copied from this object's fields, not its
                // getters, so the new instance gets the stored strings directly.
                return new UFSDict(unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Returns a new instance differing only in emptySchema, the second positional argument;
        /// the value is checked by `ensure` before the object is built.
        /// </summary>
        public virtual UFSDict setEmptySchema(String emptySchema)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(emptySchema == null));
                return new UFSDict(this.unknownDataSet, emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Same copy-on-write pattern for noUFNamedElements, third in the constructor's argument
        /// list; the receiver is not changed.
        /// </summary>
        public virtual UFSDict setNoUFNamedElements(String noUFNamedElements)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(noUFNamedElements == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Builds a copy with userdefRels, the fourth argument, replaced; passing a string equal to
        /// the current one still creates a distinct object, which `Equals` reports as equal to this
        /// one.
        /// </summary>
        public virtual UFSDict setUserdefRels(String userdefRels)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(userdefRels == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Replaces allEntities, the fifth argument, in a new object; the other twenty-two values
        /// are carried over unchanged.
        /// </summary>
        public virtual UFSDict setAllEntities(String allEntities)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(allEntities == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Copy with otherEntities, the sixth positional argument, swapped in after its non-null
        /// check.
        /// </summary>
        public virtual UFSDict setOtherEntities(String otherEntities)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(otherEntities == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Returns a new UFSDict with noParams, seventh in order, replaced; this object and its
        /// cached hash are untouched.
        /// </summary>
        public virtual UFSDict setNoParams(String noParams)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(noParams == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Copy-on-write for groupByDetails, the eighth constructor argument.
        /// </summary>
        public virtual UFSDict setGroupByDetails(String groupByDetails)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(groupByDetails == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// New instance with ufsEntities, the ninth argument, replaced; every other field is copied
        /// from this instance.
        /// </summary>
        public virtual UFSDict setUfsEntities(String ufsEntities)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(ufsEntities == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Replaces oddlParams, tenth in the positional list, in a fresh object after the `ensure`
        /// check.
        /// </summary>
        public virtual UFSDict setOddlParams(String oddlParams)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(oddlParams == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Copy with groupByLabel, the eleventh argument, replaced; the original keeps its label
        /// value.
        /// </summary>
        public virtual UFSDict setGroupByLabel(String groupByLabel)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(groupByLabel == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Returns a new object differing only in groupItemExpr, twelfth in constructor order.
        /// </summary>
        public virtual UFSDict setGroupItemExpr(String groupItemExpr)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(groupItemExpr == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Copy-on-write for functionNodes, the thirteenth argument; the new instance's hash cache
        /// starts at 0.
        /// </summary>
        public virtual UFSDict setFunctionNodes(String functionNodes)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(functionNodes == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Builds a copy with retrievingOddl, fourteenth in order, replaced after its non-null
        /// check.
        /// </summary>
        public virtual UFSDict setRetrievingOddl(String retrievingOddl)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(retrievingOddl == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Replaces otherElems, the fifteenth positional argument, leaving this instance unchanged.
        /// </summary>
        public virtual UFSDict setOtherElems(String otherElems)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(otherElems == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// New instance with parameter, the sixteenth argument, replaced; the other fields are read
        /// straight from this object.
        /// </summary>
        public virtual UFSDict setParameter(String parameter)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(parameter == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Copy with notFound, seventeenth in the constructor's list, swapped in.
        /// </summary>
        public virtual UFSDict setNotFound(String notFound)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(notFound == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Copy-on-write for dataSet, the eighteenth argument; the receiver keeps its old value.
        /// </summary>
        public virtual UFSDict setDataSet(String dataSet)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(dataSet == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Returns a new object with integer, the nineteenth argument, replaced. Calls can be
        /// chained: a.setInteger("i").setDecimal("d") builds two new objects, the first of which is
        /// discarded, and leaves a untouched.
        /// </summary>
        public virtual UFSDict setInteger(String integer)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(integer == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, integer, this.booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Replaces booleanType, twentieth in positional order, in a fresh instance.
        /// </summary>
        public virtual UFSDict setBooleanType(String booleanType)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(booleanType == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, booleanType, this.@decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Copy with the decimal field, the twenty-first argument, replaced; the @ prefix is only
        /// C#'s escape for the keyword and is not part of any stored value.
        /// </summary>
        public virtual UFSDict setDecimal(String @decimal)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(@decimal == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, @decimal, this.stringType, this.dateTime);
            }
        }

        /// <summary>
        /// New instance differing only in stringType, twenty-second in the constructor's list.
        /// </summary>
        public virtual UFSDict setStringType(String stringType)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(stringType == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, stringType, this.dateTime);
            }
        }

        /// <summary>
        /// Copy-on-write for dateTime, the last of the twenty-three arguments; all preceding values
        /// are copied from this object.
        /// </summary>
        public virtual UFSDict setDateTime(String dateTime)
        {
            {
                schema.runtime.err.SchemaException.ensure(!(dateTime == null));
                return new UFSDict(this.unknownDataSet, this.emptySchema, this.noUFNamedElements, this.userdefRels, this.allEntities, this.otherEntities, this.noParams, this.groupByDetails, this.ufsEntities, this.oddlParams, this.groupByLabel, this.groupItemExpr, this.functionNodes, this.retrievingOddl, this.otherElems, this.parameter, this.notFound, this.dataSet, this.integer, this.booleanType, this.@decimal, this.stringType, dateTime);
            }
        }

        /// <summary>
        /// The `is` test is false for null and for any other type, so `Equals(null)` returns false
        /// without reaching `eq`; any UFSDict, including a subclass instance, is passed on to `eq`.
        /// </summary>
        public override bool Equals(Object obj)
        {
            {
                return (obj is UFSDict) && this.eq(((UFSDict)obj));
            }
        }

        /// <summary>
        /// Field-by-field equality. The &amp;&amp; chain walks the fields in declaration order and
        /// stops at the first pair that differs, so two objects that differ early are rejected
        /// after few comparisons.
        /// </summary>
        public virtual bool eq(UFSDict obj)
        {
            {
                // Needed because `eq` is public and can be called directly with null; `Equals`
                // never passes null here.
                if (((UFSDict)obj) == null)
                {
                    return false;
                }
                // The same reference has identical fields, so the twenty-three comparisons are
                // skipped.
                if (this == obj)
                {
                    return true;
                }
                // Each static helper receives both objects and compares one field; the result is
                // true only if all twenty-three helpers return true.
                return (UFSDict.eqUnknownDataSet(this, ((UFSDict)obj)) && UFSDict.eqEmptySchema(this, ((UFSDict)obj)) && UFSDict.eqNoUFNamedElements(this, ((UFSDict)obj)) && UFSDict.eqUserdefRels(this, ((UFSDict)obj)) && UFSDict.eqAllEntities(this, ((UFSDict)obj)) && UFSDict.eqOtherEntities(this, ((UFSDict)obj)) && UFSDict.eqNoParams(this, ((UFSDict)obj)) && UFSDict.eqGroupByDetails(this, ((UFSDict)obj)) && UFSDict.eqUfsEntities(this, ((UFSDict)obj)) && UFSDict.eqOddlParams(this, ((UFSDict)obj)) && UFSDict.eqGroupByLabel(this, ((UFSDict)obj)) && UFSDict.eqGroupItemExpr(this, ((UFSDict)obj)) && UFSDict.eqFunctionNodes(this, ((UFSDict)obj)) && UFSDict.eqRetrievingOddl(this, ((UFSDict)obj)) && UFSDict.eqOtherElems(this, ((UFSDict)obj)) && UFSDict.eqParameter(this, ((UFSDict)obj)) && UFSDict.eqNotFound(this, ((UFSDict)obj)) && UFSDict.eqDataSet(this, ((UFSDict)obj)) && UFSDict.eqInteger(this, ((UFSDict)obj)) && UFSDict.eqBooleanType(this, ((UFSDict)obj)) && UFSDict.eqDecimal(this, ((UFSDict)obj)) && UFSDict.eqStringType(this, ((UFSDict)obj)) && UFSDict.eqDateTime(this, ((UFSDict)obj)));
            }
        }

        /// <summary>
        /// Null-aware comparison of one field, read through the getters. If the first value is
        /// null, the pair is equal only when the second is null too; otherwise the second must be
        /// non-null and `StringImpl.equals` must accept the pair. Example: (null, null) gives true,
        /// ("a", null) gives false, (null, "a") gives false.
        /// </summary>
        private static bool eqUnknownDataSet(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getUnknownDataSet();
                String p2 = o2.getUnknownDataSet();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Applies the same null-aware rule to emptySchema.
        /// </summary>
        private static bool eqEmptySchema(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getEmptySchema();
                String p2 = o2.getEmptySchema();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares noUFNamedElements; a null on one side only yields false.
        /// </summary>
        private static bool eqNoUFNamedElements(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getNoUFNamedElements();
                String p2 = o2.getNoUFNamedElements();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// userdefRels comparison: both null counts as equal, otherwise `StringImpl.equals`
        /// decides.
        /// </summary>
        private static bool eqUserdefRels(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getUserdefRels();
                String p2 = o2.getUserdefRels();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Same rule for allEntities; the second value's null test comes before the `equals` call,
        /// so that call never sees a null argument.
        /// </summary>
        private static bool eqAllEntities(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getAllEntities();
                String p2 = o2.getAllEntities();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares otherEntities of the two objects through their getters.
        /// </summary>
        private static bool eqOtherEntities(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getOtherEntities();
                String p2 = o2.getOtherEntities();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// noParams comparison, following the pattern shared by every eqX helper.
        /// </summary>
        private static bool eqNoParams(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getNoParams();
                String p2 = o2.getNoParams();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares groupByDetails; two distinct string objects with equal content are handled by
        /// `StringImpl.equals`, not reference identity.
        /// </summary>
        private static bool eqGroupByDetails(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getGroupByDetails();
                String p2 = o2.getGroupByDetails();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Same null-aware comparison for ufsEntities.
        /// </summary>
        private static bool eqUfsEntities(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getUfsEntities();
                String p2 = o2.getUfsEntities();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares oddlParams; (null, null) is treated as a match.
        /// </summary>
        private static bool eqOddlParams(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getOddlParams();
                String p2 = o2.getOddlParams();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// groupByLabel comparison; any mismatch here ends the `eq` chain before the later fields
        /// are read.
        /// </summary>
        private static bool eqGroupByLabel(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getGroupByLabel();
                String p2 = o2.getGroupByLabel();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares groupItemExpr using the shared rule.
        /// </summary>
        private static bool eqGroupItemExpr(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getGroupItemExpr();
                String p2 = o2.getGroupItemExpr();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// functionNodes comparison through the virtual getter on each object.
        /// </summary>
        private static bool eqFunctionNodes(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getFunctionNodes();
                String p2 = o2.getFunctionNodes();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Same rule applied to retrievingOddl.
        /// </summary>
        private static bool eqRetrievingOddl(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getRetrievingOddl();
                String p2 = o2.getRetrievingOddl();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares otherElems; one side null and the other not gives false.
        /// </summary>
        private static bool eqOtherElems(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getOtherElems();
                String p2 = o2.getOtherElems();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// parameter comparison, null-aware like the rest.
        /// </summary>
        private static bool eqParameter(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getParameter();
                String p2 = o2.getParameter();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares notFound of both objects.
        /// </summary>
        private static bool eqNotFound(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getNotFound();
                String p2 = o2.getNotFound();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// dataSet comparison under the shared rule.
        /// </summary>
        private static bool eqDataSet(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getDataSet();
                String p2 = o2.getDataSet();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares the integer field as strings; no numeric parsing takes place, so "1" and "01"
        /// differ unless `StringImpl.equals` treats them alike.
        /// </summary>
        private static bool eqInteger(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getInteger();
                String p2 = o2.getInteger();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// booleanType comparison, again as plain strings.
        /// </summary>
        private static bool eqBooleanType(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getBooleanType();
                String p2 = o2.getBooleanType();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Compares the decimal field through `getDecimal`.
        /// </summary>
        private static bool eqDecimal(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getDecimal();
                String p2 = o2.getDecimal();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// stringType comparison under the shared rule.
        /// </summary>
        private static bool eqStringType(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getStringType();
                String p2 = o2.getStringType();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Last comparison in the `eq` chain, for dateTime; it runs only when all twenty-two
        /// earlier fields matched.
        /// </summary>
        private static bool eqDateTime(UFSDict o1, UFSDict o2)
        {
            {
                String p1 = o1.getDateTime();
                String p2 = o2.getDateTime();
                return ((p1 == null) ? (p2 == null) : (((String)p2) != null && com.ms.vjsharp.lang.StringImpl.equals(((String)p1), (Object)((String)p2))));
            }
        }

        /// <summary>
        /// Builds one line such as {unknownDataSet=a, emptySchema=b, ..., dateTime=w}: an opening
        /// brace, name=value pairs in declaration order joined by a comma and a space, and a
        /// closing brace. Values come from the virtual getters and are appended without quoting, so
        /// a value containing ", " or "=" makes the output ambiguous to split.
        /// </summary>
        public override String ToString()
        {
            {
                // A fresh buffer per call; nothing is cached, so each call rebuilds the text.
                java.lang.StringBuffer sb = (new java.lang.StringBuffer());
                sb.append("{");
                sb.append("unknownDataSet=");
                sb.append(this.getUnknownDataSet());
                sb.append(", ");
                sb.append("emptySchema=");
                sb.append(this.getEmptySchema());
                sb.append(", ");
                sb.append("noUFNamedElements=");
                sb.append(this.getNoUFNamedElements());
                sb.append(", ");
                sb.append("userdefRels=");
                sb.append(this.getUserdefRels());
                sb.append(", ");
                sb.append("allEntities=");
                sb.append(this.getAllEntities());
                sb.append(", ");
                sb.append("otherEntities=");
                sb.append(this.getOtherEntities());
                sb.append(", ");
                sb.append("noParams=");
                sb.append(this.getNoParams());
                sb.append(", ");
                sb.append("groupByDetails=");
                sb.append(this.getGroupByDetails());
                sb.append(", ");
                sb.append("ufsEntities=");
                sb.append(this.getUfsEntities());
                sb.append(", ");
                sb.append("oddlParams=");
                sb.append(this.getOddlParams());
                sb.append(", ");
                sb.append("groupByLabel=");
                sb.append(this.getGroupByLabel());
                sb.append(", ");
                sb.append("groupItemExpr=");
                sb.append(this.getGroupItemExpr());
                sb.append(", ");
                sb.append("functionNodes=");
                sb.append(this.getFunctionNodes());
                sb.append(", ");
                sb.append("retrievingOddl=");
                sb.append(this.getRetrievingOddl());
                sb.append(", ");
                sb.append("otherElems=");
                sb.append(this.getOtherElems());
                sb.append(", ");
                sb.append("parameter=");
                sb.append(this.getParameter());
                sb.append(", ");
                sb.append("notFound=");
                sb.append(this.getNotFound());
                sb.append(", ");
                sb.append("dataSet=");
                sb.append(this.getDataSet());
                sb.append(", ");
                sb.append("integer=");
                sb.append(this.getInteger());
                sb.append(", ");
                sb.append("booleanType=");
                sb.append(this.getBooleanType());
                sb.append(", ");
                // The label is written without the @ that the C# identifier needs, since that
                // prefix only exists in source code.
                sb.append("decimal=");
                sb.append(this.getDecimal());
                sb.append(", ");
                sb.append("stringType=");
                sb.append(this.getStringType());
                sb.append(", ");
                sb.append("dateTime=");
                sb.append(this.getDateTime());
                // The closing brace follows the last value directly; only the twenty-two gaps
                // between pairs get a separator.
                sb.append("}");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Lazily computes and caches a hash over all twenty-three fields, read directly rather
        /// than through the getters. Because those fields are readonly, a value cached once stays
        /// valid for the object's lifetime.
        /// </summary>
        public override int GetHashCode()
        {
            {
                // 0 marks an empty cache, as set by the constructor; once a value is stored, later
                // calls skip the fold.
                if (this.hash == 0)
                {
                    // Starts from TYPE_HASH, then, for each field, XORs in that string's hash plus
                    // a fixed per-field offset. The offsets make the same string contribute
                    // differently in different fields, so swapping two values between fields
                    // usually changes the result.
                    int ah = TYPE_HASH;
                    // The addition wraps on overflow in C#'s default unchecked arithmetic instead
                    // of failing, so large string hashes are fine.
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.unknownDataSet) + -1209165314));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.emptySchema) + 663470590));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.noUFNamedElements) + 608545038));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userdefRels) + -925820124));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.allEntities) + 1863056690));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.otherEntities) + -1584089183));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.noParams) + -951708681));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.groupByDetails) + 142557052));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.ufsEntities) + 1695569555));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.oddlParams) + -857541037));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.groupByLabel) + 1535890094));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.groupItemExpr) + 266137591));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.functionNodes) + -925765015));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.retrievingOddl) + 465698822));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.otherElems) + 1994031844));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.parameter) + -1576785831));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.notFound) + 53935551));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.dataSet) + -960488184));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.integer) + -445619730));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.booleanType) + 1956389938));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.@decimal) + -861408255));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.stringType) + 627446843));
                    ah = ((ah) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.dateTime) + 293364971));
                    // If the fold lands exactly on 0, TYPE_HASH (211224248) is stored instead,
                    // because a stored 0 would look uncomputed and be recalculated on every call.
                    // Example: ah == 0 stores 211224248; ah == 5 stores 5.
                    this.hash = ((ah != 0) ? (ah) : (TYPE_HASH));
                }
                // Equal objects hold equal strings in the same fields, so the same fold gives them
                // the same value.
                return this.hash;
            }
        }

        /// <summary>
        /// Public virtual clone entry point. The J# attributes mark it for the Java side and
        /// declare CloneNotSupportedException as an exception it can throw.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Calls the J# runtime's clone hook on this object; its return value is not used.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The returned object is the CLR's shallow member-wise copy. It refers to the same
            // string instances and carries the current hash cache, which stays correct because
            // every field that cache was computed from is copied with it.
            return base.MemberwiseClone();
        }
    }
}
