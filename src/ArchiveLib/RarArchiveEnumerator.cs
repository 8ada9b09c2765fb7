/*
 * Walks a RarArchive's entries by reading one header per MoveNext, sharing the archive's file and
 * processed flag, so Reset and Dispose reopen or close the archive itself.
 */
using System.Collections;
using System.Collections.Generic;

namespace ArchiveLib {
    public class RarArchiveEnumerator : IEnumerator<IArchiveEntry> {
        private RarArchive archive;
        private RarArchiveEntry entry;

        public IArchiveEntry Current {
            get { return entry; }
        }

        object IEnumerator.Current {
            get { return entry; }
        }

        public RarArchiveEnumerator(RarArchive archive) {
            this.archive = archive;
            Reset();
        }

        public void Dispose() {
            archive.Close();
        }

        public bool MoveNext() {
            // While processed stays false, the previous entry's data is still unread and is
            // skipped before reading the next header.
            if (!archive.processed) {
                archive.file.Skip();
            }

            if (!archive.file.ReadHeader()) {
                return false;
            }

            archive.processed = false;

            entry = new RarArchiveEntry(archive.file.CurrentFile);
            return true;
        }

        /// <summary>
        /// Restarting the walk closes and reopens the archive, so Current is null until MoveNext
        /// succeeds.
        /// </summary>
        public void Reset() {
            archive.Close();
            archive.OpenExtract();
            entry = null;
        }
    }
}
