/*
 * Exercises the Manage all PSOs dialog: its list, sorting by column header, and the New, Edit,
 * Remove and View Linked Objects buttons. Each test creates uniquely named PSOs, opens the dialog
 * from the context menu through Ui.Answer, and acts on it from the answer callbacks. Buttons that
 * open further dialogs are answered by the following callbacks, because the timer keeps ticking
 * inside each nested modal dialog. Ours keeps only the current test's rows, so PSOs already in the
 * directory do not disturb the checks.
 */
using System.Linq;
using System.Windows.Forms;
using DirectoryConsole;
using Xunit;

namespace SimplyPSO.Tests
{
    /// <summary>
    /// "Manage all PSOs...": the list, its sorting, and New, Edit, Delete and View Linked Objects.
    /// </summary>
    public class ManagePsoTests
    {
        private const string Manage = "Manage all PSOs...";

        public ManagePsoTests()
        {
            Ad.Ready();
        }

        [Fact]
        public void ListsEveryPsoByPrecedenceAndSortsByTheClickedColumn()
        {
            var names = new[] { Ad.Unique("Zeta"), Ad.Unique("Alpha"), Ad.Unique("Mid") };
            var dns = new[] { Ad.CreatePso(names[0], 3), Ad.CreatePso(names[1], 20), Ad.CreatePso(names[2], 100) };

            try
            {
                var seen = Ui.Answer(
                    () => Program.Menu(Manage, Ad.Alice),
                    f =>
                    {
                        // The first order is numeric by precedence: 3, 20, 100. Sorted as text it
                        // would be 100, 20, 3.
                        Assert.Equal(new[] { "3|" + names[0], "20|" + names[1], "100|" + names[2] }, Ours(f, names));
                        Ui.ClickColumn(f, "listViewPSO", 0);
                        // The expected 100, 20, 3 is both descending by number and ascending as
                        // text, so this check passes under either way of sorting.
                        Assert.Equal(new[] { "100|" + names[2], "20|" + names[1], "3|" + names[0] }, Ours(f, names));
                        Ui.ClickColumn(f, "listViewPSO", 1);
                        // Column 1 is the name. Ad.Unique only appends a suffix, so the order
                        // Alpha, Mid, Zeta holds.
                        Assert.Equal(new[] { "20|" + names[1], "100|" + names[2], "3|" + names[0] }, Ours(f, names));
                        Ui.Click(f, "buttonCancel");
                    });

                Assert.Equal(new[] { "ManagePso" }, seen);
            }
            finally
            {
                Ad.Delete(dns);
            }
        }

        [Fact]
        public void DeleteRemovesEverySelectedPso()
        {
            var names = new[] { Ad.Unique("Gone"), Ad.Unique("Gone") };
            var dns = new[] { Ad.CreatePso(names[0], 80), Ad.CreatePso(names[1], 81) };

            try
            {
                Ui.Answer(
                    () => Program.Menu(Manage, Ad.Alice),
                    f =>
                    {
                        // Select takes every name at once, so both rows are selected before the
                        // single click on Remove.
                        Ui.Select(f, "listViewPSO", names);
                        Ui.Click(f, "buttonRemove");
                        Assert.Empty(Ours(f, names));
                        Ui.Click(f, "buttonCancel");
                    });

                Assert.Null(Ad.Read(dns[0], "name"));
                Assert.Null(Ad.Read(dns[1], "name"));
            }
            finally
            {
                Ad.Delete(dns);
            }
        }

        [Fact]
        public void NewAddsAnUnlinkedPsoThatTheListThenShows()
        {
            var name = Ad.Unique("Added");
            var dn = "CN=" + name + "," + Ad.Container;

            try
            {
                var seen = Ui.Answer(
                    () => Program.Menu(Manage, Ad.Alice),
                    f => Ui.Click(f, "buttonAdd"),
                    f =>
                    {
                        // Window and duration are both 30 minutes. They are equal, which passes
                        // the rule that the window must not exceed the duration.
                        ContextMenuTests.Fill(f, name, "90", 30, 30);
                        Ui.Click(f, "buttonOk");
                    },
                    Ui.Close,
                    f =>
                    {
                        // The manage dialog is answered again after the success box closes, and
                        // its list now holds the new PSO.
                        Assert.Equal(new[] { "90|" + name }, Ours(f, name));
                        Ui.Click(f, "buttonCancel");
                    });

                Assert.Equal(new[] { "ManagePso", "NewPso", "PSO Created Successfully!", "ManagePso" }, seen);
                // Although Alice was the selection, a PSO created from this dialog is linked to
                // nothing.
                Assert.Equal(string.Empty, Ad.Read(dn, "msDS-PSOAppliesTo"));
            }
            finally
            {
                Ad.Delete(dn);
            }
        }

