/*
 * Serializes objects by reflection. Each field, and each readable, writable, non-indexed property
 * that ExtractMembers selects, goes to XMLManager.SaveData under its own name. It comes back from
 * the child node of that name through XMLManager.LoadData. The static methods run the same member
 * loops with a null target over the type's static members. ExtractMembers applies the type's
 * XSerializeOptionAttribute and the XSerialized and XNonSerialized attributes on members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace XMLManagers
{
  /// <summary>シリアライズの既定動作を定義します。</summary>
  public sealed class SerializeDefaultOperator : ISerializeOperator
  {
    #region ISerializeOperator メンバ

    /// <summary>参照の際の優先度を取得します。</summary>
    public int Priority
    {
      get
      {
        // Priority 0, below the 10 of SerializePrimitiveOperator.
        return 0;
      }
    }

    /// <summary>シリアライズ対象が管理クラスであるかを判定します。</summary>
    /// <param name="type">判定対象のインスタンスの型。</param>
    /// <returns>管理クラスであれば true、そうでなければfalse。</returns>
    public bool IsTarget( Type type )
    {
      // Every type is accepted; what gets written depends only on the members ExtractMembers
      // returns.
      return true;
    }

    /// <summary>静的データのシリアライズを行います。</summary>
    /// <param name="manager">呼び出し元のコントローラクラス。</param>
    /// <param name="type">管理オブジェクトの型。</param>
    /// <param name="node">静的データを格納するデータ。</param>
    public void SerializeStaticData( XMLManager manager, Type type, XmlNode node )
    {
      // A null target works here because reflection ignores the instance when reading a static
      // field or property.
      SerializeMembers( manager, null, this.ExtractMembers( type, true ), node );
    }

    /// <summary>静的データのデシリアライズを行います。</summary>
    /// <param name="manager">呼び出し元のコントローラクラス。</param>
    /// <param name="type">管理オブジェクトの型。</param>
    /// <param name="node">静的データを格納するデータ。</param>
    public void DeserializeStaticData( XMLManager manager, Type type, XmlNode node )
    {
      DeserializeMembers( manager, null, this.ExtractMembers( type, true ), node );
    }

    /// <summary>データ部のシリアライズを行います。</summary>
    /// <param name="manager">呼び出し元のコントローラクラス。</param>
    /// <param name="data">管理オブジェクトとして登録する参照。</param>
    /// <param name="node">シリアライズデータの親要素となるノード。</param>
    public void SerializeData( XMLManager manager, object data, XmlNode node )
    {
      // A null reference adds nothing under node.
      if ( data == null ) return;
      Type type = data.GetType();
      // Members come from the runtime type, so an instance of a derived class also writes the
      // derived class's members.
      MemberInfo[] members = this.ExtractMembers( type, false );
      SerializeMembers( manager, data, members, node );
    }

    /// <summary>データ部のデシリアライズを行います。</summary>
    /// <param name="manager">呼び出し元のコントローラクラス。</param>
    /// <param name="type">データ部の型。注意：def が non-null でない場合（つまり、コンストラクタを起動する必要がある場合）にだけリフレクションでコンストラクタを実行するために必要となる情報です。</param>
    /// <param name="node">デシリアライズ元となるノード。</param>
    /// <param name="def">デシリアライズの対象とするインスタンス。</param>
    public object DeserializeData( XMLManager manager, Type type, XmlNode node, object def )
    {
      // Here the members come from the type argument, not from the runtime type of def.
      MemberInfo[] members = this.ExtractMembers( type, false );
      // When def is given, its members are overwritten in place and the same reference is
      // returned.
      if ( def != null )
      {
        return DeserializeMembers( manager, def, members, node );
      }
      else
      {
        // Otherwise a new instance is made by looking up the type's full name in its own assembly,
        // which needs a public parameterless constructor.
        return DeserializeMembers( manager, type.Assembly.CreateInstance( type.FullName ), members, node );
      }
    }

    #endregion


    /// <summary>メンバのシリアライズを行います。</summary>
    /// <param name="manager">呼び出し元のコントローラクラス。</param>
    /// <param name="data">管理オブジェクトとして登録する参照。</param>
    /// <param name="members">シリアライズ処理の対象となるメンバ。</param>
    /// <param name="node">シリアライズデータの親要素となるノード。</param>
    private void SerializeMembers( XMLManager manager, object data, MemberInfo[] members, XmlNode node )
    {
      // GetMembers can also return methods, events, constructors and nested types; these fall to
      // the default case and are skipped.
      for ( int i = 0; i < members.Length; i++ )
      {
        switch ( members[i].MemberType )
        {
          case MemberTypes.Field:
            FieldInfo field = (FieldInfo)members[i];
            manager.SaveData( field.GetValue( data ), field.Name, node );
            break;
          case MemberTypes.Property:
            PropertyInfo property = (PropertyInfo)members[i];
            // A property is written only if it can also be set, so everything written can be
            // restored by DeserializeMembers.
            if ( property.CanRead && property.CanWrite )
            {
              ParameterInfo[] ps = property.GetIndexParameters();
              if ( ps.Length == 0 )
              {
                manager.SaveData( property.GetValue( data, null ), property.Name, node );
              }
              else
              {
                for ( int j = 0; j < ps.Length; j++ )
                {
                }
              }
            }
            break;
          default:
            continue;
        }
      }
    }

    /// <summary>メンバのデシリアライズを行います。</summary>
    /// <param name="manager">呼び出し元のコントローラクラス。</param>
    /// <param name="re">デシリアライズ元となるインスタンス。動的生成時においては null。</param>
    /// <param name="members">デシリアライズ処理の対象となるメンバ。</param>
    /// <param name="node">デシオライズ元となるノード。静的データの場合、親となるノード。</param>
    private object DeserializeMembers( XMLManager manager, object re, MemberInfo[] members, XmlNode node )
    {
      // Each member is looked up as node[name], the first child element with that exact name, or
      // null when there is none; that result goes to LoadData unchecked.
      for ( int i = 0; i < members.Length; i++ )
      {
        switch ( members[i].MemberType )
        {
          case MemberTypes.Field:
            FieldInfo field = (FieldInfo)members[i];
            // A constant is written with the static data but cannot be set, so it is not read back.
            if ( field.IsLiteral ) break;
            // The field's current value is passed as the def argument of LoadData, and the result
            // replaces the field.
            field.SetValue( re, manager.LoadData( field.FieldType, node[field.Name], field.GetValue( re ) ) );
            break;
          case MemberTypes.Property:
            PropertyInfo property = (PropertyInfo)members[i];
            if ( property.CanRead && property.CanWrite )
            {
              ParameterInfo[] ps = property.GetIndexParameters();
              if ( ps.Length == 0 )
              {
                // Properties follow the same pattern: the current value goes in as def, and the
                // result is written back through the setter; re is null for static properties.
                property.SetValue( re, manager.LoadData( property.PropertyType, node[property.Name], property.GetValue( re, null ) ), null );
              }
              else
              {
                for ( int j = 0; j < ps.Length; j++ )
                {
                }
              }
            }
            break;
          default:
            continue;
        }
      }
      // Returns re itself, which is null when called for static data.
      return re;
    }

    /// <summary>型よりフィールド、プロパティの情報を抽出します。</summary>
    /// <param name="type">抽出元となる型。</param>
    /// <param name="staticMode">抽出が静的データに対するものであるか。</param>
    /// <returns>抽出した情報。</returns>
    private MemberInfo[] ExtractMembers( Type type, bool staticMode )
    {
      // With XSerializeOptionAttribute on the type, its SerializeField flags choose the members
      // and SerializeAsDefault chooses between opt-out and opt-in.
      XSerializeOptionAttribute att = (XSerializeOptionAttribute)Attribute.GetCustomAttribute( type, typeof( XSerializeOptionAttribute ) );
      if ( att != null )
      {
        List<MemberInfo> members = new List<MemberInfo>();
        MemberInfo[] ms;
        if ( staticMode )
        {
          // Static mode adds Static and removes Instance from the flags and keeps the visibility
          // bits; for example, Public | NonPublic | Instance becomes Public | NonPublic | Static.
          ms = type.GetMembers( ( att.SerializeField | BindingFlags.Static ) & ~BindingFlags.Instance );
        }
        else
        {
          ms = type.GetMembers( att.SerializeField );
        }
        // Opt-out keeps every member without XNonSerializedAttribute; in static mode, a member
        // marked XNonSerialized with ExceptStatic set is kept as well.
        if ( att.SerializeAsDefault )
        {
          foreach ( MemberInfo m in ms )
          {
            if ( Attribute.GetCustomAttribute( m, typeof( XNonSerializedAttribute ) ) == null )
            {
              members.Add( m );
            }
            else if ( staticMode && ( (XNonSerializedAttribute)Attribute.GetCustomAttribute( m, typeof( XNonSerializedAttribute ) ) ).ExceptStatic )
            {
              members.Add( m );
            }
          }
        }
        else
        {
          // Opt-in keeps only members with XSerializedAttribute; in static mode, those whose
          // ExceptStatic is set are dropped, the reverse of the opt-out case.
          foreach ( MemberInfo m in ms )
          {
            if ( Attribute.GetCustomAttribute( m, typeof( XSerializedAttribute ) ) != null )
            {
              if ( !( staticMode && ( (XSerializedAttribute)Attribute.GetCustomAttribute( m, typeof( XSerializedAttribute ) ) ).ExceptStatic ) )
              {
                members.Add( m );
              }
            }
          }
        }
        return members.ToArray();
      }
      else
      {
        // Without the attribute, all public static or all public instance members are returned,
        // methods included; the member loops skip the methods.
        if ( staticMode )
        {
          return type.GetMembers( BindingFlags.Static | BindingFlags.Public );
        }
        else
        {
          return type.GetMembers( BindingFlags.Instance | BindingFlags.Public );
        }
      }
    }
  }
}
