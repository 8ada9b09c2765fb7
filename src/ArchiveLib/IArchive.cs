/*
 * Contract for an archive opened by file name, which lists or enumerates its entries, takes a
 * write-only password, and extracts one entry to a file, buffer or stream.
 */
using System;
using System.Collections.Generic;

namespace ArchiveLib {
    public interface IArchive : IDisposable, IEnumerable<IArchiveEntry> {
        string FileName { get; }
        string Password { set; }

        void Open(string filename);

        IArchiveEntry[] GetAllEntries();

        void Extract(IArchiveEntry entry, string filename);
        void Extract(IArchiveEntry entry, byte[] buffer);
        void Extract(IArchiveEntry entry, System.IO.Stream output);
    }
}
