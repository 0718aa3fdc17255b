/*
 * Converts primitive values to and from the inner text of an XML node: every type whose TypeCode
 * is not Object and that is not an enum, i.e. numbers, bool, char, string, DateTime and DBNull.
 * The constructor is private, so instances come only from Activate, which adds one to
 * XMLManager.Operaters unless one is already there. Inactivate removes entries of this type again.
 */
using System;
using System.Xml;

namespace XMLManagers
{
  public sealed class SerializePrimitiveOperator : ISerializeOperator
  {
    public static void Activate()
    {
      foreach ( ISerializeOperator operater in XMLManager.Operaters )
      {
        if ( operater.GetType() == typeof( SerializePrimitiveOperator ) )
        {
          return;
        }
      }
      XMLManager.Operaters.Add( new SerializePrimitiveOperator() );
    }


    public static void Inactivate()
    {
      for ( int i = 0; i < XMLManager.Operaters.Count; i++ )
      {
        if ( XMLManager.Operaters[i].GetType() == typeof( SerializePrimitiveOperator ) )
        {
          XMLManager.Operaters.RemoveAt( i );
        }
      }
    }

    /// <summary>参照の際の優先度を取得します。</summary>
    public int Priority
    {
      get
      {
        // Priority 10, above the 0 of SerializeDefaultOperator.
        return 10;
      }
    }

    /// <summary>非公開の既定コンストラクタ</summary>
    private SerializePrimitiveOperator()
    {
    }

    /// <summary>指定された型がシリアライズ対象であるかを判定します。</summary>
    /// <param name="type">判定対象の型。</param>
    /// <returns>型がシリアライズ対象であれば true、そうでなければ false。</returns>
    public bool IsTarget( Type type )
    {
      // Classes, structs and nullable value types all report TypeCode.Object and are rejected.
      switch ( Type.GetTypeCode( type ) )
      {
        case TypeCode.Object:
          return false;
      }
      // An enum reports the code of its underlying type, e.g. Int32, so without this check enums
      // would be accepted.
      if ( type.IsEnum )
      {
        return false;
      }
      return true;
    }

    #region ISerializeOperator メンバ

    /// <summary>オブジェクトデータをシリアライズします。</summary>
    /// <param name="manager">呼び出し元のコントローラ。</param>
    /// <param name="data">シリアライズを行うオブジェクト。</param>
    /// <param name="node">シリアライズ結果を格納するノード。</param>
    public void SerializeData( XMLManager manager, object data, XmlNode node )
    {
      // data must be non-null; the text form follows the current culture, as does the parsing on
      // load. A date keeps its fractions of a second and its kind, and a floating-point number all
      // its digits, in their round-trip forms.
      node.InnerText = data is DateTime ? ( (DateTime)data ).ToString( "o" )
        : data is double || data is float ? ( (IFormattable)data ).ToString( "R", null ) : data.ToString();
    }

    /// <summary>オブジェクトデータをデシリアライズします。</summary>
    /// <param name="manager">呼び出し元のコントローラ。</param>
    /// <param name="type">デシリアライズ先のデータ型。</param>
    /// <param name="node">デシリアライズ元のデータ。</param>
    /// <param name="def">デシリアライズ先の参照。</param>
    public object DeserializeData( XMLManager manager, Type type, XmlNode node, object def )
    {
      // Convert parses the text with the current culture; malformed text throws FormatException,
      // and out-of-range text throws OverflowException, e.g. "300" for a Byte.
      switch ( Type.GetTypeCode( type ) )
      {
        case TypeCode.Boolean:
          // Accepts "True" or "False" in any letter case, the form that bool.ToString writes.
          return Convert.ToBoolean( node.InnerText );
        case TypeCode.Byte:
          return Convert.ToByte( node.InnerText );
        case TypeCode.Char:
          // The text must be exactly one character.
          return Convert.ToChar( node.InnerText );
        case TypeCode.DateTime:
          // RoundtripKind restores the Kind from the "o" text: a trailing Z gives Utc, an offset
          // gives Local, and neither gives Unspecified.
          return DateTime.Parse( node.InnerText, null, System.Globalization.DateTimeStyles.RoundtripKind );
        case TypeCode.DBNull:
          // The node text is ignored, since there is only one DBNull value.
          return Convert.DBNull;
        case TypeCode.Decimal:
          return Convert.ToDecimal( node.InnerText );
        case TypeCode.Double:
          return Convert.ToDouble( node.InnerText );
        case TypeCode.Empty:
          return null;
        case TypeCode.Int16:
          return Convert.ToInt16( node.InnerText );
        case TypeCode.Int32:
          return Convert.ToInt32( node.InnerText );
        case TypeCode.Int64:
          return Convert.ToInt64( node.InnerText );
        case TypeCode.SByte:
          return Convert.ToSByte( node.InnerText );
        case TypeCode.Single:
          return Convert.ToSingle( node.InnerText );
        case TypeCode.String:
          // Returned unchanged; an empty element gives an empty string.
          return node.InnerText;
        case TypeCode.UInt16:
          return Convert.ToUInt16( node.InnerText );
        case TypeCode.UInt32:
          return Convert.ToUInt32( node.InnerText );
        case TypeCode.UInt64:
          return Convert.ToUInt64( node.InnerText );
        default:
          return false;
      }
    }

    #endregion
  }
}
