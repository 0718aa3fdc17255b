/*
 * Support for the form tests. R reaches private fields, properties and handlers by reflection and
 * answers modal dialogs from inside their loops. Host builds a MainForm whose data lives under a
 * fresh temp folder. Host deletes Config.xml, its .ver0.old copy and Data/ from the test host's
 * folder both when it is created and when it is disposed, so no test sees another's files. Open
 * clears the static operator and searcher lists before it builds the form. Every Host accessor
 * reads the current form's private fields, so Open must run before them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using SmartCabinet;
using XMLManagers;
using Xunit;

// Forms, XMLManager.Operaters and SearchForm.FileSearcherList are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartCabinet.Tests
{
    /// <summary>Reaches private members the way the program's own handlers use them.</summary>
    static class R
    {
        /// <summary>
        /// Takes in private and static members as well as public ones.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A field is tried first and a property of the same name second. If the name is neither,
        /// GetProperty yields null and the call throws a NullReferenceException.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            var t = o.GetType();
            var f = t.GetField(name, All);
            return (T)(f != null ? f.GetValue(o) : t.GetProperty(name, All).GetValue(o, null));
        }

        /// <summary>
        /// Takes the first method whose name and argument count match and whose every parameter
        /// accepts its argument; a null argument matches any parameter type. This is how overloads
        /// that differ only in type are told apart.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length
                && x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(b => b));
            // Invoke wraps whatever the method throws. The inner exception is rethrown with its
            // stack kept, so a failure shows where it really happened. The bare throw after it is
            // never reached.
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>
        /// PerformClick runs the item's Click handlers as a user's click does.
        /// </summary>
        public static void Click(object form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>
        /// Calls show, which opens a modal form of type T, and runs act on that form from inside its
        /// modal loop; of several shown forms of that type, the newest. What act throws closes the
        /// form and is thrown again here.
        /// </summary>
        public static void WithDialog<T>(Action<T> act, System.Action show) where T : Form
        {
            // Written by the timer tick, which runs on this thread inside the modal loop that show
            // starts.
            Exception error = null;
            // A Windows Forms timer ticks through the message loop. ShowDialog keeps that loop
            // pumping, so ticks arrive while show is still blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms of type T count, and LastOrDefault takes the newest one in
                // OpenForms, so a nested dialog of the same type wins over its owner. Until such a
                // form appears, each tick returns and the next comes 50 ms later.
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null) return;
                // The timer is stopped before act runs, so act is run only once even if it shows
                // further dialogs.
                timer.Stop();
                // Closing the form on failure ends the modal loop, so show returns and the error
                // is thrown below instead of the test hanging.
                try { act(form); }
                catch (Exception x) { error = x; form.Close(); }
            };
            timer.Start();
            // The timer is disposed even when show throws.
            try { show(); }
            finally { timer.Dispose(); }
            if (error != null) throw error;
        }
    }

    /// <summary>
    /// A MainForm whose files live in a temp folder. MainForm keeps Config.xml (and by default Data/)
    /// in the test host's folder; what it writes there is removed on Dispose.
    /// </summary>
    class Host : IDisposable
    {
        public static readonly string HostDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// A new folder per Host; the "N" format writes the GUID without dashes.
        /// </summary>
        public readonly string Temp = Path.Combine(Path.GetTempPath(), "sc-" + Guid.NewGuid().ToString("N"));
        public MainForm Form;

        public Host()
        {
            Directory.CreateDirectory(Temp);
            // Clean runs before any form exists, so files left by an interrupted earlier run are
            // never read.
            Clean();
        }

        public string ConfigPath { get { return Path.Combine(HostDir, "Config.xml"); } }
        public string FileData { get { return Path.Combine(Temp, "FileLibrary.xml"); } }
        public string CabinetData { get { return Path.Combine(Temp, "CabinetLibrary.xml"); } }

        /// <summary>Writes a Config.xml that points the data files into the temp folder.</summary>
        public Host WithConfig()
        {
            // The config carries a version attribute of 1.0 and has the data paths inside a Config
            // element. The paths go into the XML unescaped, so the temp path must hold no XML
            // special characters. Returning this lets the call chain onto new Host().
            File.WriteAllText(ConfigPath, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><XMLManager version=\"1.0\">"
                + "<SmartCabinet Type=\"Group\"><Config><FileDataPath>" + FileData + "</FileDataPath><CabinetDataPath>"
                + CabinetData + "</CabinetDataPath></Config></SmartCabinet></XMLManager>");
            return this;
        }

        public string NewFile(string relative)
        {
            // A path relative to the temp folder; any missing folders are created first.
            string path = Path.Combine(Temp, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The content is the relative path itself, so no file is empty.
            File.WriteAllText(path, relative);
            return path;
        }

        public MainForm Open()
        {
            // These lists are static and outlive earlier forms, so they are cleared before the new
            // MainForm is built.
            XMLManager.Operaters.RemoveAll(o => o is SerializeIFileCabinetOperator);
            SearchForm.FileSearcherList.Clear();
            Form = new MainForm();
            Form.Show();
            // DoEvents runs what Show queued before the test goes on.
            Application.DoEvents();
            return Form;
        }

        /// <summary>
        /// Read on each call, so after a second Open these accessors follow the new form.
        /// </summary>
        public FileLibrary Library { get { return R.Get<FileLibrary>(Form, "_library"); } }
        public ListFolder Cabinet { get { return R.Get<ListFolder>(Form, "_cabinet"); } }
        public ListFolder Search { get { return R.Get<ListFolder>(Form, "_search"); } }
        public TreeView Tree { get { return R.Get<TreeView>(Form, "_CabinetTreeView"); } }
        public DataGridView Grid { get { return R.Get<DataGridView>(Form, "_FileDataGridView"); } }
        public object Config { get { return R.Get<object>(Form, "_config"); } }

        public FileObject Add(string relative)
        {
            // A real file is written, and its absolute path is what gets registered.
            return Library[Library.AddFile(NewFile(relative))];
        }

        public FileList NewList(ListFolder parent, string name, params FileObject[] files)
        {
            var list = new FileList(Library);
            list.DisplayName = name;
            // The list is attached to its parent before any files are added.
            parent.AddChild(list);
            foreach (var f in files) list.AddFile(f);
            return list;
        }

        /// <summary>Shows a cabinet as a click on its tree node does.</summary>
        public void Select(ITreeFileCabinet cabinet)
        {
            // DoEvents lets the selection handlers fill the grid before the test reads it.
            Tree.SelectedNode = cabinet.Node;
            Application.DoEvents();
        }

        public DataGridViewRow Row(FileObject file)
        {
            int source = R.Get<DataGridViewColumn>(Form, "_SourceColumn").Index;
            // Value is an object, so == compares references and finds the row that holds this very
            // FileObject.
            return Grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[source].Value == file);
        }

        public string[] Column(string column)
        {
            int index = R.Get<DataGridViewColumn>(Form, column).Index;
            // Returns the cell text of every row in grid order; Convert.ToString gives an empty
            // string for null.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[index].Value)).ToArray();
        }

        void Clean()
        {
            // The backup with the .ver0.old suffix goes with the config, and the default Data
            // folder is removed together with its contents.
            foreach (var f in new[] { ConfigPath, ConfigPath + ".ver0.old" })
                if (File.Exists(f)) File.Delete(f);
            if (Directory.Exists(Path.Combine(HostDir, "Data"))) Directory.Delete(Path.Combine(HostDir, "Data"), true);
        }

        public void Dispose()
        {
            // The form is disposed before its files and folders are deleted.
            if (Form != null) Form.Dispose();
            Clean();
            Directory.Delete(Temp, true);
        }
    }
}
