/*
 * Demonstrates the manager end to end. SAMPLE holds one field of each kind the registered
 * operators handle, and Main saves an instance into a group, shows it in the editable tree view,
 * writes ex.xml, rereads it and loads the object back. SelfTest writes and reads its own child
 * through the manager it is handed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace XMLManagers
{
    /// <summary>
    /// 高機能セーブデータクラスのデモです
    /// </summary>
    [XSerializeOption(SearchNonPublic=true, SearchStatic = true)]
    class SAMPLE
    {
        [XNonSerialized(ExceptStatic = true)]
        public static float f = 0.5f;

        private int _i = 4;
        public EnumTest enume;
        public int i = 30;
        public string s = "aaa";
        public Point p = new Point(10, 20);
        public Color c = Color.FromArgb(255,122, 122, 122);
        
        public int[] array = new int[3];
        public List<int> list = new List<int>();
        public Dictionary<string, int> dictionary = new Dictionary<string, int>();

        public System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

        public SelfTest self = new SelfTest();
        public SAMPLE()
        {
            self.GetType();
            
            array[0] = 1; array[1] = 2; array[2] = 3;
            // Field initializers run before the constructor body, so _i is already 4 and the list
            // holds {1, 2, 3, 4}.
            list.Add(1); list.Add(2); list.Add(3); list.Add(_i);
            dictionary.Add("key1", 1); dictionary.Add("key2", 2); dictionary.Add("key3", 3);
            arrayList.Add(1); arrayList.Add("test");
        }
    }

    class SelfTest : ISerializeSelf
    {
        private string _s = "";

        #region ISerializeSelf メンバ

        public void SerializeData(XMLManager manager, System.Xml.XmlNode node)
        {
            manager.SaveData(_s, "s", node);
        }

        public void DeserializeData(XMLManager manager, System.Xml.XmlNode node)
        {
            _s = manager.LoadData<string>(node["s"], "");
        }

        #endregion
    }

    class Program
    {
        static void Main(string[] args)
        {
            SmartPath path = new SmartPath();
            path.GetFilePath("XMLManagers.dll");
            

            //マネージャ作成
            XMLManager xml = new XMLManager("ex.xml");
            SAMPLE sample = new SAMPLE();
            // Creates the "test" group under the root if it is absent and makes it current, so the
            // save below lands inside it.
            xml.MoveGroup("test");
            xml.SaveData(sample, "s");
            xml.ShowData(true);
            xml.Export();
            // Rereads ex.xml into the same document and makes the root element current again, not
            // the "test" group.
            xml.Inport();
            xml.LoadData<SAMPLE>("s",new SAMPLE());
        }
    }
}
