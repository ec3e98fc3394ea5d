/*
 * Declares Path-based file operations under a root, most with bool results, plus copying from and
 * comparing against java.io File objects.
 */
using java.io;

namespace zalvoza.ocean.filecache
{
	public interface FileSystem
	{
		Path getRoot();
		bool copyFile(File src, Path dest);
		bool exists(Path f);
		bool isFile(Path f);
		bool isDir(Path f);
		bool create(Path f);
		Path[] listFiles(Path dir);
		bool mkdirs(Path f);
		bool equalContents(File f1, Path f2);
		File asFile(Path p);
	}
}
