using System;
using System.Data;
using System.IO;
using System.Web;

/// <summary>
/// The draft files: XML written from a DataSet, NewDataSet/CDSLReg, one element per field, the
/// record number (RecNo) always the first child. Values are kept as strings. Paths are
/// site-relative ("../CDSLDoc/...") and mapped with Server.MapPath; full paths are used as given.
/// </summary>
public class GenericXML
{
    const string RecNo = "RecNo";

    /// <summary>Adds a record numbered after the ones there, creating the file if needed.</summary>
    public void Add_XML(string path, string[] names, string[] values, string tableName)
    {
        string file = MapPath(path);
        DataSet ds = new DataSet();
        if (File.Exists(file))
            ds.ReadXml(file);
        if (!ds.Tables.Contains(tableName))
            ds.Tables.Add(tableName).Columns.Add(RecNo);
        DataTable table = ds.Tables[tableName];
        DataRow row = table.NewRow();
        row[RecNo] = (table.Rows.Count + 1).ToString();
        SetValues(row, names, values);
        table.Rows.Add(row);
        ds.WriteXml(file);
    }

    /// <summary>Writes only the named fields, in every record of the table (a draft holds one).</summary>
    public void Update_XML(string path, string[] names, string[] values, string tableName)
    {
        string file = MapPath(path);
        DataSet ds = new DataSet();
        ds.ReadXml(file);
        foreach (DataRow row in ds.Tables[tableName].Rows)
            SetValues(row, names, values);
        ds.WriteXml(file);
    }

    public DataSet ReadXml(string path)
    {
        DataSet ds = new DataSet();
        ds.ReadXml(MapPath(path));
        return ds;
    }

    /// <summary>
    /// Merges the files (full paths), their records in the order given, into the folder's file
    /// Merged.xml (written anew each time) and returns its full path; null when there is no file.
    /// </summary>
    public string AppendXMLFiles(string folder, string[] files)
    {
        if (files.Length == 0)
            return null;
        DataSet merged = new DataSet();
        foreach (string file in files)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(file);
            merged.Merge(ds);
        }
        string outPath = Path.Combine(folder, "Merged.xml");
        merged.WriteXml(outPath);
        return outPath;
    }

    /// <summary>Removes the record with that number; a file left with no record is deleted.</summary>
    public void Delete_Row_XML(string path, string recNo)
    {
        string file = MapPath(path);
        DataSet ds = new DataSet();
        ds.ReadXml(file);
        DataTable table = ds.Tables[0];
        for (int i = table.Rows.Count - 1; i >= 0; i--)
        {
            if (table.Rows[i][RecNo].ToString() == recNo)
                table.Rows.RemoveAt(i);
        }
        if (table.Rows.Count == 0)
            File.Delete(file);
        else
            ds.WriteXml(file);
    }

    public void Discard_XML(string path)
    {
        File.Delete(MapPath(path));
    }

    static void SetValues(DataRow row, string[] names, string[] values)
    {
        for (int i = 0; i < names.Length; i++)
        {
            if (!row.Table.Columns.Contains(names[i]))
                row.Table.Columns.Add(names[i]);
            row[names[i]] = values[i];
        }
    }

    static string MapPath(string path)
    {
        if (Path.IsPathRooted(path))
            return path;
        return HttpContext.Current.Server.MapPath(path);
    }
}
