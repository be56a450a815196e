/*
 * Drives the main window as a user would: text goes into the add boxes, buttons are clicked, and
 * the entry controls in each panel are read back. Each test starts from empty stored lists and
 * checks what the window shows and what survives a settings reload.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxreZa.SQL;
using Xunit;

namespace IxreZa.Tests
{
    /// <summary>
    /// Runs the jobs through the program's main window, as a user would.
    /// </summary>
    public class FormSQLTests
    {
        public FormSQLTests()
        {
            // Uses the same clearing as GenerateSQLTests, so every test starts from lists that
            // were never stored.
            GenerateSQLTests.ClearSettings();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; Single fails the test when no control or more than one
            // has that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Add(FormSQL form, string option, string text)
        {
            // The option word builds both control names, so it must be Taxon, Status or TK, while
            // Entries takes the panel suffixes Taxa, Stati or TKs.
            Find<TextBox>(form, "textBox" + option).Text = text;
            Find<Button>(form, "buttonAdd" + option).PerformClick();
        }

        private static UserControlOption[] Entries(FormSQL form, string list)
        {
            return Find<FlowLayoutPanel>(form, "flowLayoutPanel" + list).Controls.OfType<UserControlOption>().ToArray();
        }

        private static string Text(UserControlOption entry)
        {
            return Find<Label>(entry, "labelDisplay").Text;
        }

        [Fact]
        public void AddThroughWindow_ShowsEntriesOnceAndKeepsThemAfterRestart()
        {
            using (FormSQL form = new FormSQL())
            {
                // Shown so the buttons can be selected; Button.PerformClick does nothing for a
                // button that is not visible.
                form.Show();
                Add(form, "Taxon", "Poa");
                // The repeated Poa is expected once, the lower-case poa as its own entry, and the
                // empty TK text adds nothing.
                Add(form, "Taxon", "Poa");
                Add(form, "Taxon", "poa");
                Add(form, "Status", "falsch");
                Add(form, "TK", "3525");
                Add(form, "TK", "");

                Assert.Equal(new[] { "Poa", "poa" }, Entries(form, "Taxa").Select(Text));
                Assert.Equal(new[] { "falsch" }, Entries(form, "Stati").Select(Text));
                Assert.Equal(new[] { "3525" }, Entries(form, "TKs").Select(Text));
            }

            // Reload and a fresh window prove the entries come from the stored settings.
            SettingsSQL.Default.Reload();
            using (FormSQL form = new FormSQL())
            {
                form.Show();
                UserControlOption taxon = Entries(form, "Taxa")[1];
                UserControlOption status = Entries(form, "Stati").Single();
                UserControlOption tk = Entries(form, "TKs").Single();
                Assert.Equal("poa", Text(taxon));
                // Expected here: the taxon entry 200 wide, the status label red, and the TK entry
                // narrower than 200 but the same size as the status entry.
                Assert.Equal(200, taxon.Width);
                Assert.Equal(Color.Red, Find<Label>(status, "labelDisplay").ForeColor);
                Assert.NotEqual(Color.Red, Find<Label>(taxon, "labelDisplay").ForeColor);
                Assert.Equal(status.Size, tk.Size);
                Assert.True(tk.Width < 200);
            }
        }

        [Fact]
        public void RemoveButton_TakesEntryOutOfSettingsAndWindow()
        {
            using (FormSQL form = new FormSQL())
            {
                form.Show();
                Add(form, "Status", "falsch");
                Add(form, "Status", "fraglich");
                Add(form, "TK", "falsch");

                // Removing the first status entry must leave the TK entry with the same text, so
                // removal stays within its own list.
                Find<Button>(Entries(form, "Stati")[0], "buttonRemove").PerformClick();

                Assert.Equal(new[] { "fraglich" }, Entries(form, "Stati").Select(Text));
                Assert.Equal(new[] { "falsch" }, Entries(form, "TKs").Select(Text));
                SettingsSQL.Default.Reload();
                Assert.Equal(new[] { "fraglich" }, GenerateSQL.OptionList(GenerateSQL.Option.Status));
            }
        }

        [Fact]
        public void GenerateButton_ShowsQueryForProjectWithFiltersAndTimings()
        {
            using (FormSQL form = new FormSQL())
            {
                form.Show();
                Add(form, "Taxon", "Poa");
                Find<NumericUpDown>(form, "numericUpDownProjectID").Value = 42;
                TextBox query = Find<TextBox>(form, "textBoxQuery");

                Find<Button>(form, "buttonGenerate").PerformClick();
                Assert.Contains("P.ProjectID = 42 and U.CollectionSpecimenID = P.CollectionSpecimenID  and u.LastIdentificationCache in ('Poa')", query.Text);
                // Unchecked timings give a query without the temporary table.
                Assert.DoesNotContain("into #TEST", query.Text);

                Find<CheckBox>(form, "checkBoxOptimize").Checked = true;
                Find<Button>(form, "buttonGenerate").PerformClick();
                // Checked, the window's text must match the GenerateSQL output for the same
                // project exactly.
                Assert.Equal(GenerateSQL.SqlExportQuery(42, true), query.Text);
            }
        }
    }
}
