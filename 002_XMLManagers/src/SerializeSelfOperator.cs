/*
 * Hands serialization to objects that implement ISerializeSelf, so the object itself chooses what
 * to write under its node. On load it does not create an object: it asks the default instance
 * passed in to read its own state back, and returns that instance.
 */
using System;
using System.Xml;

namespace XMLManagers
{
    /// <summary>
    /// セルフシリアライザ
    /// </summary>
    public sealed class SerializeSelfOperator : ISerializeOperator
    {
        /// <summary>
        /// The only operator whose Priority can be changed after creation. Its starting value is
        /// 100.
        /// </summary>
        private int _priority = 100;

        /// <summary>
        /// セルフシリアライザを有効化する
        /// </summary>
        public static void Activate()
        {
            foreach (ISerializeOperator ope in XMLManager.Operaters)
            {
                if (ope.GetType() == typeof(SerializeSelfOperator))
                    return;
            }
            XMLManager.Operaters.Add(new SerializeSelfOperator());
        }

        /// <summary>
        /// セルフシリアライザを無効化する
        /// </summary>
        public static void Inactivate()
        {
            for (int i = 0; i < XMLManager.Operaters.Count; i++)
            {
                if (XMLManager.Operaters[i].GetType() == typeof(SerializeSelfOperator))
                    XMLManager.Operaters.RemoveAt(i);
            }
        }


        /// <summary>
        /// このシリアライザの優先度
        /// </summary>
        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        private SerializeSelfOperator()
        {
        }

        /// <summary>
        /// 指定した型に対応するかを調べます
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool IsTarget(Type type)
        {
            // GetInterface looks up the interface by full name, including interfaces inherited
            // through base types.
            if (type.GetInterface(typeof(ISerializeSelf).FullName) != null)
            {
                return true;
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
            ISerializeSelf file = (ISerializeSelf)data;
            // The object writes its own children directly under the node the manager created for
            // it.
            file.SerializeData(manager, node);
       }

        /// <summary>
        /// デシリアライズ処理を行います
        /// </summary>
        /// <param name="manager">指定したオブジェクトが通っているマネージャー</param>
        /// <param name="def">デフォルト値</param>
        /// <param name="type">返すオブジェクトの型</param>
        /// <param name="node">このオブジェクトが入っていたノード</param>
        /// <returns>デシリアライズ後のデータ</returns>
        public object DeserializeData(XMLManager manager, Type type, XmlNode node, object def)
        {
            // def must be a non-null ISerializeSelf instance. It is filled in place and returned,
            // so the caller receives the same object it passed in.
            ISerializeSelf file = (ISerializeSelf)def;
            file.DeserializeData(manager, node);
            return file;
        }
    }
}
