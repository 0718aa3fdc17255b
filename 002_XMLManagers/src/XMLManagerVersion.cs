namespace XMLManagers
{
  /// <summary>XMLManagerのworking-version。</summary>
  public static class XMLManagerVersion
  {
    /// <summary>version1.0でない物（Primitive型のprivate Nameタグのみ付加)</summary>
    public const string Version0 = "";

    /// <summary> ManagerVersionのデフォルト値 </summary>
    public const string Version1_0 = "1.0";
  }
}