        [Fact]
        public void EditShowsThePsoRefusesAWindowLongerThanTheDurationAndSavesTheChanges()
        {
            var name = Ad.Unique("Edited");
            var dn = Ad.CreatePso(name, 70);

            try
            {
                var seen = Ui.Answer(
                    () => Program.Menu(Manage, Ad.Alice),
                    f =>
                    {
                        Ui.Select(f, "listViewPSO", name);
                        Ui.Click(f, "buttonEdit");
                    },
                    f =>
                    {
                        Assert.Equal(name, Ui.Get<TextBox>(f, "textBoxName").Text);
                        // CreatePso stored -36288000000000 and -18000000000 ticks. At 864000000000
                        // ticks a day and 600000000 a minute, these show as 42 days and 30
                        // minutes.
                        Assert.Equal(42, Ui.Get<NumericUpDown>(f, "numericUpDownMaxAge").Value);
                        Assert.Equal(30, Ui.Get<NumericUpDown>(f, "numericUpDownDuration").Value);
                        // 31 minutes exceeds the 30-minute duration, so OK is refused with a
                        // message and the edit dialog returns for the next answer.
                        Ui.Get<NumericUpDown>(f, "numericUpDownWindow").Value = 31;
                        Ui.Click(f, "buttonOk");
                    },
                    Ui.Close,
                    f =>
                    {
                        // The window keeps its 31 from the refused try, which is now allowed
                        // because the duration becomes 45.
                        Ui.Get<TextBox>(f, "textBoxPrecedence").Text = "71";
                        Ui.Get<NumericUpDown>(f, "numericUpDownMinLength").Value = 12;
                        Ui.Get<NumericUpDown>(f, "numericUpDownMaxAge").Value = 60;
                        Ui.Get<NumericUpDown>(f, "numericUpDownDuration").Value = 45;
                        Ui.Click(f, "buttonOk");
                    },
                    Ui.Close,
                    f =>
                    {
                        Assert.Equal(new[] { "71|" + name }, Ours(f, name));
                        Ui.Click(f, "buttonCancel");
                    });

                Assert.Equal(new[]
                {
                    "ManagePso", "EditPso",
                    "The 'Account lockout observation window' value cannot be larger than the 'Account lockout duration' value.",
                    "EditPso", "PSO Saved Successfully!", "ManagePso"
                }, seen);
                Assert.Equal("71", Ad.Read(dn, "msDS-PasswordSettingsPrecedence"));
                Assert.Equal("12", Ad.Read(dn, "msDS-MinimumPasswordLength"));
                // 60 days is 60 × 864000000000 = 51840000000000 ticks. 31 and 45 minutes give
                // 18600000000 and 27000000000, all stored negative.
                Assert.Equal("-51840000000000", Ad.Read(dn, "msDS-MaximumPasswordAge"));
                Assert.Equal("-18600000000", Ad.Read(dn, "msDS-LockoutObservationWindow"));
                Assert.Equal("-27000000000", Ad.Read(dn, "msDS-LockoutDuration"));
            }
            finally
            {
                Ad.Delete(dn);
            }
        }

        /// <summary>
        /// The second case puts parentheses and a space into the PSO's name.
        /// </summary>
        [Theory]
        [InlineData("Linked")]
        [InlineData("Linked (Sales)")]
        public void ViewLinkedObjectsListsExactlyTheUsersAndGroupsThePsoAppliesTo(string prefix)
        {
            var name = Ad.Unique(prefix);
            var dn = Ad.CreatePso(name, 75, Ad.Bob, Ad.Staff);

            try
            {
                var seen = Ui.Answer(
                    () => Program.Menu(Manage, Ad.Alice),
                    f =>
                    {
                        Ui.Select(f, "listViewPSO", name);
                        Ui.Click(f, "buttonLinked");
                    },
                    f =>
                    {
                        // Only Bob and Staff are listed, though the manage dialog was opened with
                        // Alice selected.
                        Assert.Equal(new[] { "Bob|Users/Bob/", "Staff|Users/Staff/" }, Ui.Rows(f, "listViewResults"));
                        Ui.Click(f, "buttonCancel");
                    },
                    f => Ui.Click(f, "buttonCancel"));

                // Cancelling the searcher returns to the manage dialog, which is still open and is
                // answered a second time.
                Assert.Equal(new[] { "ManagePso", "AdSearcher", "ManagePso" }, seen);
            }
            finally
            {
                Ad.Delete(dn);
            }
        }

        /// <summary>
        /// The list's rows for the given PSOs, in the list's order.
        /// </summary>
        private static string[] Ours(Form form, params string[] names)
        {
            // Rows are matched on column 1, the name, and kept in the list's order so that sorting
            // can be checked.
            return Ui.Rows(form, "listViewPSO").Where(r => names.Contains(r.Split('|')[1])).ToArray();
        }
    }
}
