/*
 * Holds the XML declaration values, the root element name, and the names and value used for the
 * manager version, type and group.
 */
namespace XMLManagers
{
  internal static class Const
  {
    public const string XMLVersion    = "1.0";
    public const string XMLEncording  = "UTF-8";
    public const string XMLStandalone = "yes";
    public const string RootName      = "XMLManager";

    public const string ManagerVersionName  = "version";
    public const string ManagerVersionValue = "1.0";
    public const string TypeAttribute       = "Type";
    public const string GroupName           = "Group";
  }
}
