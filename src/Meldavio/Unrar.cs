using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using SharpCompress.Common;
using SharpCompress.Readers;
using SharpCompress.Readers.Rar;

namespace Meldavio {
    /// <summary>
    /// Reads a RAR archive, or a volume set named name.part1.rar, name.part2.rar, ..., forward one
    /// entry at a time on SharpCompress's RarReader, raising an event at each step.
    /// </summary>
    public class Unrar : IDisposable {
        private RarReader reader;
        private string archivePath;
        // The password the reader was opened with; SharpCompress takes no other.
        private string readerPassword;
        private int index;

        public event NewFileHandler NewFile;
        public event DataAvailableHandler DataAvailable;
        public event ExtractionProgressHandler ExtractionProgress;
        public event PasswordRequiredHandler PasswordRequired;
        public event NewVolumeHandler NewVolume;
        public event MissingVolumeHandler MissingVolume;

        public string Password { get; set; }

        public RARFileInfo CurrentFile { get; private set; }

        /// <summary>
        /// Opens the archive, or the first volume of a set; a missing or non-RAR file fails here.
        /// </summary>
        public void Open(string path) {
            Stream first = File.OpenRead(path);
            if (!SharpCompress.Archives.Rar.RarArchive.IsRarFile(first)) {
                first.Dispose();
                throw new InvalidFormatException("Not a RAR archive: " + path);
            }
            first.Position = 0;
            Close();
            archivePath = path;
            readerPassword = Password;
            reader = RarReader.Open(Volumes(first), new ReaderOptions { Password = Password });
            index = -1;
        }

        public void Close() {
            if (reader != null) {
                reader.Dispose();
                reader = null;
            }
        }

        public void Dispose() {
            Close();
        }

        /// <summary>
        /// Moves to the next entry; false at the end of the archive.
        /// </summary>
        public bool ReadHeader() {
            if (!reader.MoveToNextEntry()) {
                CurrentFile = null;
                return false;
            }
            index++;
            RarReaderEntry entry = reader.Entry;
            CurrentFile = new RARFileInfo {
                FileName = entry.Key,
                PackedSize = entry.CompressedSize,
                UnpackedSize = entry.Size,
                IsDirectory = entry.IsDirectory
            };
            if (NewFile != null) {
                NewFile(this, new NewFileEventArgs(CurrentFile));
            }
            return true;
        }

        /// <summary>
        /// Passes over the current entry's data.
        /// </summary>
        public void Skip() {
            // Disposing the entry's stream reads past what is left of its data.
            reader.OpenEntryStream().Dispose();
        }

        /// <summary>
        /// Reads the current entry's data through, handing it to DataAvailable chunk by chunk.
        /// </summary>
        public void Test() {
            if (reader.Entry.IsEncrypted && Password == null) {
                PasswordRequiredEventArgs e = new PasswordRequiredEventArgs();
                if (PasswordRequired != null) {
                    PasswordRequired(this, e);
                }
                if (e.ContinueOperation) {
                    Password = e.Password;
                }
            }
            if (reader.Entry.IsEncrypted && Password != readerPassword) {
                // A new password is taken only by a new reader, which is read back to this entry.
                int target = index;
                Open(archivePath);
                while (index < target) {
                    reader.MoveToNextEntry();
                    index++;
                }
            }
            using (Stream data = reader.OpenEntryStream()) {
                byte[] buffer = new byte[64 * 1024];
                long done = 0;
                int bytes;
                while ((bytes = data.Read(buffer, 0, buffer.Length)) > 0) {
                    done += bytes;
                    byte[] chunk = new byte[bytes];
                    Array.Copy(buffer, chunk, bytes);
                    DataAvailableEventArgs available = new DataAvailableEventArgs(chunk);
                    if (DataAvailable != null) {
                        DataAvailable(this, available);
                    }
                    ExtractionProgressEventArgs progress = new ExtractionProgressEventArgs(CurrentFile.FileName, CurrentFile.UnpackedSize, done);
                    if (ExtractionProgress != null) {
                        ExtractionProgress(this, progress);
                    }
                    if (!available.ContinueOperation || !progress.ContinueOperation) {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Hands the reader the first volume, then each next one when it asks; it asks at the end
        /// of every volume, so a next volume that is not there ends the set unless an entry goes on
        /// into it.
        /// </summary>
        private IEnumerable<Stream> Volumes(Stream first) {
            yield return first;
            string path = archivePath;
            Match number;
            while ((number = Regex.Match(path, @"part(\d+)\.rar$", RegexOptions.IgnoreCase)).Success) {
                Group digits = number.Groups[1];
                path = path.Substring(0, digits.Index) + (int.Parse(digits.Value) + 1).ToString().PadLeft(digits.Length, '0') + ".rar";
                string volume = path;
                if (!File.Exists(volume)) {
                    if (reader.Entry == null || !reader.Entry.IsSplitAfter) {
                        yield break;
                    }
                    MissingVolumeEventArgs missing = new MissingVolumeEventArgs(volume);
                    if (MissingVolume != null) {
                        MissingVolume(this, missing);
                    }
                    if (!missing.ContinueOperation || !File.Exists(missing.VolumeName)) {
                        throw new FileNotFoundException("Missing volume", volume);
                    }
                    volume = missing.VolumeName;
                }
                NewVolumeEventArgs next = new NewVolumeEventArgs(volume);
                if (NewVolume != null) {
                    NewVolume(this, next);
                }
                if (!next.ContinueOperation) {
                    yield break;
                }
                yield return File.OpenRead(volume);
            }
        }
    }
}
