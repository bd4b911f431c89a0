// Stand-in for System.Web's XmlDataSource where Mono's host differs from ASP.NET: Mono's Save
// maps DataFile through MapPath once more, so the physical path the Create page sets is doubled.
// This one saves to the physical path, as ASP.NET does. It sits in the global namespace, where the
// pages find it before the System.Web.UI.WebControls one.
public class XmlDataSource : System.Web.UI.WebControls.XmlDataSource
{
    public new void Save()
    {
        GetXmlDocument().Save(DataFile);
    }
}
