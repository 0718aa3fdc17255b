/*
 * Lets an object write its own state into an XML node and read it back, given the calling manager.
 */
using System.Xml;

namespace XMLManagers
{
  /// <summary>シリアライズ、デシリアライズを自身で定義します。</summary>
  public interface ISerializeSelf
  {
    void SerializeData( XMLManager manager, XmlNode node );

    void DeserializeData( XMLManager manager, XmlNode node );
  }
}
