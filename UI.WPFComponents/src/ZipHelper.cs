/*
 * Compresses one file into a single-entry zip archive, and extracts zip archives into a directory,
 * using SharpZipLib streams. ZipFile copies the source in BlockSize chunks. UnZip walks the
 * entries in order, copies each into a file under the release directory, and refuses any entry
 * whose resolved path leaves that directory.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace UI.WPFComponents
{
    public class ZipHelper
    {
        /// <summary>
        /// 采用ICSharpCode.SharpZipLib.Zip文件压缩类库
        /// </summary>
        /// <param name="FileToZip">待压缩的文件绝对路径（含路径名）</param>
        /// <param name="ZipedFile">压缩后的文件名(不含路径和后缀)</param>
        /// <param name="CompressionLevel">从0――9依次增大，0表示仅存储方式</param>
        /// <param name="BlockSize">bufffer size </param>
        public static void ZipFile(string FileToZip, string ZipedFile, int CompressionLevel, int BlockSize)
        {
            //如果文件没有找到，则报错
            if (!System.IO.File.Exists(FileToZip))
                throw new FileNotFoundException("The specified file " + FileToZip + " could not be found. Zipping aborderd");

            // The archive is written to ZipedFile plus ".zip", and its one entry is named
            // ZipedFile plus ".db3", whatever the source file's own name or extension.
            FileStream StreamToZip = new FileStream(FileToZip, FileMode.Open, FileAccess.Read);
            ZipOutputStream zipStream = new ZipOutputStream(System.IO.File.Create(ZipedFile + ".zip"));
            ZipEntry entry = new ZipEntry(ZipedFile + ".db3");
            zipStream.PutNextEntry(entry);
            zipStream.SetLevel(CompressionLevel);
            byte[] buffer = new byte[BlockSize];
            // One chunk is read before the loop, so an empty file yields an empty entry. The loop
            // then runs until the total read reaches the file length.
            int sizeRead = StreamToZip.Read(buffer, 0, buffer.Length);
            zipStream.Write(buffer, 0, sizeRead);
            try
            {
                while (sizeRead < StreamToZip.Length)
                {
                    int sizeRead1 = StreamToZip.Read(buffer, 0, buffer.Length);
                    zipStream.Write(buffer, 0, sizeRead1);
                    sizeRead += sizeRead1;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            zipStream.Finish();
            zipStream.Close();
            StreamToZip.Close();
        }

        /// <summary>
        ///  解压功能(解压压缩文件到指定目录)
        /// </summary>
        /// <param name="ZipedFile">待解压的文件绝对路径（含文件名）</param>
        /// <param name="ReleaseDir">解压后文件存储的绝对路径</param>
        public static void UnZip(string ZipedFile, string ReleaseDir)
        {
            ZipInputStream s = new ZipInputStream(File.OpenRead(ZipedFile));
            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                // GetDirectoryName strips the last segment, so ReleaseDir should end with a
                // separator: "C:\out\" gives the root "C:\out", while "C:\out" would give "C:\".
                string directoryName = Path.GetDirectoryName(ReleaseDir);
                string fileName = Path.GetFileName(theEntry.Name);
                //生成解压目录
                Directory.CreateDirectory(directoryName);
                // Entries with an empty file name are directory entries and are skipped.
                if (fileName != String.Empty)
                {
                    //解压文件到指定的目录
                    string targetPath = Path.GetFullPath(ReleaseDir + theEntry.Name);
                    string rootPath = Path.GetFullPath(directoryName);
                    if (!rootPath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !rootPath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                        rootPath += Path.DirectorySeparatorChar;
                    if (!targetPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                        throw new InvalidDataException("The entry " + theEntry.Name + " is outside of the release directory.");
                    Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                    FileStream streamWriter = File.Create(targetPath);

                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        // Read on a ZipInputStream returns 0 at the end of the current entry, not
                        // of the archive, so each inner loop copies exactly one entry in 2048-byte
                        // chunks.
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                            streamWriter.Write(data, 0, size);
                        else
                        {
                            break;
                        }
                    }

                    streamWriter.Close();
                }
            }
            s.Close();
        }
    }
}
