/*
 * xUnit tests that drive XMLManager through saving and loading every kind of value in Sample, plus
 * static fields, dates, doubles and lists with nulls, and through creating, entering and removing
 * groups, opening existing files and raising OldVersionOpening; they also check XMLViewForm and
 * SmartPath. Shade, Part, Sample, OptIn and Counter give the serializer an enum, a
 * self-serializing member, attribute options and static fields to work on. Each test instance
 * makes its own uniquely named temporary directory in the constructor and deletes it in Dispose,
 * so files written by Write or Export never collide. Counter.Count is static and is shared by
 * every test in the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using XMLManagers;
using Xunit;

namespace SmartCabinet.Tests
{
    public enum Shade { Light, Dark, Deep }

    /// <summary>
    /// Round-trips through its own callbacks rather than member reflection: Text goes into a child
    /// element named "text" and is read back from that child, with "" passed as the default.
    /// </summary>
    public class Part : ISerializeSelf
    {
        public string Text = "";
        public void SerializeData(XMLManager manager, XmlNode node) { manager.SaveData(Text, "text", node); }
        public void DeserializeData(XMLManager manager, XmlNode node) { Text = manager.LoadData<string>(node["text"], ""); }
    }

    /// <summary>
    /// SearchNonPublic lets the private _hidden field round-trip; the test expects Hidden to come
    /// back as 4 even though it can only be set through Hide.
    /// </summary>
    [XSerializeOption(SearchNonPublic = true)]
    public class Sample
    {
        public int Number;
        public double Ratio;
        public string Name;
        public Shade Shade;
        public int[] Array;
        public List<string> List;
        public Dictionary<string, int> Map;
        public Color Color;
        public Point Point;
        public Part Part = new Part();
        private int _hidden;
        /// <summary>
        /// Set to "changed" before saving, yet expected to load as "default", the initializer
        /// value, because XNonSerialized keeps it out of the file.
        /// </summary>
        [XNonSerialized] public string Skipped = "default";
        public int Hidden { get { return _hidden; } }
        public void Hide(int value) { _hidden = value; }
    }

    /// <summary>
    /// With SerializeAsDefault off, only members marked XSerialized are expected to be saved, so
    /// Dropped loads as 0 rather than 2.
    /// </summary>
    [XSerializeOption(SerializeAsDefault = false)]
    public class OptIn
    {
        [XSerialized] public int Kept;
        public int Dropped;
    }

    public class Counter
    {
        public const int Limit = 10;
        /// <summary>
        /// Static, so SaveStaticData and LoadStaticData reach it without an instance; the
        /// round-trip test resets it to 0 after Export so that reading 7 proves the load.
        /// </summary>
        public static int Count;
    }

    public class XMLManagerTests : IDisposable
    {
        /// <summary>
        /// Format "N" gives the Guid as 32 digits with no hyphens; xUnit builds a new instance per
        /// test, so each test gets its own directory.
        /// </summary>
        readonly string _temp = Path.Combine(Path.GetTempPath(), "xm-" + Guid.NewGuid().ToString("N"));

        public XMLManagerTests() { Directory.CreateDirectory(_temp); }
        /// <summary>
        /// The true argument deletes recursively, removing the files and subdirectories that tests
        /// create.
        /// </summary>
        public void Dispose() { Directory.Delete(_temp, true); }

        /// <summary>
        /// Writes raw XML under the temp directory and returns the full path, ready for the
        /// XMLManager constructor.
        /// </summary>
        string Write(string name, string xml)
        {
            string path = Path.Combine(_temp, name);
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void EveryKindRoundTripsThroughAGroupInAFile()
        {
            var sample = new Sample
            {
                Number = 30, Ratio = 0.5, Name = "aaa", Shade = Shade.Dark, Array = new[] { 1, 2, 3 },
                List = new List<string> { "x", "y" }, Map = new Dictionary<string, int> { { "key1", 1 }, { "key2", 2 } },
                Color = Color.FromArgb(255, 122, 122, 122), Point = new Point(10, 20), Skipped = "changed",
            };
            sample.Part.Text = "self";
            sample.Hide(4);
            string path = Path.Combine(_temp, "ex.xml");
            var xml = new XMLManager(path);
            // Without a second argument MoveGroup creates the group when it is missing; with false
            // it only enters an existing one, as the later MoveGroup("test", false) relies on.
            xml.MoveGroup("test");
            xml.SaveData(sample, "s");
            xml.SaveData(new OptIn { Kept = 1, Dropped = 2 }, "o");
            Counter.Count = 7;
            xml.SaveStaticData<Counter>("static");
            var when = new DateTime(2026, 12, 13, 9, 30, 15, 250, DateTimeKind.Utc);
            xml.SaveData(when, "when");
            // 0.1 + 0.2 is 0.30000000000000004, not 0.3, so the equality check after loading shows
            // the double is stored at full precision.
            xml.SaveData(0.1 + 0.2, "sum");
            xml.SaveData(new List<string> { "p", null, "q" }, "list");
            xml.SaveData(new[] { "r", null }, "array");
            xml.Export();
            Counter.Count = 0;

            // Built without a path; Inport then reads the file written by Export and returns true
            // on success.
            var back = new XMLManager();
            Assert.True(back.Inport(path));
            Assert.True(back.MoveGroup("test", false));
            var s = back.LoadData("s", new Sample());
            Assert.Equal(new object[] { 30, 0.5, "aaa", Shade.Dark, Color.FromArgb(255, 122, 122, 122), new Point(10, 20), "self", 4, "default" },
                new object[] { s.Number, s.Ratio, s.Name, s.Shade, s.Color, s.Point, s.Part.Text, s.Hidden, s.Skipped });
            Assert.Equal(new[] { 1, 2, 3 }, s.Array);
            Assert.Equal(new[] { "x", "y" }, s.List);
            Assert.Equal(sample.Map, s.Map);
            var o = back.LoadData("o", new OptIn());
            Assert.Equal(1, o.Kept);
            Assert.Equal(0, o.Dropped);
            Assert.True(back.LoadStaticData<Counter>("static"));
            Assert.Equal(7, Counter.Count);
            // A name with no saved element returns the default passed in.
            Assert.Equal("missing", back.LoadData("nothing", "missing"));
            var date = back.LoadData("when", DateTime.MinValue);
            // Kind is checked separately because DateTime equality compares ticks only and would
            // pass even if Utc were lost.
            Assert.Equal(new object[] { when, DateTimeKind.Utc, 0.1 + 0.2 }, new object[] { date, date.Kind, back.LoadData("sum", 0.0) });
            // A null entry is left out, as a null value is.
            Assert.Equal(new[] { "p", "q" }, back.LoadData("list", new List<string>()));
            Assert.Equal(new[] { "r" }, back.LoadData("array", new string[0]));
        }

        [Fact]
        public void GroupsAndDataAreCreatedMovedAndRemoved()
        {
            var xml = new XMLManager(Path.Combine(_temp, "groups.xml"));
            Assert.True(xml.CreateGroup("a"));
            // Creating a group that already exists returns false and leaves it in place.
            Assert.False(xml.CreateGroup("a"));
            Assert.True(xml.ExistGroup("a"));
            string root = xml.CurrentGroupName;
            // The document element is named "XMLManager", the same root the hand-written files in
            // later tests use.
            Assert.Equal("XMLManager", root);
            Assert.False(xml.MoveGroup("b", false));
            Assert.False(xml.ExistGroup("b"));
            Assert.True(xml.MoveGroup("b"));
            Assert.Equal("b", xml.CurrentGroupName);

            xml.SaveData(1, "x");
            xml.SaveData(2, "y");
            xml.SaveData(3, "x");
            // Saving "x" a second time replaces it and moves it to the end, so the order is y then
            // x and the value is 3.
            Assert.Equal(new[] { "y", "x" }, xml.GetNames());
            Assert.Equal(3, xml.LoadData("x", 0));
            Assert.True(xml.RemoveData("y"));
            Assert.False(xml.RemoveData("y"));

            xml.MoveGroup("a");
            xml.SaveData(5, "z");
            // An empty name returns to the root, where both groups can be removed.
            xml.MoveGroup("");
            // With false, the group's contents are kept in the parent: "z", saved inside "a", is
            // afterwards listed among the root's names. With true, "b" goes with all it holds, and
            // a second removal returns false.
            Assert.True(xml.RemoveGrope("a", false));
            Assert.True(xml.RemoveGrope("b", true));
            Assert.False(xml.RemoveGrope("b", true));
            Assert.Equal(new[] { "z" }, xml.GetNames());

            // The root's name set back returns to the root, and removing the current group does too.
            xml.MoveGroup("c");
            // Setting the root's own name moves back to the document element, though ExistGroup
            // does not count the root as a group.
            xml.CurrentGroupName = root;
            Assert.Same(xml.Document.DocumentElement, xml.CurrentNode);
            Assert.False(xml.ExistGroup(root));
            xml.MoveGroup("c");
            // Removing the group you are in returns to the root, so "w" is saved directly under
            // the document element.
            xml.RemoveGrope("c", true);
            xml.SaveData(6, "w");
            Assert.Equal("6", xml.Document.DocumentElement["w"].InnerText);
        }

        [Fact]
        public void ViewFormShowsElementsAndWritesEditedText()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<r><a>hello</a><b><c>deep</c></b></r>");
            using (var view = new XMLViewForm(doc))
            {
                view.NodeEditable = true;
                view.Show();
                var tree = R.Get<TreeView>(view, "_XMLTreeView");
                var root = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("r", root.Text);
                Assert.Equal(new[] { "a", "b" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Text content appears as its own tree node below its element, so "deep" sits at
                // r, b, c, then the text.
                Assert.Equal("deep", root.Nodes[1].Nodes[0].Nodes[0].Text);

                root.Nodes[0].BeginEdit();
                // Element nodes refuse label editing; only the text node under "a" enters edit
                // mode.
                Assert.False(root.Nodes[0].IsEditing);
                var text = root.Nodes[0].Nodes[0];
                text.BeginEdit();
                Assert.True(text.IsEditing);
                // While editing, the label TextBox is a child control of the tree; EndEdit(false)
                // commits its text into the XmlDocument.
                tree.Controls.OfType<TextBox>().Single().Text = "bye";
                text.EndEdit(false);
                Assert.Equal("bye", doc.DocumentElement["a"].InnerText);
                // An edit ended with the text unchanged has no label and keeps the text.
                text.BeginEdit();
                text.EndEdit(false);
                Assert.Equal("bye", doc.DocumentElement["a"].InnerText);
            }
        }

        [Fact]
        public void SmartPathFindsCopiesAndCreatesUnderItsRoot()
        {
            foreach (var f in new[] { "top.txt", "a/x.txt", "a/b/y.txt" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(_temp, f)));
                File.WriteAllText(Path.Combine(_temp, f), f);
            }
            var path = new SmartPath(_temp);
            // Searches below the root by file name and returns full paths, here just the one match
            // in "a".
            Assert.Equal(new[] { Path.Combine(_temp, "a", "x.txt") }, path.GetFilePath("x.txt"));
            // Only files inside subdirectories are listed, not top.txt; sorting removes any
            // dependence on enumeration order.
            Assert.Equal(new[] { "x.txt", "y.txt" }, path.GetFilePaths().Select(Path.GetFileName).OrderBy(x => x));
            Assert.Equal(new[] { Path.Combine(_temp, "a"), Path.Combine(_temp, "a", "b") }, path.GetDirectoryPaths());
            // A null directory means the SmartPath root itself; relative directories use backslash
            // separators.
            Assert.True(path.ExistFile(null, "top.txt"));
            Assert.True(path.ExistFile("a", "x.txt"));
            Assert.False(path.ExistFile("a", "top.txt"));
            Assert.True(path.ExistDirectory(@"a\b"));
            Assert.False(path.ExistDirectory("c"));

            // Creates "new" inside the relative directory "a" under the root.
            path.CreateDirectory("a", "new");
            Assert.True(Directory.Exists(Path.Combine(_temp, "a", "new")));
            // Copies into a relative directory under the root, keeping the original file name.
            path.CopyFile(Path.Combine(_temp, "top.txt"), @"a\new");
            Assert.Equal("top.txt", File.ReadAllText(Path.Combine(_temp, "a", "new", "top.txt")));
        }

        [Fact]
        public void OpeningDataWithoutVersionRaisesOldVersionOpening()
        {
            var opened = new List<string>();
            // OpeningVersion handler is static, so it is removed in finally to keep it from seeing
            // files opened by other tests.
            XMLManagers.VoidEventHandler handler = sender => opened.Add(((XMLManager)sender).FilePath);
            XMLManager.OldVersionOpening += handler;
            try
            {
                string old = Write("old.xml", "<XMLManager><v>1</v></XMLManager>");
                string current = Write("current.xml", "<XMLManager version=\"1.0\"><v>1</v></XMLManager>");
                new XMLManager(old);
                new XMLManager(current);
                // Only the file whose root lacks a version attribute raises the event.
                Assert.Equal(new[] { old }, opened);
            }
            finally
            {
                XMLManager.OldVersionOpening -= handler;
            }
        }

        [Fact]
        public void ColorDefaultsMissingChannelsAndOtherTextGivesTheDefault()
        {
            var xml = new XMLManager(Write("c.xml", "<XMLManager version=\"1.0\"><c><Alpha>100</Alpha></c><bad><Red>red</Red></bad></XMLManager>"));
            // Missing channels default to 255 while Alpha keeps 100; non-numeric channel text
            // makes the whole load fall back to the given default.
            Assert.Equal(Color.FromArgb(100, 255, 255, 255), xml.LoadData("c", Color.Black));
            Assert.Equal(Color.Black, xml.LoadData("bad", Color.Black));
        }

        [Fact]
        public void EnumLoadsByNameOrNumberAndRejectsUnknownNames()
        {
            var xml = new XMLManager(Write("e.xml", "<XMLManager version=\"1.0\"><n>2</n><s>Dark</s><u>Pale</u></XMLManager>"));
            // "2" maps by underlying value (Light 0, Dark 1, Deep 2), "Dark" by name, and an
            // unknown name is expected to throw ArgumentException rather than return the default.
            Assert.Equal(Shade.Deep, xml.LoadData("n", Shade.Light));
            Assert.Equal(Shade.Dark, xml.LoadData("s", Shade.Light));
            Assert.Throws<ArgumentException>(() => xml.LoadData("u", Shade.Light));
        }
    }
}
