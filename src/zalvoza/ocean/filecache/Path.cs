// zalvoza.ocean.filecache.Path: a path inside a FileSystem, relative to its root.
using System;

namespace zalvoza.ocean.filecache
{
	/// <summary>
	/// An immutable path of a FileSystem, as its parts below the root; the root itself has no
	/// parts. Two paths with the same parts are equal.
	/// </summary>
	public sealed class Path
	{
		private readonly string[] parts;

		public Path(string[] parts)
		{
			global::ocean.common.Err.errN(parts);
			this.parts = (string[]) parts.Clone();
		}

		public override bool Equals(object obj)
		{
			Path p = obj as Path;
			if (p == null || p.parts.Length != parts.Length)
			{
				return false;
			}
			for (int i = 0; i < parts.Length; i++)
			{
				if (!string.Equals(parts[i], p.parts[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			int h = 17;
			for (int i = 0; i < parts.Length; i++)
			{
				h = h * 31 + (parts[i] == null ? 0 : parts[i].GetHashCode());
			}
			return h;
		}

		/// <summary>
		/// The parts joined with '/'.
		/// </summary>
		public override string ToString()
		{
			return string.Join("/", parts);
		}
	}
}
