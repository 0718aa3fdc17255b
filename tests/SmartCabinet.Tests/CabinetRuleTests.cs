/*
 * Unit tests that drive the cabinet model directly, with no form: title search, merging of file
 * properties, file lists, folder trees, the path-keyed library, the XML round trip of a cabinet
 * tree, and column enumeration. xUnit builds a new instance of the class for every test, so each
 * test gets its own FileLibrary. Every file, list and folder in a test is made against that
 * library, and each AccessKey that AddFile returns is looked up in it. The serialization test puts
 * a SerializeIFileCabinetOperator bound to that library into the process-wide XMLManager.Operaters
 * list and takes it out again in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using XMLManagers;
using Xunit;

namespace SmartCabinet.Tests
{
    /// <summary>The rules the SmartCabinet jobs rest on.</summary>
    public class CabinetRuleTests
    {
        /// <summary>
        /// Every test starts with an empty library, because xUnit constructs the class afresh for
        /// each test.
        /// </summary>
        readonly FileLibrary _library = new FileLibrary(null);

        /// <summary>
        /// Registers a path under /cabinet/ and returns the FileObject stored under the key that
        /// AddFile hands back. No file has to exist on disk for this. The library test shows
        /// DisplayName is taken from the file name, e.g. "a" for a.txt.
        /// </summary>
        FileObject NewFile(string name)
        {
            return _library[_library.AddFile("/cabinet/" + name + ".txt")];
        }

        /// <summary>
        /// Adds the files in argument order. A repeated file is kept once by FileList itself, as
        /// the list test shows.
        /// </summary>
        FileList NewList(params FileObject[] files)
        {
            var list = new FileList(_library);
            foreach (var f in files) list.AddFile(f);
            return list;
        }

        [Fact]
        public void SearchNeedsEveryTermAndMinusExcludes()
        {
            var a = NewFile("a");
            a.Title = "Smart Cabinet Guide";
            var b = NewFile("b");
            b.Title = "Cabinet Design";
            var c = NewFile("c");
            c.Title = "smart phones";
            var list = NewList(a, b, c);
            var searcher = new TitleSearcher();

            // Every space-separated term must occur in the title, and case is ignored: only a has
            // both smart and cabinet.
            Assert.Equal(new[] { a }, searcher.Search(_library, list, "smart cabinet", false));
            // A term with a leading minus excludes titles that contain it: b has cabinet but no
            // smart.
            Assert.Equal(new[] { b }, searcher.Search(_library, list, "cabinet -smart", false));
            // The upper-case query matches both the "Smart" in a and the "smart" in c.
            Assert.Equal(new[] { a, c }, searcher.Search(_library, list, "SMART", false));
            // With the final argument true, case counts, so only c, written in lower case,
            // matches.
            Assert.Equal(new[] { c }, searcher.Search(_library, list, "smart", true));
            // A query of only an ASCII space and an ideographic space (U+3000) yields no terms and
            // returns the whole list in its own order.
            Assert.Equal(new[] { a, b, c }, searcher.Search(_library, list, " \u3000 ", false));
        }

        [Fact]
        public void DifferenceUpdateCopiesOnlyValuesThatAreSet()
        {
            var target = new FileObject { DisplayName = "keep", Comment = "old", Importance = 3, UserDef1 = "mine" };
            target.Tag.Add("t");
            // Source sets only Author, a keyword and an Importance of 0; every other value stays
            // at its default.
            var source = new FileObject { Author = "Sato", Importance = 0 };
            source.Keyword.Add("k");

            // Only values that are set on source overwrite target. Defaults and an Importance of 0
            // count as unset, so DisplayName, Comment, Importance 3, Tag and UserDef1 keep
            // target's values.
            target.DifferenceUpdate(source);
            Assert.Equal("keep", target.DisplayName);
            Assert.Equal("old", target.Comment);
            Assert.Equal(3, target.Importance);
            Assert.Equal(new[] { "t" }, target.Tag);
            Assert.Equal("Sato", target.Author);
            Assert.Equal(new[] { "k" }, target.Keyword);
            Assert.Equal("mine", target.UserDef1);
            // The assertion after this requires DifferenceUpdate to copy the keyword items, not
            // share source's collection.
            source.Keyword.Add("later");
            Assert.Equal(new[] { "k" }, target.Keyword);
        }

        [Fact]
        public void FileListKeepsOneOfEachInOrderAndDropsDisposedFiles()
        {
            FileObject a = NewFile("a"), b = NewFile("b"), c = NewFile("c");
            // The second a is ignored, so a keeps its first position.
            var list = NewList(a, b, a);
            Assert.Equal(new[] { a, b }, list);
            list.InsertFile(0, c);
            Assert.Equal(new[] { c, a, b }, list);
            // MoveFile(2, c) puts c at index 2, taking c, a, b to a, b, c.
            list.MoveFile(2, c);
            Assert.Equal(new[] { a, b, c }, list);
            list.RemoveFile(b);
            Assert.Equal(new[] { a, c }, list);
            // Disposing a file takes it out of every list that holds it, with no call on the list.
            a.Dispose();
            Assert.Equal(new[] { c }, list);
            c.Dispose();
            Assert.Empty(list);
        }

        [Fact]
        public void FoldersHoldEachChildOnceAndGatherFilesWithoutRepeats()
        {
            FileObject a = NewFile("a"), b = NewFile("b"), c = NewFile("c");
            var root = new ListFolder(_library);
            var sub = new ListFolder(_library);
            var first = NewList(a, b);
            var second = NewList(b, c);
            root.AddChild(first);
            root.AddChild(sub);
            // Adding sub a second time leaves Children with one entry for it.
            root.AddChild(sub);
            sub.AddChild(second);

            Assert.Equal(new ITreeFileCabinet[] { first, sub }, root.Children);
            // ContainCabinet looks through descendants, not just direct children: second sits
            // under sub.
            Assert.True(root.ContainCabinet(second));
            // It never looks upward or sideways: first is a sibling of sub.
            Assert.False(sub.ContainCabinet(first));
            // Enumerating a folder gathers the files of every list below it in child order: a and
            // b from first, then c from second, with the repeated b dropped.
            Assert.Equal(new[] { a, b, c }, root);

            var other = new ListFolder(_library);
            // Adding a child that already has a parent detaches it from that parent. Root loses
            // sub, and sub's tree node and menu item move under the new parent's node and menu.
            other.AddChild(sub);
            Assert.Equal(new ITreeFileCabinet[] { first }, root.Children);
            Assert.Same(other, sub.Parent);
            Assert.Same(other.Node, sub.Node.Parent);
            Assert.Same(other.Menu, sub.Menu.OwnerItem);

            // Removing a child clears its Parent and takes its node out of the parent's tree node.
            root.RemoveChild(first);
            Assert.Empty(root.Children);
            Assert.Null(first.Parent);
            Assert.Empty(root.Node.Nodes);
        }

        [Fact]
        public void LibraryKeysFilesByPathAndMovesThemToANewPath()
        {
            string key = _library.AddFile("/cabinet/a.txt");
            // A path that is already in the library gives back its existing key and adds no second
            // entry.
            Assert.Equal(key, _library.AddFile("/cabinet/a.txt"));
            Assert.Equal(1, _library.Count);
            var a = _library[key];
            Assert.Equal("a", a.DisplayName);

            // UpdateFilePath re-keys the file. The old key finds nothing, the returned key finds
            // the same object, and Path and AccessKey both change.
            string moved = _library.UpdateFilePath(a, "/moved/a.txt");
            Assert.Null(_library[key]);
            Assert.Same(a, _library[moved]);
            Assert.Equal("/moved/a.txt", a.Path);
            Assert.Equal(moved, a.AccessKey);
        }

        [Fact]
        public void CabinetTreeSurvivesSerialization()
        {
            FileObject a = NewFile("a"), b = NewFile("b");
            var root = new ListFolder(_library) { DisplayName = "R", Description = "root" };
            var sub = new ListFolder(_library) { DisplayName = "S" };
            var list = NewList(b, a);
            list.DisplayName = "L";
            list.UseSynchroMode = true;
            list.SynchroDerectoryPath = "/sync";
            list.SortDirection = System.ComponentModel.ListSortDirection.Descending;
            root.AddChild(sub);
            sub.AddChild(list);
            root.AddChild(NewList(a));

            // The operator is built with this test's library; the loaded list is expected to hold
            // that library's b and a.
            var op = new SerializeIFileCabinetOperator(_library);
            // Any such operator left in the static list is removed first, so only this one handles
            // cabinets.
            XMLManager.Operaters.RemoveAll(o => o is SerializeIFileCabinetOperator);
            XMLManager.Operaters.Add(op);
            try
            {
                var xml = new XMLManager();
                // A fresh temp file name on each run, so data from an earlier run is never read
                // back.
                xml.Initialize(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"));
                xml.SaveData(root, "Cabinet");
                var back = xml.LoadData<ListFolder>("Cabinet", null);

                Assert.Equal("root", back.Description);
                // Child order survives the round trip: sub first, then the unnamed list added
                // last.
                var s = (ListFolder)back.Children[0];
                var l = (FileList)s.Children.Single();
                Assert.Equal(new[] { "R", "S", "L" }, new[] { back.DisplayName, s.DisplayName, l.DisplayName });
                // Order within the list is kept as b, a rather than sorted.
                Assert.Equal(new[] { b, a }, l);
                Assert.True(l.UseSynchroMode);
                Assert.Equal("/sync", l.SynchroDerectoryPath);
                Assert.Equal(System.ComponentModel.ListSortDirection.Descending, l.SortDirection);
                Assert.Equal(new[] { a }, (FileList)back.Children[1]);
            }
            finally
            {
                // Operaters is static, so the operator is removed even when an assertion fails.
                XMLManager.Operaters.Remove(op);
            }
        }

        [Fact]
        public void DisplayInfoEnumeratesColumnsByIndex()
        {
            var info = new DisplayInfo();
            // A new DisplayInfo enumerates the icon column first, and its ToString gives the
            // header text.
            Assert.Equal("アイコン", info.First().ToString());
            info.Icon = new DisplayInfo.ColumnInfo(false, 10, 20, "other");
            // After Icon is replaced, SortColumns reorders the enumeration so Icon comes last.
            // ToString still gives the icon header, not the string passed in.
            info.SortColumns();
            Assert.Same(info.Icon, info.Last());
            Assert.Equal("アイコン", info.Icon.ToString());
            Assert.False(info.Icon.Visible);
        }
    }
}
