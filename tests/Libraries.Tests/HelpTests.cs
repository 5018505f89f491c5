/*
 * Covers the Utility helpers: DES with a key built into Utility, plus XML serialisation, file
 * round trips and property-level diffs. Car serves as a plain type with two string properties.
 */
using System;
using System.IO;
using QUADARIO.PHM.Help;
using Xunit;

public class Car
{
    public string Name { get; set; }
    public string Note { get; set; }
}

public class HelpTests
{
    [Fact]
    public void DES_RoundTripsWithInnerKey_RefusesNonHex()
    {
        // Encryption is deterministic: five bytes pad to one 8-byte DES block, giving 16 hex
        // digits.
        Assert.Equal("01b5e4d2e7a185f4", Utility.EncryptDESEx("hello"));
        Assert.Equal("hello", Utility.DecryptDESEx(Utility.EncryptDESEx("hello")));
        Assert.Throws<FormatException>(() => Utility.DecryptDESEx("zz01b5e4d2e7a185"));
    }

    [Fact]
    public void Xml_SerialisesWithoutDeclaration_DiffsChangedPropertiesOnly()
    {
        var a = new Car { Name = "A" };
        string xml = Utility.SerializationObjXMLStr(a);
        Assert.StartsWith("<Car>", xml);
        Assert.Contains("<Name>A</Name>", xml);

        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        Assert.True(Utility.SerializationObjXMLFile(a, file));
        Assert.Equal("A", ((Car)Utility.XmlFileToObject(file, typeof(Car))).Name);
        File.Delete(file);

        string diff = Utility.CompareObjectSame(a, new Car { Name = "B", Note = "x" });
        Assert.StartsWith("<ModifiedSerialization>", diff);
        // Whitespace is stripped so the checks hold whatever indentation the diff uses; a null old
        // value shows as an empty Value element, and equal objects give null.
        string compact = diff.Replace(" ", "").Replace("\r", "").Replace("\n", "");
        Assert.Contains("<Column><ColumnName>Name</ColumnName><newValue><Value>B</Value></newValue><oldValue><Value>A</Value></oldValue></Column>", compact);
        Assert.Contains("<ColumnName>Note</ColumnName><newValue><Value>x</Value></newValue><oldValue><Value/></oldValue>", compact);
        Assert.Null(Utility.CompareObjectSame(a, new Car { Name = "A" }));
    }
}
