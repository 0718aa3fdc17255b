/*
 * Saves a Color as four byte-valued child elements and rebuilds it from them. Each channel goes
 * back through the manager's SaveData and LoadData, so whichever registered operator takes byte
 * does the actual text conversion. Activate adds one shared instance to the manager's static
 * operator list.
 */
using System;
using System.Drawing;
using System.Xml;

namespace XMLManagers
{
    /// <summary>
    /// 色データのシリアライザを提供します
    /// </summary>
    public sealed class SerializeColorOperator : ISerializeOperator
    {
        /// <summary>
        /// Child element names for the four channels. A file written with these names reads back
        /// only while they stay the same.
        /// </summary>
        private const string A = "Alpha";
        private const string R = "Red";
        private const string G = "Green";
        private const string B = "Blue";

        /// <summary>
        /// シリアライザを有効化する
        /// </summary>
        public static void Activate()
        {
            // The check compares exact runtime types, so calling Activate twice still leaves a
            // single instance in the list.
            foreach (ISerializeOperator ope in XMLManager.Operaters)
            {
                if (ope.GetType() == typeof(SerializeColorOperator))
                    return;
            }
            XMLManager.Operaters.Add(new SerializeColorOperator());
        }

        /// <summary>
        /// シリアライザを無効化する
        /// </summary>
        public static void Inactivate()
        {
            for (int i = 0; i < XMLManager.Operaters.Count; i++)
            {
                if (XMLManager.Operaters[i].GetType() == typeof(SerializeColorOperator))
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
        /// クラスのコンストラクタ
        /// </summary>
        private SerializeColorOperator()
        {
        }

        /// <summary>
        /// 指定した型に対応するかを調べます
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool IsTarget(Type type)
        {
            // Only System.Drawing.Color itself matches; no other type is routed here.
            if (type == typeof(Color))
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
            Color color = (Color)data;
            // Writes <Alpha>, <Red>, <Green> and <Blue> in that order under the node the manager
            // created for this value.
            manager.SaveData(color.A, A, node);
            manager.SaveData(color.R, R, node);
            manager.SaveData(color.G, G, node);
            manager.SaveData(color.B, B, node);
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
            try
            {
                // A missing channel element gives a null node, so LoadData returns the byte 255
                // instead. For example, a file without <Alpha> reads back as fully opaque.
                byte a = (byte)manager.LoadData(typeof(byte), node[A], (byte)255);
                byte r = (byte)manager.LoadData(typeof(byte), node[R], (byte)255);
                byte g = (byte)manager.LoadData(typeof(byte), node[G], (byte)255);
                byte b = (byte)manager.LoadData(typeof(byte), node[B], (byte)255);
                return Color.FromArgb(a, r, g, b);
            }
            catch
            {
                // Any exception while reading or unboxing a channel discards all four values and
                // returns the caller's default colour.
                return def;
            }
        }
    }
}
