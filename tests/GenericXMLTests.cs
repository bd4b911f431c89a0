/*
 * Tests GenericXML on draft files in a temporary folder that each test instance creates and that
 * Dispose deletes with its contents. Draft appends one CDSLReg record per application number, so
 * one file can hold several records. The tests cover field updates that keep RecNo first, merging
 * files in a given order, and deleting records by number until the emptied file is removed.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using Xunit;

public class GenericXMLTests : IDisposable
{
    readonly string Folder = Path.Combine(Path.GetTempPath(), "cdsl-xml-" + Guid.NewGuid().ToString("N"));
    readonly GenericXML Xml = new GenericXML();

    public GenericXMLTests()
    {
        Directory.CreateDirectory(Folder);
    }

    public void Dispose()
    {
        Directory.Delete(Folder, true);
    }

    string Draft(string name, params string[] applicationNumbers)
    {
        string path = Path.Combine(Folder, name);
        foreach (string number in applicationNumbers)
            Xml.Add_XML(path, new[] { "KRAAplicatnNo", "FHlderFName", "NameAddress" }, new[] { number, "Asha", "" }, "CDSLReg");
        return path;
    }

    [Fact]
    public void UpdateWritesOnlyTheNamedFieldsAndKeepsTheRecordNumberFirst()
    {
        string path = Draft("CDSLReg_A1_C1_F_Inserting", "A1");
        Xml.Update_XML(path, new[] { "NameAddress", "FHlderTitle" }, new[] { "T", "Mrs" }, "CDSLReg");

        DataRow row = Xml.ReadXml(path).Tables["CDSLReg"].Rows[0];
        // RecNo 1 comes first, then the three added fields, then FHlderTitle added at the end by
        // the update.
        Assert.Equal(new object[] { "1", "A1", "Asha", "T", "Mrs" }, row.ItemArray);
        XmlDocument doc = new XmlDocument();
        doc.Load(path);
        Assert.Equal("RecNo", doc.SelectSingleNode("NewDataSet/CDSLReg").ChildNodes[0].Name);
    }

    [Fact]
    public void FilesMergeInTheOrderGivenIntoANewFileInTheFolder()
    {
        string first = Draft("one", "A1"), second = Draft("two", "B2"), third = Draft("three", "C3");

        // The order of the input array sets the row order, so third, first and second give C3, A1
        // and B2; column 1 is the application number after RecNo.
        string merged = Xml.AppendXMLFiles(Folder, new[] { third, first, second });

        Assert.Equal(Folder, Path.GetDirectoryName(merged));
        DataTable table = Xml.ReadXml(merged).Tables["CDSLReg"];
        Assert.Equal(new[] { "C3", "A1", "B2" }, new[] { table.Rows[0][1], table.Rows[1][1], table.Rows[2][1] });
        // An empty list answers null instead of a file.
        Assert.Null(Xml.AppendXMLFiles(Folder, new string[0]));
    }

    [Fact]
    public void ARecordIsRemovedByItsNumberAndAnEmptiedFileIsDeleted()
    {
        string path = Draft("combined", "A1", "B2", "C3");

        // Record numbers follow insertion order, so 2 is B2. Removing 1 and 3 next empties the
        // file, which is then deleted.
        Xml.Delete_Row_XML(path, "2");
        DataTable table = Xml.ReadXml(path).Tables["CDSLReg"];
        Assert.Equal(new[] { "A1", "C3" }, new[] { table.Rows[0]["KRAAplicatnNo"], table.Rows[1]["KRAAplicatnNo"] });

        Xml.Delete_Row_XML(path, "1");
        Xml.Delete_Row_XML(path, "3");
        Assert.False(File.Exists(path));
    }
}
