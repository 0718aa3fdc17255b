namespace XMLManagers
{
  /// <summary>戻り値のないイベントハンドラの定義</summary>
  /// <param name="sender">送信者</param>
  public delegate void VoidEventHandler( object sender );
}
