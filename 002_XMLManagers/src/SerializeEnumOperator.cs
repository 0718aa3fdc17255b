/*
 * Writes an enum value as its text name and parses it back. The whole value lives in the element's
 * inner text, with no child elements. Like the other operators, it adds itself once to the
 * manager's static list through Activate.
 */
using System;
using System.Xml;

namespace XMLManagers
{
    /// <summary>
    /// 列挙体のシリアライザ
    /// </summary>
    public sealed class SerializeEnumOperator : ISerializeOperator
    {
        /// <summary>
        /// シリアライザを有効化する
        /// </summary>
        public static void Activate()
        {
            foreach (ISerializeOperator ope in XMLManager.Operaters)
            {
                if (ope.GetType() == typeof(SerializeEnumOperator))
                    return;
            }
            XMLManager.Operaters.Add(new SerializeEnumOperator());
        }

        /// <summary>
        /// シリアライザを無効化する
        /// </summary>
        public static void Inactivate()
        {
            for (int i = 0; i < XMLManager.Operaters.Count; i++)
            {
                if (XMLManager.Operaters[i].GetType() == typeof(SerializeEnumOperator))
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
        /// 列挙体のシリアライザクラスのコンストラクタ
        /// </summary>
        private SerializeEnumOperator()
        {
        }

        /// <summary>
        /// 指定した型に対応するかを調べます
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool IsTarget(Type type)
        {
            // Any enum type matches, whatever its underlying integer type.
            return type.IsEnum;
        }

        /// <summary>
        /// シリアライズ処理を行います
        /// </summary>
        /// <param name="manager">指定したオブジェクトが通っているマネージャー</param>
        /// <param name="data">シリアライズするオブジェクト</param>
        /// <param name="node">このオブジェクトを入れるノード</param>
        public void SerializeData(XMLManager manager, object data, XmlNode node)
        {
            // ToString gives the member name, or comma-separated names for a combined flags value.
            // A value with no defined name is written as its number.
            node.InnerText = data.ToString();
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
            // Enum.Parse accepts both names and numeric text. Unknown or empty text throws instead
            // of returning def.
            return Enum.Parse(type, node.InnerText);
        }
    }
}
