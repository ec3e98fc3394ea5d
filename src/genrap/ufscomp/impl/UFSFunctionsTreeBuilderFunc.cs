/*
 * Builds a nested tree of function nodes from a flat map of functions, each of which carries a
 * path of names. buildTreeHierarchy folds every map entry into an initially empty node collection,
 * one entry at a time, through insertNode. insertNode recurses along the path, creating or reusing
 * one package node per leading segment, and stores the function under the last segment. For
 * example, paths ["math","sin"] and then ["math","cos"] give one package "math" that holds both
 * functions.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.ufscomp.impl
{
    /// <summary>
    /// This class has been created to containt static methods which previously were
    /// part of a stateless bean.
    /// </summary>
    public class UFSFunctionsTreeBuilderFunc
    {
        /// <summary>
        /// Public entry point that only forwards to buildTreeHierarchy.
        /// </summary>
        public static genrap.ufscomp.types.UFTFunNds getFuncNodes(genrap.ufscomp.types.FuncMap funcMap)
        {
            return buildTreeHierarchy(funcMap);
        }

        /// <summary>
        /// Returns the child collection of a package node so that insertNode can add to it. A
        /// function node found where a package is expected raises Err.err, and any other node kind
        /// raises Err.errM.
        /// </summary>
        private static genrap.ufscomp.types.UFTFunNds getPackage(genrap.ufscomp.types.UFTFunNd nd)
        {
            genrap.ufscomp.types.UFTFuncNodeType type = nd.getType();
            genrap.ufscomp.types.UFTFunNds result;
            if (type.isFuncPackage())
            {
                genrap.ufscomp.types.UFTFunNds pkg = type.asFuncPackage();
                result = pkg;
            }
            else if (type.isFunc())
            {
                throw Err.err("getPackage");
            }
            else
            {
                throw Err.errM(type);
            }
            
            return result;
        }

        private static genrap.ufscomp.types.UFTFunNds insertNode(
            genrap.ufscomp.types.UFTFunNds oldNds,
            genrap.ufscomp.types.UFTFunPath oldPath,
            genrap.ufscomp.types.UFTFunNd leafToAdd
        )
        {
            genrap.ufscomp.types.UFTFunNds result;
            // A one-segment path is the end of the walk, so the leaf is put directly into this
            // level under that segment as key.
            if (oldPath.size() == 1)
            {
                result = oldNds.put(
                    genrap.ufscomp.types.UFTFunNdsElem.create(oldPath.get(0), leafToAdd)
                );
            }
            else if (oldPath.size() > 1)
            {
                // handle package
                string next = oldPath.get(0);
                // Strips the first segment, so each recursive call works on a path one element
                // shorter until the one-segment case is reached.
                genrap.ufscomp.types.UFTFunPath nextPath = oldPath.remove(0);

                // Reusing the children of an existing package keeps its earlier entries. The
                // package is then put back under the same key, now holding the extended children.
                // If a function already sits under this name, getPackage throws instead.
                genrap.ufscomp.types.UFTFunNdsElem alreadyExisting = oldNds.tryGet(next);
                if (alreadyExisting != null)
                {
                    genrap.ufscomp.types.UFTFunNds pkgNds =
                        getPackage(alreadyExisting.getVal());
                    result = oldNds.put(
                        genrap.ufscomp.types.UFTFunNdsElem.create(
                            next,
                            genrap.ufscomp.types.UFTFunNd.create(
                                next,
                                genrap.ufscomp.types.UFTFuncNodeType.createFuncPackage(
                                    insertNode(pkgNds, nextPath, leafToAdd)
                                )
                            )
                        )
                    );
                }
                else
                {
                    // No entry exists under this segment yet, so a new package is created whose
                    // children start from EMPTY and receive the rest of the path.
                    result = oldNds.put(
                        genrap.ufscomp.types.UFTFunNdsElem.create(
                            next,
                            genrap.ufscomp.types.UFTFunNd.create(
                                next,
                                genrap.ufscomp.types.UFTFuncNodeType.createFuncPackage(
                                    insertNode(
                                        genrap.ufscomp.types.UFTFunNds.EMPTY, nextPath,
                                        leafToAdd
                                    )
                                )
                            )
                        )
                    );
                }
            }
            else
            {
                // An empty path has no key to store the leaf under and is reported through
                // Err.err.
                throw Err.err("insertNode");
            }
            return result;
        }

        private static genrap.ufscomp.types.UFTFunNds buildTreeHierarchy(genrap.ufscomp.types.FuncMap funcMap)
        {
            // The tree is rebuilt from nothing on every call, so the result depends only on the
            // order and contents of funcMap.
            genrap.ufscomp.types.UFTFunNds nds = genrap.ufscomp.types.UFTFunNds.EMPTY;

            foreach (genrap.ufscomp.types.FuncMapElem elem in funcMap.getAll())
            {
                if (elem != null)
                {
                    // The leaf node is named by the function id, while its key in the parent is
                    // the last path segment, so these two names can differ.
                    nds = insertNode(
                        nds,
                        elem.getPath(),
                        genrap.ufscomp.types.UFTFunNd.create(
                            elem.getFunId(),
                            genrap.ufscomp.types.UFTFuncNodeType.createFunc(elem.getFunction())
                        )
                    );
                }
                else
                {
                    // A null element stops the loop, so no entry after it is inserted.
                    break;
                }
            }
            return nds;
        }

        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        override
        public System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

    } // UFSFunctionsTreeBuilderFunc
} // namespace genrap.ufscomp.impl
