/*
 * Runs a console tour of several library helpers, printing each result without checking it. The
 * steps are A* search over a hand-built graph, money-string conversion, a DES round trip, XML
 * serialisation and a property diff of a Pet, a row table with sequence and rank columns, and a
 * zip and unzip round trip in the temp folder. The zip step changes the process's current
 * directory before it writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QUADARIO.PHM.Help;
using Toolkits.AStar;
using UI.WPFComponents;

// Shows the plain (non-WPF) jobs of Toolkits, QUADARIO.PHM.Help and UI.WPFComponents under Mono.
public class Pet
{
    /// <summary>
    /// These two public properties are what XML serialisation, the diff and ExDataTable.Fill read.
    /// </summary>
    public string Name { get; set; }
    public int Age { get; set; }
}

public static class Program
{
    public static void Main()
    {
        // Toolkits: A* through a 2x3 grid of nodes, the middle of the top row blocked.
        var nodes = new List<PathNodeGraph>();
        // Index i maps to X = i % 3 and Y = i / 3, so nodes 0-2 form the top row and 3-5 the
        // bottom row. Only index 1 gets block 0.
        for (int i = 0; i < 6; i++)
            nodes.Add(new PathNodeGraph { X = i % 3, Y = i / 3, block = i == 1 ? 0 : 1, NextNodes = new List<int>() });
        // Each pair is one link between node indices, and the loop below adds it in both
        // directions.
        int[,] edges = { { 0, 1 }, { 1, 2 }, { 3, 4 }, { 4, 5 }, { 0, 3 }, { 1, 4 }, { 2, 5 } };
        for (int k = 0; k < edges.GetLength(0); k++)
        {
            nodes[edges[k, 0]].NextNodes.Add(edges[k, 1]);
            nodes[edges[k, 1]].NextNodes.Add(edges[k, 0]);
        }
        // With node 1 blocked, the only other route from 0 to 2 in this edge list is 0-3-4-5-2.
        var path = new PathFinderGraph(nodes).FindPath(0, 2);
        Console.WriteLine("A* 0 -> 2 (node 1 blocked), end first: " + string.Join(" ", path.Select(n => n.NodeNum + "(" + n.X + "," + n.Y + ")")));
        Console.WriteLine("Toolkits MoneyToNum(\"¥1,234.50\") = " + Toolkits.Auxiliary.StringConvert.MoneyToNum("¥1,234.50") + ", NumToMoney(\"12.5\") = " + Toolkits.Auxiliary.StringConvert.NumToMoney("12.5"));

        // Help: DES with the inner key, XML serialisation and the property diff.
        string cipher = Utility.EncryptDESEx("hello");
        Console.WriteLine("DES \"hello\" -> " + cipher + " -> " + Utility.DecryptDESEx(cipher));
        var before = new Pet { Name = "Tom", Age = 2 };
        Console.WriteLine("XML: " + Utility.SerializationObjXMLStr(before));
        // The two pets differ only in Age (2 against 3).
        Console.WriteLine("Diff: " + Utility.CompareObjectSame(before, new Pet { Name = "Tom", Age = 3 }));

        // UI.WPFComponents: a numbered, ranked row table, money text and zip/unzip of one file.
        var table = new ExDataTable();
        table.Fill(new[] { before, new Pet { Name = "Kit", Age = 5 } });
        // This adds the Age_Order column that the loop reads, beside the SeqNo column set by Fill.
        table.FillOrder("Age");
        foreach (var row in table)
            Console.WriteLine("Row " + row["SeqNo"] + ": " + row["Name"] + ", age " + row["Age"] + ", rank " + row["Age_Order"]);
        Console.WriteLine("UI MoneyToNum(\"¥1,234.50元\") = " + StringConvert.MoneyToNum("¥1,234.50元") + ", NumToMoney(\"1234.5\") = " + StringConvert.NumToMoney("1234.5"));

        string dir = Path.Combine(Path.GetTempPath(), "Libraries.Example");
        Directory.CreateDirectory(dir);
        string source = Path.Combine(dir, "data.sqlite");
        // The text is 1000 copies of a 13-character string, 13000 characters in all, so it
        // compresses well.
        File.WriteAllText(source, string.Concat(Enumerable.Repeat("pet hospital ", 1000)));
        Environment.CurrentDirectory = dir; // ZipFile writes <name>.zip into the current directory
        ZipHelper.ZipFile(source, "backup", 6, 4096);
        ZipHelper.UnZip(Path.Combine(dir, "backup.zip"), Path.Combine(dir, "out") + "/");
        // The demo expects the extracted file to be named backup.db3, not data.sqlite.
        string restored = Path.Combine(dir, "out", "backup.db3");
        Console.WriteLine("Zip: " + new FileInfo(source).Length + " bytes -> backup.zip " + new FileInfo(Path.Combine(dir, "backup.zip")).Length
            + " bytes -> out/backup.db3 " + new FileInfo(restored).Length + " bytes, same: " + (File.ReadAllText(restored) == File.ReadAllText(source)));
    }
}
