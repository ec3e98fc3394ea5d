/*
 * Navigates and edits a tree of report repository directories. A path is a list of ids: the first
 * element stands for the root, later ones name sub-directories, and for report paths the last
 * names a report. Lookups walk a path from index 1, matching ids against each level's
 * sub-directories or reports with linear scans. Edits go through the nodes' setters and
 * put/remove, so callers must use the returned values. Label and delete edits return only the
 * changed directory, while setReportInPath splices its change back through setRepDirectory and
 * returns a root. A depth-first search turns a report label into a path.
 */
namespace genrap.logic.impl
{
    using genrap.logic.intf.types;
    using genrap.reportschema.document;
    using genrap.reportschema.repository;
    using ocean.common;
    using StringArray = genrap.logic.intf.types.StringArray;

    public class RepositoryTreeHelper
    {
        /// <summary>
        /// Returns the directory named by path, or null when the path is empty or an id along it is
        /// not a sub-directory of the previous level. Example: [root, A, B] finds A among root's
        /// sub-directories, descends into it, then returns B from A's.
        /// </summary>
        public static RRepDirectory tryFindDirectory(RRepDirectory root, ReposedReportPath path)
        {
            if (path.size() == 0)
            {
                return null; // nothing, root was not sent
            }
            else if (path.size() == 1)
            {
                // Element 0 is not compared with root's id.
                return root; // we get root directory, we send back root
            }
            else
            {
                for (int i = 1, cnt = path.size(); i < cnt; i++)
                {
                    int idx = findNodeByID(root, path.get(i));
                    if (idx < 0)
                    {
                        return null; // wrong directory node
                    }
                    else if (i == cnt - 1)
                    {
                        return root.getSubDirs().get(idx);
                    }
                    else
                    {
                        RRepDirectory dir = root.getSubDirs().get(idx);
                        root = dir;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the report node at the end of path. Elements between the first and last must be
        /// sub-directory ids, and the last must be a report id in the final directory. With a
        /// one-element path the loop does not run, so null is returned.
        /// </summary>
        public static RRepDataNode tryFindReportNode(RRepDirectory root, ReposedReportPath path)
        {
            if (path.size() == 0)
            {
                return null; // nothing, root was not sent
            }
            else
            {
                for (int i = 1, cnt = path.size(); i < cnt; i++)
                {
                    int idx = -1;
                    if (i == cnt - 1)
                    {
                        idx = findReportByID(root, path.get(i));
                    }
                    else
                    {
                        idx = findNodeByID(root, path.get(i));
                    }
                    if (idx < 0)
                    {
                        return null; // wrong node
                    }
                    else if (i == cnt - 1)
                    {
                        return root.getReports().get(idx);
                    }
                    else
                    {
                        RRepDirectory dir = root.getSubDirs().get(idx);
                        root = dir;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Index of the first report in nodes whose id equals id, or -1; with duplicate ids the
        /// earliest wins.
        /// </summary>
        private static int findReportByID(RRepDirectory nodes, string id)
        {
            for (int i = 0, cnt = nodes.getReports().size(); i < cnt; i++)
            {
                if (id.Equals(nodes.getReports().get(i).getId()))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same scan over the sub-directories of nodes.
        /// </summary>
        private static int findNodeByID(RRepDirectory nodes, string id)
        {
            for (int i = 0, cnt = nodes.getSubDirs().size(); i < cnt; i++)
            {
                if (id.Equals(nodes.getSubDirs().get(i).getId()))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same scan over a bare directory collection.
        /// </summary>
        private static int findNodeByID(RRepDirectories childs, string id)
        {
            for (int i = 0, cnt = childs.size(); i < cnt; i++)
            {
                if (id.Equals(childs.get(i).getId()))
                {
                    return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// Replaces the directory at path with node and returns the resulting root; a one-element
        /// path replaces the root itself.
        /// </summary>
        public static RRepDirectory setRepDirectory(RRepDirectory root, ReposedReportPath path, RRepDirectory node)
        {
            if (path.size() == 1)
            {
                return node;
            }
            else
            {
                root = doSetRepDirectory(root, path, 1, node);
                return root;
            }
        }

        /// <summary>
        /// Descends recursively by path[i], rebuilds the child at that index and stores it back
        /// into n with put and setSubDirs, so every ancestor on the path is updated on the way up.
        /// Example: for [root, A, B], the call with i=1 finds A in root and recurses with i=2 on A.
        /// There B is replaced by node, and the rebuilt A is then put back into root.
        /// </summary>
        private static RRepDirectory doSetRepDirectory(RRepDirectory n, ReposedReportPath path, int i, RRepDirectory node)
        {
            int idx = findNodeByID(n, path.get(i));
            if (idx < 0)
            {
                // An id missing at this level stops the descent and returns n as it is, so no
                // directory below it is replaced.
                return n;
            }
            else
            {
                RRepDirectory ret;
                if (path.size() == i + 1)
                {
                    ret = node;
                }
                else
                {
                    ret = n.getSubDirs().get(idx);
                    ret = doSetRepDirectory(ret, path, i + 1, node);
                }
                return n.setSubDirs(n.getSubDirs().put(idx, ret));
            }
        }

        /// <summary>
        /// Relabels the entry id inside the directory at path, looking among sub-directories first
        /// and reports second, so a sub-directory wins if both share the id. Returns the updated
        /// directory at path, not a new root, or null when the directory or id is not found.
        /// </summary>
        public static RRepDirectory trySetLabelTreeNode(RRepDirectory root, ReposedReportPath path, string id,
                                                        string label)
        {
            RRepDirectory node = tryFindDirectory(root, path);
            if (node != null)
            {
                int idx = findNodeByID(node, id);
                if (idx < 0)
                {
                    int repidx = findReportByID(node, id);
                    if (repidx < 0)
                    {
                        return null;
                    }
                    else
                    {
                        RRepDataNodes data = node.getReports();
                        RRepDataNode nd = data.get(repidx);
                        RRepDataNode nd1 = nd.setLabel(label);
                        RRepDataNodes data1 = data.put(repidx, nd1);
                        return node.setReports(data1);
                    }
                }
                else
                {
                    RRepDirectories nodes = node.getSubDirs();
                    RRepDirectory nd = nodes.get(idx);
                    RRepDirectory nd1 = nd.setLabel(label);
                    RRepDirectories nodes1 = nodes.put(idx, nd1);
                    return node.setSubDirs(nodes1);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Removes the entry id from the directory at path, with the same sub-directory-first
        /// lookup and the same return value as trySetLabelTreeNode.
        /// </summary>
        public static RRepDirectory tryDeleteTreeNode(RRepDirectory root, ReposedReportPath path, string id)
        {
            RRepDirectory node = tryFindDirectory(root, path);
            if (node != null)
            {
                int idx = findNodeByID(node, id);
                if (idx < 0)
                {
                    int repidx = findReportByID(node, id);
                    if (repidx < 0)
                    {
                        return null;
                    }
                    else
                    {
                        RRepDataNodes data = node.getReports();
                        RRepDataNodes data1 = data.remove(repidx);
                        return node.setReports(data1);
                    }
                }
                else
                {
                    RRepDirectories nodes = node.getSubDirs();
                    RRepDirectories nodes1 = nodes.remove(idx);
                    return node.setSubDirs(nodes1);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Stores rep into the report node at path and splices the changed parent directory back
        /// into the tree; if the path does not resolve, root is returned as given.
        /// </summary>
        public static RRepDirectory setReportInPath(RRepDirectory root, ReposedReportPath path, ReposedReport rep)
        {
            RRepDataNode nd = tryFindReportNode(root, path);
            if (nd != null && path.size() > 0)
            {
                // path1 is path without its last element, that is the parent directory: [root, A,
                // r1] gives [root, A].
                ReposedReportPath path1 = ReposedReportPath.EMPTY;
                for (int i = 0; i < path.size() - 1; i++)
                {
                    path1 = path1.add(path.get(i));
                }
                RRepDirectory node = tryFindDirectory(root, path1);
                if (node != null)
                {
                    int idx = findReportByID(node, path.get(path.size() - 1));
                    if (idx < 0)
                    {
                        return root;
                    }
                    RRepDataNodes arr = node.getReports();
                    RRepDataNode rnd = arr.get(idx);
                    rnd = rnd.setReport(rep);
                    node = node.setReports(arr.put(idx, rnd));
                    // setRepDirectory puts the rebuilt parent back under path1 and yields the new
                    // root.
                    root = setRepDirectory(root, path1, node);
                }
            }
            return root;
        }

        /// <summary>
        /// Returns the labels along a report path, without the root's label, and throws if the path
        /// or any prefix does not resolve. Example: [root, A, B, r1] yields the labels of A, B and
        /// r1.
        /// </summary>
        public static StringArray getPathLabels(RRepDirectory root, ReposedReportPath path)
        {
            RRepDataNode nd = tryFindReportNode(root, path);
            if (nd == null)
            {
                throw Err.err("wrong repository tree path");
            }
            ReposedReportPath rpath = ReposedReportPath.EMPTY;
            StringArray ret = StringArray.EMPTY;
            // Each prefix up to the parent directory is resolved in turn; at i=0 the prefix holds
            // only the root, whose label is skipped.
            for (int i = 0; i < path.size() - 1; i++)
            {
                rpath = rpath.add(path.get(i));
                RRepDirectory node = tryFindDirectory(root, rpath);
                if (node == null)
                {
                    throw Err.err("wrong repository tree path");
                }
                else if (i > 0)
                {
                    ret = ret.add(node.getLabel());
                }
            }
            ret = ret.add(nd.getLabel());
            return ret;
        }

        /// <summary>
        /// Depth-first search for a report by label; a null name takes the first report met. The
        /// returned path starts with the root id, or is null when nothing matches.
        /// </summary>
        public static ReposedReportPath tryFindReportNode(RRepDirectory root, string wantedNameOrNull)
        {
            return tryFindReport(root, wantedNameOrNull, ReposedReportPath.EMPTY);
        }

        private static ReposedReportPath tryFindReport(RRepDirectory root, string wantedNameOrNull, ReposedReportPath parent)
        {
            // Each directory adds its own id before its reports are checked, so the path holds
            // every directory from the root down.
            parent = parent.add(root.getId());
            ReposedReportPath r = tryFindReport(root.getReports(), wantedNameOrNull, parent);
            if (r != null)
            {
                return r;
            }
            else
            {
                // A directory's reports are checked before its sub-directories, which are visited
                // in index order, and the first hit ends the search.
                RRepDirectories subDirs = root.getSubDirs();
                for (int i = 0; i < subDirs.size(); i++)
                {
                    r = tryFindReport(subDirs.get(i), wantedNameOrNull, parent);
                    if (r != null)
                    {
                        return r;
                    }
                }
                return null;
            }
        }

        private static ReposedReportPath tryFindReport(RRepDataNodes reports, string wantedNameOrNull, ReposedReportPath parent)
        {
            RRepDataNode r;
            if (wantedNameOrNull == null)
            {
                if (reports.size() > 0)
                {
                    r = reports.get(0);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                r = tryFindReport(reports, wantedNameOrNull);
                if (r == null)
                {
                    return null;
                }
            }
            return parent.add(r.getId());
        }

        /// <summary>
        /// Returns the first report whose label equals wantedName exactly; here labels are
        /// compared, not ids.
        /// </summary>
        private static RRepDataNode tryFindReport(RRepDataNodes reports, string wantedName)
        {
            for (int i = 0; i < reports.size(); i++)
            {
                RRepDataNode nd = reports.get(i);
                if (nd.getLabel().Equals(wantedName))
                {
                    return nd;
                }
            }
            return null;
        }
    }
}
