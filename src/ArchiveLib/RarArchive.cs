/*
 * Implements IArchive for RAR on a forward-only Unrar reader kept in file. Open stores the path
 * and opens a reader. Extract reads in place when processed is false and the reader's current
 * header is the entry's own; otherwise it closes, reopens and reads headers until a name matches.
 * Every extraction leaves processed true, so the one after it always reopens. The password is
 * kept, and each reopened reader is given it.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Meldavio;

namespace ArchiveLib {
    /// <summary>
    /// RAR format implementation over the Meldavio reader, which only reads forward: an entry
    /// other than the current one is reached by reopening and reading headers up to it.
    /// </summary>
    public class RarArchive : IArchive {
        internal Unrar file;
        // True when no entry's data is pending, so the next header can be read at once.
        internal bool processed;
        private string filename;
        private string password;

        public string FileName {
            get { return filename; }
        }

        public string Password {
            set {
                password = value;
                // This is forwarded to an open reader, whose Test reopens itself when an encrypted
                // entry meets a password other than the one it was opened with.
                if (file != null) {
                    file.Password = value;
                }
            }
        }

        ~RarArchive() {
            Dispose();
        }

        public void Open(string filename) {
            this.filename = filename;
            OpenExtract();
        }

        internal void OpenExtract() {
            file = new Unrar();
            file.Password = password;
            file.Open(filename);
            processed = true;
        }

        internal void Close() {
            if (file != null) {
                file.Close();
                file = null;
            }
        }

        public IArchiveEntry[] GetAllEntries() {
            return new List<IArchiveEntry>(this).ToArray();
        }

        public void Extract(IArchiveEntry entry, string filename) {
            using (FileStream fs = File.Create(filename)) {
                Extract(entry, fs);
            }
        }

        public void Extract(IArchiveEntry entry, byte[] buffer) {
            // The MemoryStream over buffer cannot grow, so buffer must hold at least the entry's
            // Size.
            Extract(entry, new MemoryStream(buffer));
        }

        public void Extract(IArchiveEntry entry, Stream output) {
            RarArchiveEntry rarEntry = entry as RarArchiveEntry;

            // This checks by reference to the header the reader is on. The search after reopening
            // matches by FileName instead, so with duplicate names the first one is taken.
            if (file == null || processed || file.CurrentFile != rarEntry.Entry) {
                Close();
                OpenExtract();
                do {
                    if (!file.ReadHeader()) {
                        throw new FileNotFoundException("Entry not in archive", entry.FileName);
                    }
                } while (file.CurrentFile.FileName != entry.FileName);
            }

            DataAvailableHandler write = delegate(object sender, DataAvailableEventArgs e) {
                output.Write(e.Data, 0, e.Data.Length);
            };
            file.DataAvailable += write;
            try {
                file.Test();
            } finally {
                // The handler is detached in finally so a later read never writes into this
                // output, even when Test throws.
                file.DataAvailable -= write;
                processed = true;
            }
        }

        public void Dispose() {
            Close();
        }

        public IEnumerator<IArchiveEntry> GetEnumerator() {
            return new RarArchiveEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
