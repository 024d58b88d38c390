// Stand-in for the Windows shell COM interop (Shell32): ShellClass.BrowseForFolder shows a
// folder dialog and returns the chosen folder; Folder/FolderItem describe it through System.IO.
using System;
using System.IO;
using System.Windows.Forms;

namespace Shell32
{
	public class FolderItem
	{
		internal FolderItem(string path)
		{
			Path = path;
		}

		public string Path { get; private set; }
		public string Name
		{
			get { return System.IO.Path.GetFileName(Path.TrimEnd('\\', '/')); }
		}
		public bool IsFolder
		{
			get { return Directory.Exists(Path); }
		}
		public bool IsFileSystem
		{
			get { return true; }
		}
		public DateTime ModifyDate
		{
			get { return IsFolder ? Directory.GetLastWriteTime(Path) : File.GetLastWriteTime(Path); }
		}
		public int Size
		{
			get { return IsFolder ? 0 : (int)new FileInfo(Path).Length; }
		}
	}

	public class Folder
	{
		internal Folder(string path)
		{
			Self = new FolderItem(path);
		}

		public FolderItem Self { get; private set; }
		public string Title
		{
			get { return Self.Name; }
		}

		public FolderItem ParseName(string name)
		{
			string p = System.IO.Path.Combine(Self.Path, name);
			return File.Exists(p) || Directory.Exists(p) ? new FolderItem(p) : null;
		}

		// skopiruje subor alebo adresar do tohto adresara
		public void CopyHere(object item, object options)
		{
			// The options argument is ignored here and existing files are overwritten without
			// asking, whereas the shell honours the option flags and by default asks first.
			string src = item is FolderItem ? ((FolderItem)item).Path : Convert.ToString(item);
			string dst = System.IO.Path.Combine(Self.Path, System.IO.Path.GetFileName(src.TrimEnd('\\', '/')));
			if (File.Exists(src))
				File.Copy(src, dst, true);
			else if (Directory.Exists(src))
				KopirujAdresar(src, dst);
		}

		private static void KopirujAdresar(string src, string dst)
		{
			Directory.CreateDirectory(dst);
			foreach (string f in Directory.GetFiles(src))
				File.Copy(f, System.IO.Path.Combine(dst, System.IO.Path.GetFileName(f)), true);
			foreach (string d in Directory.GetDirectories(src))
				KopirujAdresar(d, System.IO.Path.Combine(dst, System.IO.Path.GetFileName(d)));
		}
	}

	public class Folder2 : Folder
	{
		internal Folder2(string path) : base(path) { }
	}

	public class Folder3 : Folder2
	{
		internal Folder3(string path) : base(path) { }
	}

	public interface IShellDispatch
	{
		Folder BrowseForFolder(int hwnd, string title, int options, object rootFolder);
		Folder NameSpace(object dir);
	}

	public class ShellClass : IShellDispatch
	{
		// okno s vyberom adresara; null ked ho pouzivatel zrusi
		public Folder BrowseForFolder(int hwnd, string title, int options, object rootFolder)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				// Options are ignored here and rootFolder only preselects a folder, where the
				// shell applies the flags and keeps browsing under that root.
				dlg.Description = title ?? "";
				string root = rootFolder as string;
				if (!string.IsNullOrEmpty(root) && Directory.Exists(root))
					dlg.SelectedPath = root;
				IWin32Window owner = hwnd != 0 ? Control.FromHandle(new IntPtr(hwnd)) : null;
				DialogResult r = owner != null ? dlg.ShowDialog(owner) : dlg.ShowDialog();
				if (r != DialogResult.OK || string.IsNullOrEmpty(dlg.SelectedPath))
					return null;
				return new Folder3(dlg.SelectedPath);
			}
		}

		public Folder NameSpace(object dir)
		{
			string p = Convert.ToString(dir);
			return Directory.Exists(p) ? new Folder3(p) : null;
		}
	}

	public class Shell : ShellClass
	{
	}
}

namespace Interop.Shell32
{
	// menny priestor, ktory program iba importuje
	internal static class ShellInfo
	{
	}
}

namespace ShellBasics
{
	// menny priestor pomocnej kniznice, ktory program iba importuje
	internal static class ShellBasicsInfo
	{
	}
}
