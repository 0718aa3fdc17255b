using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using System.Xml;

namespace XMLManagers
{
    /// <summary>
    /// リストのシリアライザクラス
    /// </summary>
    public sealed class SerializeListOperator : ISerializeOperator
    {
        /// <summary>
        /// シリアライザを有効化する
        /// </summary>
        public static void Activate()
        {
            foreach (ISerializeOperator ope in XMLManager.Operaters)
            {
                if (ope.GetType() == typeof(SerializeListOperator))
                    return;
            }
            XMLManager.Operaters.Add(new SerializeListOperator());
        }

        /// <summary>
        /// シリアライザを無効化する
        /// </summary>
        public static void Inactivate()
        {
            for (int i = 0; i < XMLManager.Operaters.Count; i++)
            {
                if (XMLManager.Operaters[i].GetType() == typeof(SerializeListOperator))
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
        /// リストのシリアライザクラスのコンストラクタ
        /// </summary>
        private SerializeListOperator()
        {
        }

        /// <summary>
        /// 指定した型に対応するかを調べます
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool IsTarget(Type type)
        {
            if (type.IsGenericType)
            {
                //ジェネリッククラスの場合
                if (type.GetGenericTypeDefinition() == typeof(List<>))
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
            IList array = (IList)data;
            Type type = data.GetType();
            for (int i = 0; i < array.Count; i++)
            {
                // Each item is named after its runtime type, e.g. List<int> {1, 2, 3, 4} becomes
                // four <Int32> children. A null item has no type and, as SaveData does for null,
                // is not written.
                if (array[i] == null) continue;
                manager.SaveData(array[i], array[i].GetType().Name, node);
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
            // Created through the parameterless constructor, found by full name in the type's own
            // assembly.
            IList list = (IList)type.Assembly.CreateInstance(type.FullName);
            Type elementType = type.GetGenericArguments()[0];
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                // The order of the children is the order of the list.
                list.Add(manager.LoadData(elementType, node.ChildNodes[i], null));
            }
            return list;
        }
    }
}
