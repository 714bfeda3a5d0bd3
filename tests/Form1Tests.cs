/*
 * Exercises Form1 only through its named controls: each helper writes a name into fileNameBox,
 * clicks a button and reads the list back from outputText. xUnit builds a fresh instance, and so a
 * fresh form, for every test, so each test starts from StartList. Expected lists are derived from
 * StartList by replacing or filtering names, which keeps their order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CS471Proj2.Tests
{
    /// <summary>
    /// Drives the real Form1 as a user does: type into the box, click a button, read the list.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Fifteen names, five per block in block order A, B, C, each numbered 0 to 4, so
        /// tempnameA0.exe comes first and tempnameC4.exe last.
        /// </summary>
        static readonly string[] StartList = "ABC".SelectMany(block => Enumerable.Range(0, 5)
            .Select(i => "tempname" + block + i + ".exe")).ToArray();

        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // PerformClick does nothing on a form that is not shown.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        string[] Click(string buttonName, string text)
        {
            form.Controls["fileNameBox"].Text = text;
            ((Button)form.Controls[buttonName]).PerformClick();
            return List();
        }

        string[] Add(string text) => Click("addFileButton", text);

        string[] Remove(string text) => Click("removeFileButton", text);

        /// <summary>
        /// Splits the output into one name per line; RemoveEmptyEntries drops the empty piece a
        /// trailing newline would leave.
        /// </summary>
        string[] List() => form.Controls["outputText"].Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// Swaps a name in place, so the expected list puts an added file exactly where the removed
        /// one stood.
        /// </summary>
        static string[] Replace(string[] list, string oldName, string newName) =>
            list.Select(name => name == oldName ? newName : name).ToArray();

        [Fact]
        public void StartListsTheFifteenFilesBlockByBlock()
        {
            Assert.Equal(StartList, List());
        }

        [Fact]
        public void RemoveTakesTheFileOutOfTheList()
        {
            Assert.Equal(StartList.Where(name => name != "tempnameB2.exe"), Remove("tempnameB2.exe"));
        }

        [Fact]
        public void RemoveOfEmptyOrUnlistedNameChangesNothing()
        {
            Assert.Equal(StartList, Remove(""));
            Assert.Equal(StartList, Remove("missing.exe"));
        }

        [Fact]
        public void AddPutsTheFileIntoTheFreedSlot()
        {
            Remove("tempnameB2.exe");
            Assert.Equal(Replace(StartList, "tempnameB2.exe", "new.txt"), Add("new.txt"));
        }

        [Fact]
        public void AddChoosesTheBlockWithTheMostFreeSlots()
        {
            // Block A ends with two free slots and C with one, so new.txt goes to A, into A1, the
            // first freed slot.
            Remove("tempnameA1.exe");
            Remove("tempnameA3.exe");
            Remove("tempnameC2.exe");
            var expected = Replace(StartList, "tempnameA1.exe", "new.txt")
                .Where(name => name != "tempnameA3.exe" && name != "tempnameC2.exe");
            Assert.Equal(expected, Add("new.txt"));
        }

        [Fact]
        public void AddOnATieChoosesTheLaterBlock()
        {
            // A and C each have one free slot; on this tie new.txt goes to C, into C3.
            Remove("tempnameA2.exe");
            Remove("tempnameC3.exe");
            var expected = Replace(StartList, "tempnameC3.exe", "new.txt").Where(name => name != "tempnameA2.exe");
            Assert.Equal(expected, Add("new.txt"));
            // The added file can be removed again from the block it went to.
            Assert.Equal(expected.Where(name => name != "new.txt"), Remove("new.txt"));
        }

        [Fact]
        public void AddRefusesAFullDriveABadNameAndADuplicate()
        {
            Assert.Equal(StartList, Add("new.txt"));
            var afterRemove = Remove("tempnameB2.exe");
            // With B2 free, a name without an extension and an already listed name both leave the
            // list unchanged.
            Assert.Equal(afterRemove, Add("noextension"));
            Assert.Equal(afterRemove, Add("tempnameA0.exe"));
        }
    }
}
