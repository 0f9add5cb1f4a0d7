/*
 * Wraps DotNetZip to pack one file into a Zip64 archive and to unpack an archive that holds
 * exactly one entry into a named output file. The stream-based compressor feeds the source through
 * a ZipOutputStream in 256 MB parts at best compression instead of handing the whole file to
 * ZipFile. Both decompressors work the same way. Every method lets exceptions reach the caller.
 */
using Bravovik.Systems.Core.General;
using System;
using System.IO;

namespace Bravovik.Shared.Core.DataProcessing {
    public class Compression {

        public static void DotNetZipCompressFile(string file, string compressedFile) {
            try {
                using(Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile()) {
                    zip.UseZip64WhenSaving = Ionic.Zip.Zip64Option.Always;
                    // Setting -1 turns off DotNetZip's parallel deflate, so compression runs on
                    // one thread.
                    zip.ParallelDeflateThreshold = -1;
                    zip.AddFile(file);
                    zip.Save(compressedFile);
                }
            } catch (InvalidDataException ex) {
                throw ex;
            } catch (Exception ex) {
                throw ex;
            }
        }

        public static void DotNetZipDecompressFile(string file, string decompressedFile) {
            try {
                using(Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(file)) {
                    zip.ParallelDeflateThreshold = -1;
                    // Archives with zero entries or with several entries are rejected rather than
                    // having only their first entry extracted. The output file is created or
                    // truncated before extraction.
                    if(zip.Entries.Count == 1) {
                        foreach(Ionic.Zip.ZipEntry e in zip.Entries) {
                            using(FileStream updatedFile = new FileStream(decompressedFile, FileMode.Create)) {
                                e.Extract(updatedFile);
                            }
                        }
                    } else {
                        throw new Exception("Compression > DotNetZipDecompressFile: Wrong number of files in zip! (number: " + zip.Entries.Count + ")");
                    }
                }
            } catch (InvalidDataException ex) {
                throw ex;
            } catch (Ionic.Zip.BadReadException ex) {
                throw ex;
            } catch (Exception ex) {
                throw ex;
            }
        }

        public static void DotNetZipCompressFileStream(string file, string compressedFile) {
            try {
                // The entry is named by the source's file name alone, so its folder path is not
                // stored in the archive.
                using(Ionic.Zip.ZipOutputStream zipStream = new Ionic.Zip.ZipOutputStream(compressedFile)) {
                    using(FileStream inputStream = new FileStream(file, FileMode.Open, FileAccess.Read)) {
                        zipStream.EnableZip64 = Ionic.Zip.Zip64Option.Always;
                        zipStream.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                        zipStream.PutNextEntry(Path.GetFileName(file));
                        long length = inputStream.Length;
                        long index = 0;
                        long part = 268435456; // 256MB
                        // Worked case: a 600 MB file is written as parts of 256, 256 and 88 MB. A
                        // new buffer is allocated for each part.
                        while(index < length) {
                            long numBytes = part;
                            if(length - index < part) {
                                numBytes = length - index;
                            }
                            byte[] buffer = new byte[numBytes];
                            // Read may return fewer bytes than requested, so index advances by the
                            // count actually read. A zero count before the original length is
                            // reached means the file shrank, and without this check the loop would
                            // never end.
                            numBytes = inputStream.Read(buffer, 0, (int) numBytes);
                            if(numBytes == 0) {
                                throw new EndOfStreamException();
                            }
                            zipStream.Write(buffer, 0, (int) numBytes);
                            index += numBytes;
                        }
                    }
                }
            } catch (InvalidDataException ex) {
                throw ex;
            } catch (Exception ex) {
                throw ex;
            }
        }

        public static void DotNetZipDecompressFileStream(string file, string decompressedFile) {
            try {
                // Reads the archive through ZipFile exactly as DotNetZipDecompressFile does,
                // including the single-entry check and the same error text.
                using(Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(file)) {
                    zip.ParallelDeflateThreshold = -1;
                    if(zip.Entries.Count == 1) {
                        foreach(Ionic.Zip.ZipEntry e in zip.Entries) {
                            using(FileStream updatedFile = new FileStream(decompressedFile, FileMode.Create)) {
                                e.Extract(updatedFile);
                            }
                        }
                    } else {
                        throw new Exception("Compression > DotNetZipDecompressFile: Wrong number of files in zip! (number: " + zip.Entries.Count + ")");
                    }
                }
            } catch (InvalidDataException ex) {
                throw ex;
            } catch (Ionic.Zip.BadReadException ex) {
                throw ex;
            } catch (Exception ex) {
                throw ex;
            }
        }
    }
}
