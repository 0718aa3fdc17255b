using System;
using System.Xml;

namespace XMLManagers
{
  /// <summary>シリアライズ操作を行います。</summary>
  public interface ISerializeOperator
  {
    /// <summary>優先度を取得します。</summary>
    int Priority
    {
      // Higher values are meant to win when several operators accept the same type.
      get;
    }

    /// <summary>指定された型がシリアライズ対象であるかを判定します。</summary>
    /// <param name="type">判定対象の型。</param>
    /// <returns>型がシリアライズ対象であれば true、そうでなければ false。</returns>
    bool IsTarget( Type type );

    /// <summary>オブジェクトデータをシリアライズします。</summary>
    /// <param name="manager">呼び出し元のコントローラ。</param>
    /// <param name="data">シリアライズを行うオブジェクト。</param>
    /// <param name="node">シリアライズ結果を格納するノード。</param>
    void SerializeData( XMLManager manager, object data, XmlNode node );

    /// <summary>オブジェクトデータをデシリアライズします。</summary>
    /// <param name="manager">呼び出し元のコントローラ。</param>
    /// <param name="type">デシリアライズ先のデータ型。</param>
    /// <param name="node">デシリアライズ元のデータ。</param>
    /// <param name="def">デシリアライズ先の参照。</param>
    object DeserializeData( XMLManager manager, Type type, XmlNode node, object def );
  }
}
