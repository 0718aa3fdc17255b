using System;
using System.Xml;

namespace XMLManagers
{
    /// <summary>
    /// 配列のシリアライザクラス
    /// </summary>
    public sealed class SerializeArrayOperator : ISerializeOperator
    {
        /// <summary>
        /// シリアライザを有効化する
        /// </summary>
        public static void Activate()
        {
            // Activation adds at most one instance per operator type. The manager uses the first
            // matching operator in list order, so list position decides which operator wins, not
            // Priority.
            foreach (ISerializeOperator ope in XMLManager.Operaters)
            {
                if (ope.GetType() == typeof(SerializeArrayOperator))
                    return;
            }
            XMLManager.Operaters.Add(new SerializeArrayOperator());
        }

        /// <summary>
        /// シリアライザを無効化する
        /// </summary>
        public static void Inactivate()
        {
            for (int i = 0; i < XMLManager.Operaters.Count; i++)
            {
                if (XMLManager.Operaters[i].GetType() == typeof(SerializeArrayOperator))
                    XMLManager.Operaters.RemoveAt(i);
            }
        }

        /// <summary>
        /// このシリアライザの優先度を取得します
        /// </summary>
        public int Priority
        {
            get { return 20; }
        }
        
        /// <summary>
        /// 配列のシリアライザクラスのコンストラクタ
        /// </summary>
        private SerializeArrayOperator()
        {
        }

        /// <summary>
        /// 対応するデータタイプかを調べます
        /// </summary>
        /// <param name="type">対象となるデータの型</param>
        /// <returns></returns>
        public bool IsTarget(Type type)
        {
            if (type.IsArray)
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
            Array array = (Array)data;
            array = (Array)array.Clone();
            for (int i = 0; i < array.Length; i++)
            {
                // Each element becomes a child element named after its runtime type, e.g. int[]
                // {1, 2} becomes two <Int32> children. A null element has no type and, as
                // SaveData does for null, is not written.
                if (array.GetValue(i) == null) continue;
                manager.SaveData(array.GetValue(i), array.GetValue(i).GetType().Name, node);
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
            Type elementType = type.GetElementType();
            // On load the child element names are ignored; only the count and order of the
            // children set the array length and contents.
            Array array = Array.CreateInstance(elementType, node.ChildNodes.Count);
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(manager.LoadData(elementType, node.ChildNodes[i],null), i);
            }
            return array;
        }
    }
}
