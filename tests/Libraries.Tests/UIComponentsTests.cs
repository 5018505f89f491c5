/*
 * Checks helpers from UI.WPFComponents and ZipHelper: ExDataTable's numbering and ranking columns,
 * bitmap bytes, public IP parsing from a page, and zipping and unzipping, including entries with
 * subfolders or paths leading out of the target.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using UI.WPFComponents;
using Xunit;

public class UIComponentsTests
{
    [Fact]
    public void ExDataTable_NumbersRowsAndRanksDescending()
    {
        var table = new ExDataTable();
        table.Fill(new[] { 5, 9, 7 }.Select(s => new { Score = s }));
        // Fill adds a SeqNo column holding each row's number as a string, from 1.
        Assert.Equal(new object[] { "1", "2", "3" }, table.Select(r => r["SeqNo"]));
        table.FillOrder("Score");
        // Ranks are by Score descending, as integers: 9 is 1, 7 is 2, 5 is 3.
        Assert.Equal(new object[] { 3, 1, 2 }, table.Select(r => r["Score_Order"]));
    }

    [Fact]
    public void BitmapToBytes_GivesTheImageBytesOnly()
    {
        byte[] bytes = WPFUitl.BitmapToBytes(new Bitmap(2, 2));
        Assert.Equal(BitConverter.ToInt32(bytes, 2), bytes.Length); // BMP header holds the file size
        Assert.Equal(2, WPFUitl.BytesToBitmap(bytes).Width);
    }

    [Fact]
    public void GetPublicIP_ReadsIpAndWholeLocationAfterMarker()
    {
        string page = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");
        File.WriteAllText(page, "<center>您的IP是：[ 1.2.3.4 ] 来自：北京市 电信</center>");
        string location;
        // A file URI works here; the IP comes from between the brackets, and the location is
        // everything after its marker, spaces included.
        Assert.Equal("1.2.3.4", WPFUitl.GetPublicIP(new Uri(page).AbsoluteUri, out location));
        Assert.Equal("北京市 电信", location);
        File.Delete(page);
    }

    [Fact]
    public void Zip_RoundTripsOneFile_UnZipRefusesEntryOutsideTarget()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        string source = Path.Combine(dir, "src.sqlite");
        File.WriteAllText(source, new string('x', 10000));
        string cwd = Environment.CurrentDirectory;
        try
        {
            // ZipFile writes backup.zip into the current directory, so that is switched to dir and
            // restored in finally.
            Environment.CurrentDirectory = dir;
            ZipHelper.ZipFile(source, "backup", 6, 4096);
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
        }
        ZipHelper.UnZip(Path.Combine(dir, "backup.zip"), dir + "/out/");
        // The single entry comes out as backup.db3, named from the zip name rather than the source
        // file.
        Assert.Equal(File.ReadAllText(source), File.ReadAllText(Path.Combine(dir, "out", "backup.db3")));

        string evil = Path.Combine(dir, "evil.zip");
        using (var zip = new ZipOutputStream(File.Create(evil)))
        {
            zip.PutNextEntry(new ZipEntry("../evil.txt"));
            zip.Write(new byte[] { 1 }, 0, 1);
        }
        // The entry's path leads out of the target, so UnZip throws InvalidDataException and
        // nothing is written to dir.
        Assert.Throws<InvalidDataException>(() => ZipHelper.UnZip(evil, dir + "/in/"));
        Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));

        string nested = Path.Combine(dir, "nested.zip");
        using (var zip = new ZipOutputStream(File.Create(nested)))
        {
            zip.PutNextEntry(new ZipEntry("sub/a.txt"));
            zip.Write(new byte[] { 65 }, 0, 1);
        }
        ZipHelper.UnZip(nested, dir + "/nested/");
        // Entry folders such as sub/ are created under the target.
        Assert.Equal("A", File.ReadAllText(Path.Combine(dir, "nested", "sub", "a.txt")));
        Directory.Delete(dir, true);
    }
}
