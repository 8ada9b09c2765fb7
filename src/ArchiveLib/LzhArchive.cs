/*
 * Reads an LZH archive through Unlha32 native calls: Open stores the path and a native handle, and
 * Close, Dispose and the finalizer release it. Entries come from LzhArchiveEnumerator, built over
 * this archive. Each Extract overload decompresses one entry into a memory buffer sized from its
 * Size, then writes that buffer to a file or stream.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ArchiveLib
{
	public class LzhArchive : IArchive, IDisposable, IEnumerable<IArchiveEntry>
	{
		/// <summary>
		/// Zero means closed, so Close only calls UnlhaCloseArchive once.
		/// </summary>
		internal IntPtr handle;
		internal string filename;
		internal string password;

		public string FileName
		{
			get { return filename; }
		}

		public string Password
		{
			set { password = value; }
		}

		~LzhArchive()
		{
			this.Dispose();
		}

		// 圧縮ファイルを開く
		public void Open(string filename)
		{
			this.filename = filename;
			handle = Unlha32.UnlhaOpenArchiveW(IntPtr.Zero, filename, 0);
		}

		internal void Close()
		{
			if (this.handle != IntPtr.Zero)
				Unlha32.UnlhaCloseArchive(this.handle);

			this.handle = IntPtr.Zero;
		}

		public IArchiveEntry[] GetAllEntries()
		{
			// The list is filled by enumerating this archive.
			List<IArchiveEntry> list = new List<IArchiveEntry>(this);
			return list.ToArray();
		}

		// 指定ファイルを取り出す（ファイル名指定）
		public void Extract(IArchiveEntry entry, string filename)
		{
			LzhArchiveEntry e = entry as LzhArchiveEntry;

			byte[] buf = new byte[e.Size];
			Extract(entry, buf);
			File.WriteAllBytes(filename, buf);
		}

		// 指定ファイルを取り出す（ストリーム指定）
		public void Extract(IArchiveEntry entry, Stream output)
		{
			LzhArchiveEntry e = entry as LzhArchiveEntry;

			byte[] buf = new byte[e.Size];
			Extract(entry, buf);
			output.Write(buf, 0, buf.Length);
		}

		// 指定ファイルを取り出す
		public unsafe void Extract(IArchiveEntry entry, byte[] buffer)
		{
			// パスの区切り文字を \ に直す
			string filename = entry.FileName.Replace('/', '\\');
			// Builds the Unlha32 command text from the quoted archive path, "c:" and the quoted
			// entry name.
			string args = string.Format("\"{0}\" {1} \"{2}\"", this.FileName, "c:", filename);

			uint length = (uint)buffer.Length;
			uint work = 0;
			int error = 0;
			fixed (byte* ptr = buffer)
			{
				error = Unlha32.UnlhaExtractMem(IntPtr.Zero, args, ptr, length, null, null, &work);
				if (error != 0)
					throw new Exception("Lzhファイル読み込みエラー:" + error.ToString("X").PadLeft(4, '0'));
			}
		}

		public void Dispose()
		{
			this.Close();
		}

		public IEnumerator<IArchiveEntry> GetEnumerator()
		{
			return new LzhArchiveEnumerator(this);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
