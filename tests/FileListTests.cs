/*
 * Drives a FileList against a temporary folder of four files, and reaches its inner list box and
 * pattern combo box by control name. The tests then check what those controls hold after BasePath,
 * Filter, DefaultFilter and the display and selection settings change. xUnit builds one instance
 * per test, so each test gets a fresh folder and control from the constructor and removes both in
 * Dispose. Listed names are sorted ordinally, so the checks do not depend on the order in which
 * the folder is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Genghis.Windows.Forms;
using Xunit;

namespace Genghis.Tests
{
    public class FileListTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each test's folder apart from every other.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "FileListTests" + Guid.NewGuid().ToString("N"));
        private readonly FileList fileList = new FileList();
        private readonly Form form;

        public FileListTests()
        {
            Directory.CreateDirectory(this.folder);
            File.WriteAllText(Path.Combine(this.folder, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(this.folder, "b.txt"), "bravo");
            File.WriteAllText(Path.Combine(this.folder, "code.cs"), "class C { }");
            // A name without an extension, counted among the four files when no filter is set.
            File.WriteAllText(Path.Combine(this.folder, "readme"), "readme");
            this.form = Ui.Show(this.fileList);
        }

        public void Dispose()
        {
            this.form.Dispose();
            Directory.Delete(this.folder, true);
        }

        private ListBox Files
        {
            get { return (ListBox)this.fileList.Controls["lstFiles"]; }
        }

        private ComboBox Patterns
        {
            get { return (ComboBox)this.fileList.Controls["cmbFilter"]; }
        }

        /// <summary>
        /// Ordinal sorting puts "a.txt" before "b.txt" before "code.cs", whatever the culture.
        /// </summary>
        private static List<string> Texts(IEnumerable<object> items)
        {
            List<string> texts = new List<string>();
            foreach (object item in items)
            {
                texts.Add(item.ToString());
            }
            texts.Sort(StringComparer.Ordinal);
            return texts;
        }

        private List<string> Listed()
        {
            return Texts(this.Files.Items.Cast<object>());
        }

        [Fact]
        public void ListsTheFolderByFilterAndDefaultFilter()
        {
            int fileChanges = 0;
            this.fileList.FileChanged += (sender, e) => fileChanges++;
            this.fileList.BasePath = this.folder;
            this.fileList.Filter = "*.txt|*.cs";
            this.fileList.DefaultFilter = "*.cs";

            // With DefaultFilter "*.cs", only code.cs is listed, and "*.cs" comes first in the
            // combo box although Filter names it second.
            Assert.Equal(new[] { "code.cs" }, Listed());
            Assert.Equal(new object[] { "*.cs", "*.txt" }, this.Patterns.Items.Cast<object>());
            // The first row is selected, and FileChanged has been raised at least once by the time
            // the settings are made.
            Assert.Equal(0, this.Files.SelectedIndex);
            Assert.True(fileChanges > 0);

            FileItem file = this.fileList.SelectedFile;
            Assert.Equal("code.cs", file.FileName);
            Assert.Equal(Path.Combine(this.folder, "code.cs"), file.FullPath);
            Assert.Equal(".cs", file.Extension);
            // 11 is the byte length of "class C { }" as written by the constructor.
            Assert.Equal(11, file.FileSize);
            Assert.Equal(File.GetCreationTime(file.FullPath), file.CreationTime);
            Assert.False(file.IsReadOnly);

            // Each row draws its file's small icon left of the name.
            using (Bitmap row = new Bitmap(171, 18))
            using (Graphics graphics = Graphics.FromImage(row))
            {
                graphics.Clear(Color.White);
                MethodInfo onDrawItem = typeof(ListBox).GetMethod("OnDrawItem", BindingFlags.NonPublic | BindingFlags.Instance);
                // Row 0 is drawn into a 171 x 18 bitmap cleared to white, with black on white
                // colors, so a non-white pixel at (13, 9), within the first 16 pixels, shows that
                // something was drawn there.
                onDrawItem.Invoke(this.Files, new object[] { new DrawItemEventArgs(graphics, this.Files.Font, new Rectangle(0, 0, 171, 18), 0, DrawItemState.None, Color.Black, Color.White) });
                Assert.NotEqual(Color.White.ToArgb(), row.GetPixel(13, 9).ToArgb());
            }
            this.Files.Refresh();
            Ui.Pump(50);
        }

        [Fact]
        public void ChoosingAPatternReloadsTheListAndRaisesFilterChanged()
        {
            string changedTo = null;
            this.fileList.FilterChanged += (sender, filter) => changedTo = filter;
            this.fileList.BasePath = this.folder;
            this.fileList.Filter = "*.txt|*.cs";
            this.fileList.DefaultFilter = "*.cs";

            // Index 1 is "*.txt", because DefaultFilter put "*.cs" at index 0.
            this.Patterns.SelectedIndex = 1;
            MethodInfo commit = typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance);
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // handler is invoked through reflection, as a user's choice would invoke it.
            commit.Invoke(this.Patterns, new object[] { EventArgs.Empty });

            Assert.Equal("*.txt", changedTo);
            Assert.Equal(new[] { "a.txt", "b.txt" }, Listed());
        }

        [Fact]
        public void ADefaultFilterFirstInFilterListsOnlyItsFiles()
        {
            this.fileList.BasePath = this.folder;
            this.fileList.Filter = "*.txt|*.cs";
            // When the default pattern is already first in Filter, the combo box keeps the Filter
            // order.
            this.fileList.DefaultFilter = "*.txt";
            Assert.Equal(new[] { "a.txt", "b.txt" }, Listed());
            Assert.Equal(new object[] { "*.txt", "*.cs" }, this.Patterns.Items.Cast<object>());
        }

        [Fact]
        public void DisplayExtensionAndMultipleSelection()
        {
            this.fileList.BasePath = this.folder;
            this.fileList.Filter = "*.txt";
            this.fileList.DisplayExtension = false;
            // With DisplayExtension false, the rows show names without extensions, while FileName
            // below still gives the whole name.
            Assert.Equal(new[] { "a", "b" }, Listed());

            this.fileList.FileSelectionMode = FileList.SelectionModeType.Multiple;
            this.Files.ClearSelected();
            // With nothing selected, both properties are null rather than empty.
            Assert.Null(this.fileList.SelectedFiles);
            Assert.Null(this.fileList.SelectedFile);
            this.Files.SetSelected(0, true);
            this.Files.SetSelected(1, true);
            // Both rows are selected in Multiple mode, and SelectedFiles returns a FileItem for
            // each.
            FileItems selected = this.fileList.SelectedFiles;
            Assert.Equal(2, selected.Count);
            List<string> names = new List<string>();
            foreach (FileItem file in selected)
            {
                names.Add(file.FileName);
            }
            names.Sort(StringComparer.Ordinal);
            Assert.Equal(new[] { "a.txt", "b.txt" }, names);
        }

        [Fact]
        public void ASelectionModeSetBeforeLoadingIsApplied()
        {
            this.fileList.FileSelectionMode = FileList.SelectionModeType.Multiple;
            this.fileList.BasePath = this.folder;
            // Multiple maps to the list box's MultiSimple mode, and a mode set before BasePath
            // must still hold after the files load.
            Assert.Equal(SelectionMode.MultiSimple, this.Files.SelectionMode);
        }

        [Fact]
        public void ResizeColorAndFontChangesReachSubscribers()
        {
            List<string> raised = new List<string>();
            this.fileList.Resize += (sender, e) => raised.Add("Resize");
            this.fileList.ForeColorChanged += (sender, e) => raised.Add("ForeColor");
            this.fileList.BackColorChanged += (sender, e) => raised.Add("BackColor");
            this.fileList.FontChanged += (sender, e) => raised.Add("Font");
            this.fileList.Size = new Size(200, 220);
            this.fileList.ForeColor = Color.Blue;
            this.fileList.BackColor = Color.Yellow;
            this.fileList.Font = new Font(FontFamily.GenericSansSerif, 12);
            // Distinct drops repeats, since a setting may raise its event more than once, and the
            // ordinal sort makes the check independent of order.
            Assert.Equal(new[] { "BackColor", "Font", "ForeColor", "Resize" }, raised.Distinct().OrderBy(name => name, StringComparer.Ordinal));
            // ForeColor is passed on to the inner list box.
            Assert.Equal(Color.Blue, this.Files.ForeColor);
        }

        [Fact]
        public void AnEmptyBasePathLeavesBothListsEmpty()
        {
            this.fileList.BasePath = this.folder;
            Assert.Equal(4, this.Files.Items.Count);
            // With no Filter set, the combo box holds the single pattern "*.*" and all four files
            // are listed.
            Assert.Equal(new object[] { "*.*" }, this.Patterns.Items.Cast<object>());
            this.fileList.BasePath = "";
            Assert.Empty(this.Files.Items);
            Assert.Empty(this.Patterns.Items);
        }

        [Fact]
        public void APatternWithNoMatchAddsNoComboEntry()
        {
            this.fileList.BasePath = this.folder;
            this.fileList.Filter = "*.txt|*.xyz|*.cs";
            // "*.xyz" matches nothing in the folder, so it gets no combo entry; with no
            // DefaultFilter, the files of both other patterns are listed.
            Assert.Equal(new object[] { "*.txt", "*.cs" }, this.Patterns.Items.Cast<object>());
            Assert.Equal(new[] { "a.txt", "b.txt", "code.cs" }, Listed());
        }

        [Fact]
        public void ANameWithNoExtensionStaysWhole()
        {
            // The name has no dot, so ToString keeps it whole when the FileItem is built with
            // false as its second argument.
            Assert.Equal("readme", new FileItem(Path.Combine(this.folder, "readme"), false).ToString());
        }

        [Fact]
        public void InADesignHostTheListReadsNoFolder()
        {
            IDesignerHost host = Ui.DesignHost();
            FileList designed = (FileList)host.CreateComponent(typeof(FileList));
            // A FileList created by a design host is paired with FileListDesigner.
            Assert.IsType<FileListDesigner>(host.GetDesigner(designed));
            designed.BasePath = this.folder;
            // In design mode, setting BasePath puts nothing into the list box.
            Assert.Empty(((ListBox)designed.Controls["lstFiles"]).Items);
        }
    }
}
