/*
 * Writes a Dictionary<,> as one <Item> element per entry, each holding a <Key> and a <Value>
 * child. Keys and values pass through the manager's SaveData and LoadData, so nested types are
 * handled by the other registered operators. Reading back builds a fresh dictionary of the
 * requested closed type and fills it in child order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace XMLManagers
{
    /// <summary>
    /// ディクショナリのシリアライザ
    /// </summary>
    public sealed class SerializeDictionaryOperator : ISerializeOperator
    {
        /// <summary>
        /// Element names that make up the saved layout, e.g.
        /// &lt;name&gt;&lt;Item&gt;&lt;Key&gt;..&lt;/Key&gt;&lt;Value&gt;..&lt;/Value&gt;&lt;/Item&gt;&lt;/name&gt;.
        /// </summary>
        private const string ITEM = "Item";
        private const string KEY = "Key";
        private const string VALUE = "Value";

        /// <summary>
        /// シリアライザを有効化する
        /// </summary>
        public static void Activate()
        {
            foreach (ISerializeOperator ope in XMLManager.Operaters)
            {
                if (ope.GetType() == typeof(SerializeDictionaryOperator))
                    return;
            }
            XMLManager.Operaters.Add(new SerializeDictionaryOperator());
        }

        /// <summary>
        /// シリアライザを無効化する
        /// </summary>
        public static void Inactivate()
        {
            for (int i = 0; i < XMLManager.Operaters.Count; i++)
            {
                if (XMLManager.Operaters[i].GetType() == typeof(SerializeDictionaryOperator))
                    XMLManager.Operaters.RemoveAt(i);
            }
        }

        /// <summary>
        /// このシリアライザの優先度を取得します
        /// </summary>
        public int Priority
        {
            get { return 30; }
        }


        /// <summary>
        /// ディクショナリのシリアライザクラスのコンストラクタ
        /// </summary>
        private SerializeDictionaryOperator()
        {
        }

        /// <summary>
        /// 対応するデータタイプかを調べます
        /// </summary>
        /// <param name="type">対象となるデータの型</param>
        /// <returns></returns>
        public bool IsTarget(Type type)
        {
            if (type.IsGenericType)
            {
                // Matches only the exact generic Dictionary<,> definition; other IDictionary types
                // and subclasses are not routed here.
                if (type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// シリアライズ処理を行います
        /// </summary>
        /// <param name="manager">指定したオブジェクトが通っているマネージャー</param>
        /// <param name="data">シリアライズするオブジェクト</param>
        /// <param name="node">このオブジェクトを入れるノード</param>
        public void SerializeData(XMLManager manager, object data, XmlNode node)
        {
            IDictionary dic = (IDictionary)data;
            XmlNode item;
            foreach (object key in dic.Keys)
            {
                // Each entry gets its own Item element from the manager's document. It is filled
                // before it is appended to the parent.
                item = manager.Document.CreateElement(ITEM);
                manager.SaveData(key, KEY, item);
                // SaveData writes nothing for null, so an entry with a null value has an Item with
                // only a Key child.
                manager.SaveData(dic[key], VALUE, item);
                node.AppendChild(item);
            }
        }

        /// <summary>
        /// デシリアライズ処理を行います
        /// </summary>
        /// <param name="manager">指定したオブジェクトが通っているマネージャー</param>
        /// <param name="type">返すオブジェクトの型</param>
        /// <param name="node">このオブジェクトが入っていたノード</param>
        /// <param name="def">デフォルト値</param>
        /// <returns>デシリアライズ後のデータ</returns>
        public object DeserializeData(XMLManager manager, Type type, XmlNode node, object def)
        {
            // Creates an empty instance of the requested type by its full name from the type's own
            // assembly, then fills it through the non-generic IDictionary interface.
            IDictionary dic = (IDictionary)type.Assembly.CreateInstance(type.FullName);
            object key;
            object value;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                // A missing Key or Value child makes LoadData return null. Dictionary.Add then
                // rejects a null key, and a repeated key also makes Add throw.
                key = manager.LoadData(type.GetGenericArguments()[0], node.ChildNodes[i][KEY], null);
                value = manager.LoadData(type.GetGenericArguments()[1], node.ChildNodes[i][VALUE], null);
                dic.Add(key, value);
            }
            return dic;
        }
    }
}
