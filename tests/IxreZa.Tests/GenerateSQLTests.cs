/*
 * Tests GenerateSQL directly against the stored settings: adding, removing and copying each filter
 * list, quoting entries for SQL, and where the export query places its filters and timing parts.
 * Every test clears the lists first, and tests run one at a time because they share those
 * settings.
 */
using IxreZa.SQL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxreZa.Tests
{
    public class GenerateSQLTests
    {
        /// <summary>
        /// Starts each test with three lists that were never stored.
        /// </summary>
        public GenerateSQLTests()
        {
            ClearSettings();
        }

        internal static void ClearSettings()
        {
            // Null stands for a list never stored; the theory's first assertion expects OptionList
            // to give an empty list for it.
            SettingsSQL.Default.Stati = null;
            SettingsSQL.Default.Taxa = null;
            SettingsSQL.Default.TKs = null;
            SettingsSQL.Default.Save();
        }

        [Theory]
        [InlineData(GenerateSQL.Option.Status)]
        [InlineData(GenerateSQL.Option.Taxon)]
        [InlineData(GenerateSQL.Option.TK)]
        public void Lists_AddOnceCaseSensitive_SaveRemoveAndCopy(GenerateSQL.Option option)
        {
            Assert.Empty(GenerateSQL.OptionList(option));

            GenerateSQL.AddOption(option, "Abc");
            GenerateSQL.AddOption(option, "Abc");
            GenerateSQL.AddOption(option, "abc");
            // Reloading before reading shows the adds were saved, not only held in memory.
            SettingsSQL.Default.Reload();
            Assert.Equal(new[] { "Abc", "abc" }, GenerateSQL.OptionList(option));

            // Clearing the returned list must not touch the stored one, so OptionList hands out a
            // copy.
            GenerateSQL.OptionList(option).Clear();
            Assert.Equal(2, GenerateSQL.OptionList(option).Count);

            // Removal matches case exactly, so abc stays.
            GenerateSQL.RemoveOption(option, "Abc");
            SettingsSQL.Default.Reload();
            Assert.Equal(new[] { "abc" }, GenerateSQL.OptionList(option));
        }

        [Fact]
        public void OptionForSQL_QuotesWithDoubledQuotes_RawOrEmpty()
        {
            Assert.Equal("", GenerateSQL.OptionForSQL(GenerateSQL.Option.Taxon));
            GenerateSQL.AddOption(GenerateSQL.Option.Taxon, "Poa");
            GenerateSQL.AddOption(GenerateSQL.Option.Taxon, "a'b");
            // Entries are quoted and joined with comma and space, and an inner quote is doubled:
            // a'b becomes 'a''b'.
            Assert.Equal("'Poa', 'a''b'", GenerateSQL.OptionForSQL(GenerateSQL.Option.Taxon));
            // With false the raw entries are joined the same way.
            Assert.Equal("Poa, a'b", GenerateSQL.OptionForSQL(GenerateSQL.Option.Taxon, false));
            Assert.Equal("", GenerateSQL.OptionForSQL(GenerateSQL.Option.Status));
        }

        [Fact]
        public void SqlExportQuery_FiltersOnlyWhereListsHaveEntries()
        {
            string SQL = GenerateSQL.SqlExportQuery(42);
            Assert.Contains("P.ProjectID = 42 ", SQL);
            // With all lists empty no in-filter may appear anywhere.
            Assert.DoesNotContain(" in (", SQL.ToLower());
            Assert.Contains("ROW_NUMBER() OVER(Order by A.CollectionSpecimenID, A.CollectorsSequence)", SQL);
            Assert.Contains("having E1_I.IdentificationSequence = max(L.IdentificationSequence)", SQL);

            GenerateSQL.AddOption(GenerateSQL.Option.Taxon, "Poa");
            GenerateSQL.AddOption(GenerateSQL.Option.Status, "falsch");
            GenerateSQL.AddOption(GenerateSQL.Option.TK, "3525");
            SQL = GenerateSQL.SqlExportQuery(42);
            // The first line holds the unit selection; its filters must follow the project test in
            // the order taxon, status, TK, all before the join to CollectionSpecimen.
            string units = SQL.Substring(0, SQL.IndexOf("\r\n"));
            int taxon = units.IndexOf("u.LastIdentificationCache in ('Poa')");
            int status = units.IndexOf("A.AnalysisResult in ('falsch')");
            int tk = units.IndexOf("L.Location1 IN ('3525')");
            Assert.True(taxon > units.IndexOf("P.ProjectID = 42") && status > taxon && tk > status);
            Assert.True(units.IndexOf("inner join CollectionSpecimen C") > status);
            // The TK list also filters a later join.
            Assert.Contains("AND A2_EL.Location1 IN ('3525') LEFT OUTER JOIN", SQL);
        }

        [Fact]
        public void SqlExportQuery_Optimize_AddsTimesAndIntoBeforeFrom()
        {
            Assert.DoesNotContain("@Times", GenerateSQL.SqlExportQuery(7));

            string SQL = GenerateSQL.SqlExportQuery(7, true);
            // Timings wrap the query: a table variable is declared first, rows go into #TEST
            // between the last column and the final FROM, and the end selects #TEST and the
            // timings.
            Assert.StartsWith("declare @Times table", SQL);
            int into = SQL.IndexOf(" into #TEST");
            Assert.True(into > SQL.IndexOf("AS [Herbar]") && into < SQL.LastIndexOf("FROM [CollectionEvent]"));
            Assert.EndsWith("from #TEST;select * from @Times", SQL);
        }
    }
}
