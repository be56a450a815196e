/*
 * Keeps three user-scoped string lists (status values, TK codes and taxon names) in SettingsSQL
 * and turns them into one T-SQL batch that exports a project's identification units with event,
 * location, finder, identification, status and collection data. AddOption, RemoveOption and
 * OptionList read and change the stored lists, and the first two save settings after each change.
 * OptionForSQL renders one list as the body of an IN (...) clause. SqlExportQuery reads all three
 * lists once at its start, so an edit made afterwards takes effect only on the next call, and an
 * empty list leaves that filter out of the batch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxreZa.Properties;
using System.Reflection;
using System.Resources;
using System.Data.SqlClient;
using DiversityWorkbench;
using System.Collections.Specialized;

namespace IxreZa.SQL
{
    /// <summary>
    /// All members are static and share state only through SettingsSQL.Default, so every caller
    /// sees and changes the same saved lists.
    /// </summary>
    public class GenerateSQL
    {
        #region Parameter
       /// <summary>
       /// Each value selects one StringCollection in SettingsSQL.Default: Status uses Stati, TK
       /// uses TKs and Taxon uses Taxa. A value that a switch below does not handle does nothing in
       /// AddOption and RemoveOption and gives an empty list in OptionList. In OptionForSQL it
       /// gives an empty IN body, which the export reads as no filter.
       /// </summary>
       public enum Option 
       { 
           Status
           , TK
           , Taxon
       }

        #endregion

        #region Help methods

        /// <summary>
        /// Removes the text only when it is present, and saves only in that case, so removing an
        /// unknown text changes and writes nothing. StringCollection compares strings exactly, so
        /// the case must match, and Remove drops only the first occurrence. AddOption never stores
        /// a duplicate, so there is at most one occurrence to drop.
        /// </summary>
        public static void RemoveOption(Option option, string DisplayText)
       {
           switch (option)
           {
               case Option.Status:
                   if (SettingsSQL.Default.Stati.Contains(DisplayText))
                   {
                       SettingsSQL.Default.Stati.Remove(DisplayText);
                       SettingsSQL.Default.Save();
                   }
                   break;
               case Option.Taxon:
                   if (SettingsSQL.Default.Taxa.Contains(DisplayText))
                   {
                       SettingsSQL.Default.Taxa.Remove(DisplayText);
                       SettingsSQL.Default.Save();
                   }

                   break;
               case Option.TK:
                   if (SettingsSQL.Default.TKs.Contains(DisplayText))
                   {
                       SettingsSQL.Default.TKs.Remove(DisplayText);
                       SettingsSQL.Default.Save();
                   }
                   break;
           }
       }

        /// <summary>
        /// Adds the text unless it is already stored, then saves the user settings at once. Adding
        /// "Poa" twice stores it once and saves once.
        /// </summary>
        public static void AddOption(Option option, string DisplayText)
        {
            switch (option)
            {
                case Option.Status:
                    // A setting that has never been saved reads as null, so the collection is
                    // created here first; without it the Add below would throw.
                    if (SettingsSQL.Default.Stati == null)
                        SettingsSQL.Default.Stati = new StringCollection();
                    if (!SettingsSQL.Default.Stati.Contains(DisplayText))
                    {
                        SettingsSQL.Default.Stati.Add(DisplayText);
                        SettingsSQL.Default.Save();
                    }
                    break;
                case Option.Taxon:
                    if (SettingsSQL.Default.Taxa == null)
                        SettingsSQL.Default.Taxa = new StringCollection();
                    if (!SettingsSQL.Default.Taxa.Contains(DisplayText))
                    {
                        SettingsSQL.Default.Taxa.Add(DisplayText);
                        SettingsSQL.Default.Save();
                    }

                    break;
                case Option.TK:
                    if (SettingsSQL.Default.TKs == null)
                        SettingsSQL.Default.TKs = new StringCollection();
                    if (!SettingsSQL.Default.TKs.Contains(DisplayText))
                    {
                        SettingsSQL.Default.TKs.Add(DisplayText);
                        SettingsSQL.Default.Save();
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies the stored entries into a new list in their stored order, so a caller can change
        /// the returned list without touching the settings. A missing collection gives an empty
        /// list, not null.
        /// </summary>
        public static List<string> OptionList(Option option)
        {
            List<string> OptionList = new List<string>();
            switch (option)
            {
                case Option.Status:
                    if (SettingsSQL.Default.Stati != null)
                        foreach (string Display in SettingsSQL.Default.Stati)
                            OptionList.Add(Display);
                    break;
                case Option.Taxon:
                    if (SettingsSQL.Default.Taxa != null)
                        foreach (string Display in SettingsSQL.Default.Taxa)
                            OptionList.Add(Display);
                    break;
                case Option.TK:
                    if (SettingsSQL.Default.TKs != null)
                        foreach (string Display in SettingsSQL.Default.TKs)
                            OptionList.Add(Display);
                    break;
            }
            return OptionList;
        }

        /// <summary>
        /// Joins the entries of one list with ", " for use inside an SQL IN (...). With
        /// IncludeQuotes each entry is quoted and embedded quotes are doubled, so Poa and a'b give
        /// 'Poa', 'a''b'. A null entry becomes ''. An empty or missing list gives "", which callers
        /// read as no filter.
        /// </summary>
        public static string OptionForSQL(Option option, bool IncludeQuotes = true)
        {
            string SQL = "";

            // Stays null when the setting was never saved, and the check below then turns that
            // into an empty result.
            StringCollection Elements = null;
                switch (option)
                {
                    case Option.Status:
                    Elements = SettingsSQL.Default.Stati;
                    break;
                    case Option.Taxon:
                    Elements = SettingsSQL.Default.Taxa;
                    break;
                case Option.TK:
Elements = SettingsSQL.Default.TKs;
break;
                    }
            if (Elements != null)
            { 
                foreach (string Display in Elements)
                {
                    // The separator goes before every entry but the first, so Poa and Carex give
                    // 'Poa', 'Carex' with no leading or trailing comma.
                    if (SQL.Length > 0)
                        SQL += ", ";
                    // Without quotes an entry is appended unchanged, and a null entry appends
                    // nothing although its separator is still written.
                    if (IncludeQuotes)
                        SQL += "'" + (Display ?? "").Replace("'", "''") + "'";
                    else
                        SQL += Display;
                }
            }
            return SQL;
        }
        #endregion

        #region SQL

        public static string SqlExportQuery(int ProjectID, bool Optimize = false)
        {
            // Declared outside the try so that the catch path can still return the text built so
            // far.
            string SQL = "";
            // Each list is rendered once here. TKList is pasted into several joins below, so all
            // of them filter on the same TK values.
            string TaxonList = OptionForSQL(Option.Taxon, true);
            string StatusList = OptionForSQL(Option.Status, true);
            string TKList = OptionForSQL(Option.TK, true);
            try
            {
                // @Start marks the start of the batch and @Step the start of the current step.
                // Every timing insert below stores both differences in seconds together with a row
                // count, and then resets @Step.
                if (Optimize)
                    SQL += "declare @Times table (Schritt varchar(50), SekundenSchritt int, SekundenGesamt int, Anzahl int); declare @Start datetime; declare @Step datetime;set @Start = (select getdate()); set @Step = @Start; \r\n";
                // Selects the units of the project. The filters below are appended to this join's
                // ON clause, so a unit must meet all of them. Distinct removes the repeats a unit
                // would get from several matching project or localisation rows.
                SQL += "declare @UnitIDs TABLE(IdentificationUnitID int primary key); insert into @UnitIDs(IdentificationUnitID) select distinct IdentificationUnitID from IdentificationUnit U inner join CollectionProject p on P.ProjectID = " + ProjectID.ToString() + " and U.CollectionSpecimenID = P.CollectionSpecimenID ";
                // Keeps only units whose cached last identification equals one of the saved taxon
                // names exactly, for example 'Poa annua'.
                if (TaxonList.Length > 0)
                    SQL += " and u.LastIdentificationCache in (" + TaxonList + ") ";
                // Drops any unit that has an analysis with AnalysisID 2 whose result is one of the
                // saved status values. Units with no such analysis stay in.
                if (StatusList.Length > 0)
                    SQL += " and not exists(select * from IdentificationUnitAnalysis A where A.IdentificationUnitID = U.IdentificationUnitID and A.CollectionSpecimenID = U.CollectionSpecimenID  and A.AnalysisID = 2 and A.AnalysisResult in (" + StatusList + ")) ";
                // Keeps only units whose event has a localisation with LocalisationSystemID 3 and
                // a Location1 among the saved TK values. A unit with several matching
                // localisations still appears once because of the distinct.
                if (TKList.Length > 0)
                    SQL += " inner join CollectionSpecimen C on U.CollectionSpecimenID = C.CollectionSpecimenID  inner join [CollectionEventLocalisation] AS L ON C.CollectionEventID = L.CollectionEventID AND L.LocalisationSystemID = 3 AND L.Location1 IN (" + TKList + ") ";


                // Ends the unit statement, whose appended filters carry no semicolon, before the
                // next declare begins.
                SQL += "\r\n";

                if (Optimize)
                    SQL += "insert @Times (Schritt, SekundenSchritt, SekundenGesamt, Anzahl) select 'Unit' as Step, datediff(s, @Step, getdate()) as SecondsStep, datediff(s, @Start, getdate()) as SecondsTotal, COUNT(*) as Anzahl from @UnitIDs;set @Step = (select getdate());\r\n";
                // Holds one row per specimen that owns at least one selected unit.
                SQL += "declare @SpecimenIDs TABLE(CollectionSpecimenID int primary key); insert into @SpecimenIDs(CollectionSpecimenID) select distinct CollectionSpecimenID from IdentificationUnit U inner join @UnitIDs I on U.IdentificationUnitID = I.IdentificationUnitID; \r\n";
                if (Optimize)
                    SQL += "insert @Times (Schritt, SekundenSchritt, SekundenGesamt, Anzahl) select 'Specimen' as Step, datediff(s, @Step, getdate()) as SecondsStep, datediff(s, @Start, getdate()) as SecondsTotal, count(*) as Anzahl from @SpecimenIDs;set @Step = (select getdate());\r\n";
                // RowNumber is the key the finder loop walks. Within one specimen, RowNumber follows
                // CollectorsSequence, and a lower RowNumber fills an earlier finder column.
                SQL += "declare @Agents TABLE(RowNumber int primary key, CollectionSpecimenID int, CollectorsName nvarchar(255)) insert into @Agents(RowNumber, CollectionSpecimenID, CollectorsName) select ROW_NUMBER() OVER(Order by A.CollectionSpecimenID, A.CollectorsSequence) AS RowNumber, A.CollectionSpecimenID, a.CollectorsName from CollectionAgent A inner join @SpecimenIDs S on A.CollectionSpecimenID = S.CollectionSpecimenID order by A.CollectionSpecimenID, A.CollectorsSequence; \r\n";
                if (Optimize)
                    SQL += "insert @Times (Schritt, SekundenSchritt, SekundenGesamt, Anzahl) select 'Agents' as Step, datediff(s, @Step, getdate()) as SecondsStep, datediff(s, @Start, getdate()) as SecondsTotal, count(*) as Anzahl from @Agents;set @Step = (select getdate());\r\n";
                // Creates one row, with all three finder columns null, for each specimen that has
                // at least one agent. A specimen without agents gets no row, so the outer join in
                // the main SELECT shows null finders for it.
                SQL += "declare @Finder TABLE(CollectionSpecimenID int primary key, Finder1 nvarchar(255) NULL, Finder2 nvarchar(255) NULL, Finder3 nvarchar(255) NULL); insert into @Finder(CollectionSpecimenID) select distinct CollectionSpecimenID from @Agents; \r\n";
                if (Optimize)
                    SQL += "insert @Times (Schritt, SekundenSchritt, SekundenGesamt, Anzahl) select 'Finder' as Step, datediff(s, @Step, getdate()) as SecondsStep, datediff(s, @Start, getdate()) as SecondsTotal, count(*) as Anzahl from @Finder;set @Step = (select getdate());\r\n";
                // Fills Finder1 to Finder3 and empties @Agents. Each pass takes the smallest
                // specimen ID still in @Agents and caps its agent count at 3. For each slot it
                // copies the agent with that specimen's lowest remaining RowNumber into the
                // matching column and deletes that row. It then deletes the specimen's remaining
                // agents and recounts. Example: specimen 7 with rows 1 to 4 gets rows 1, 2 and 3
                // in Finder1 to Finder3, and row 4 is dropped. Every pass removes all rows of one
                // specimen, so the loop ends.
                SQL += "declare @CollectionSpecimenID int; declare @RowNumber int; declare @Count int; declare @c int; declare @i int; set @i = (select COUNT(*) from @Agents); while @i > 0 begin set @CollectionSpecimenID = (select min(CollectionSpecimenID) from @Agents) set @Count = (select count(*) from @Agents A where A.CollectionSpecimenID = @CollectionSpecimenID) if (@Count > 3) begin set @Count = 3 end set @c = 0; while @c < @Count begin set @RowNumber = (select min(RowNumber) from @Agents A where A.CollectionSpecimenID = @CollectionSpecimenID) set @c = @c + 1 if @c = 1 begin Update F set Finder1 = A.CollectorsName from @Finder F, @Agents A where F.CollectionSpecimenID = @CollectionSpecimenID and A.RowNumber = @RowNumber end if @c = 2 begin Update F set Finder2 = A.CollectorsName from @Finder F, @Agents A where F.CollectionSpecimenID = @CollectionSpecimenID and A.RowNumber = @RowNumber end if @c = 3 begin Update F set Finder3 = A.CollectorsName from @Finder F, @Agents A where F.CollectionSpecimenID = @CollectionSpecimenID and A.RowNumber = @RowNumber end delete A from @Agents A where A.CollectionSpecimenID = @CollectionSpecimenID and A.RowNumber = @RowNumber end delete A from @Agents A where A.CollectionSpecimenID = @CollectionSpecimenID set @i = (select COUNT(*) from @Agents) end; \r\n";
                if (Optimize)
                {
                    // Records the time of the finder loop. The next step counts selected units
                    // whose latest identification has no NameURI match in TaxonSynonymy, and the
                    // TK filter is repeated on its localisation join.
                    SQL += "insert @Times (Schritt, SekundenSchritt, SekundenGesamt, Anzahl) select 'Finder 1 - 3' as Step, datediff(s, @Step, getdate()) as SecondsStep, datediff(s, @Start, getdate()) as SecondsTotal, count(*) as Anzahl from @Finder;set @Step = (select getdate());\r\n" +
        "insert @Times (Schritt, SekundenSchritt, SekundenGesamt, Anzahl) select 'Fehlende akzeptierte Namen' as Step, datediff(s, @Step, getdate()) as SecondsStep, datediff(s, @Start, getdate()) as SecondsTotal, count(*) as Anzahl " +
                    "FROM " +
                    "[CollectionEvent] AS A1_E " +
                    "INNER JOIN [CollectionEventLocalisation] AS A2_EL ON A2_EL.CollectionEventID = A1_E.CollectionEventID AND A2_EL.LocalisationSystemID = '3' ";
                    if (TKList.Length > 0)
                        SQL += "AND A2_EL.Location1 IN (" + TKList + ") ";
                    SQL += "INNER JOIN [CollectionSpecimen] AS C0_S ON C0_S.CollectionEventID = A1_E.CollectionEventID " +
                    "INNER JOIN [IdentificationUnit] AS E0_U ON E0_U.CollectionSpecimenID = C0_S.CollectionSpecimenID " +
                    "inner join @UnitIDs AS U on U.IdentificationUnitID = E0_U.IdentificationUnitID " +
                    "LEFT OUTER JOIN [Identification] AS E1_IL ON E1_IL.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_IL.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select * from [dbo].[Identification] L where E1_IL.CollectionSpecimenID = L.CollectionSpecimenID and E1_IL.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having E1_IL.IdentificationSequence = max(L.IdentificationSequence)) " +
                    "LEFT OUTER JOIN " +
                    "DiversityCollectionCache_IxreZa.[dbo].[TaxonSynonymy] " +
                    "AS TS ON TS.NameURI = E1_IL.NameURI " +
                    "WHERE TS.NameURI IS NULL;set @Step = (select getdate());\r\n" +
                    "--select 'Missing aktepted names for last identification'; \r\n" +
                    "/* select E1_IL.* " +
                    "FROM " +
                    "[CollectionEvent] AS A1_E " +
                    "INNER JOIN [CollectionEventLocalisation] AS A2_EL ON A2_EL.CollectionEventID = A1_E.CollectionEventID AND A2_EL.LocalisationSystemID = '3' ";
                    if (TKList.Length > 0)
                        SQL += "AND A2_EL.Location1 IN (" + TKList + ") ";
                    SQL += "INNER JOIN [CollectionSpecimen] AS C0_S ON C0_S.CollectionEventID = A1_E.CollectionEventID " +
                    "INNER JOIN [IdentificationUnit] AS E0_U ON E0_U.CollectionSpecimenID = C0_S.CollectionSpecimenID " +
                    "inner join @UnitIDs AS U on U.IdentificationUnitID = E0_U.IdentificationUnitID " +
                    "INNER JOIN [Identification] AS E1_IL ON E1_IL.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_IL.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select * from [dbo].[Identification] L where E1_IL.CollectionSpecimenID = L.CollectionSpecimenID and E1_IL.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having E1_IL.IdentificationSequence = max(L.IdentificationSequence)) " +
                    "LEFT OUTER JOIN " + "DiversityCollectionCache_IxreZa.[dbo].[TaxonSynonymy] " +
                    "AS TS ON TS.NameURI = E1_IL.NameURI " +
                    "WHERE TS.NameURI IS NULL;\r\n" +
                    "--select 'Missing aktepted names for any identification'; \r\n" +
                    " select E1_IL.* " +
                    "FROM " +
                    "[CollectionEvent] AS A1_E " +
                    "INNER JOIN [CollectionEventLocalisation] AS A2_EL ON A2_EL.CollectionEventID = A1_E.CollectionEventID AND A2_EL.LocalisationSystemID = '3' ";
                    if (TKList.Length > 0)
                        SQL += "AND A2_EL.Location1 IN (" + TKList + ") ";
                    SQL += "INNER JOIN [CollectionSpecimen] AS C0_S ON C0_S.CollectionEventID = A1_E.CollectionEventID " +
                    "INNER JOIN [IdentificationUnit] AS E0_U ON E0_U.CollectionSpecimenID = C0_S.CollectionSpecimenID " +
                    "inner join @UnitIDs AS U on U.IdentificationUnitID = E0_U.IdentificationUnitID " +
                    "INNER JOIN [Identification] AS E1_IL ON E1_IL.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_IL.IdentificationUnitID = E0_U.IdentificationUnitID " +
                    "LEFT OUTER JOIN " +
                    "DiversityCollectionCache_IxreZa.[dbo].[TaxonSynonymy] " +
                    "AS TS ON TS.NameURI = E1_IL.NameURI " +
                    "WHERE TS.NameURI IS NULL; \r\n" +
                    "*/\r\n";
                }

                // Each output row is one unit. Its columns come from event data, from TK and
                // quadrant in localisation system 3 and from coordinates in system 8 rounded to 4
                // decimals. They also hold the finders, the first and latest identifications, the
                // accepted name, the latest status, the source, the literature and the herbarium.
                // The aliases are the column headers of the export.
                SQL += "SELECT " +
                    "A1_E.CollectorsEventNumber AS[Fundortnummer] " +
                    ", A1_E.LocalityDescription AS[Fundort] " +
                    ", A1_E.HabitatDescription AS[Habitat] " +
                    ", A1_E.CollectionYear AS [Jahr] " +
                    ", A1_E.CollectionMonth AS [Monat] " +
                    ", A1_E.CollectionDay AS [Tag] " +
                    ", A1_E.CollectionEndYear AS [Jahr_bis] " +
                    ", A1_E.CollectionEndMonth AS [Monat_bis] " +
                    ", A1_E.CollectionEndDay AS [Tag_bis] " +
                    ", A2_EL.Location1 AS [TK25] " +
                    ", A2_EL.Location2 AS [Quadrant] " +
                    ", A2_EL.LocationAccuracy AS [Unschärfe] " +
                    ", Round(A2_EWGS.AverageLatitudeCache, 4)			AS [Lat] " +
                    ", Round(A2_EWGS.AverageLongitudeCache, 4)		AS [Long] " +
                    ", A2_EWGS.LocationAccuracy                               AS [Unschärfe2] " +
                    ", S.Finder1 " +
                    ", S.Finder2 " +
                    ", S.Finder3 " +
                    ", E0_U.IdentificationUnitID                              AS [IdentificationUnitID] " +
                    ", E0_U.Notes                                    AS[Allgemeine Anmerkung] " +
            ", E1_IF.TaxonomicName                                            AS [Erste Bestimmung] " +
            ", E1_IL.TaxonomicName                                            AS [Letzte Bestimmung] " +
            ", TS.AcceptedName                                                AS [Akzeptierter Name] " +
            ", TS.NameID                                                      AS [TaxNr] " +
            ", TS.AcceptedNameID                                              AS [TaxNr Akzeptierter Name] " +
            ", E1_I.IdentificationCategory                                    AS [Bestimmungskategorie] " +
            ", E1_IL.ResponsibleName                                          AS [Bestimmer] " +
            ", E2_UA.AnalysisResult                                           AS [Aktueller Status] " +
            ", E2_UA.ResponsibleName                                          AS [Verantwortlicher] " +
            ", E1_IL.IdentificationQualifier                                  AS [Bestimmungssicherheit(cf.)] " +
                    ", C2_E.ExternalDatasourceName                                    AS [Quelle] " +
                    ", C3_R.ReferenceTitle                                            AS [Literatur] " +
                    ", G2_C.CollectionName                                            AS [Herbar] ";

                // With Optimize the rows go into the temp table #TEST so that the last step can
                // count them, and this SELECT then returns no rows to the caller.
                if (Optimize)
                    SQL += " into #TEST \r\n";


                // This inner join on LocalisationSystemID 3 leaves out any unit whose event has no
                // such localisation row, even if the unit passed the unit filters.
                SQL += "FROM " +
                    "[CollectionEvent] AS A1_E " +
                    "INNER JOIN [CollectionEventLocalisation] AS A2_EL ON A2_EL.CollectionEventID = A1_E.CollectionEventID AND A2_EL.LocalisationSystemID = '3' ";
                // Repeating the TK filter here also limits which system 3 rows join. Without it,
                // an event with two system 3 rows would give two output rows per unit.
                if (TKList.Length > 0)
                    SQL += "AND A2_EL.Location1 IN (" + TKList + ") ";
                // Identification is joined three times. E1_IF takes the lowest
                // IdentificationSequence, and E1_I and E1_IL take the highest. E2_UA is the row
                // with the highest AnalysisNumber for AnalysisID 2, and TS stays null when the
                // latest NameURI has no synonymy row. References, parts and collections are
                // one-to-many outer joins. So a unit held in two parts, or a specimen with two
                // specimen-level references, gives several rows that share the
                // IdentificationUnitID used by ORDER BY.
                SQL +=
                    "LEFT OUTER JOIN [CollectionEventLocalisation] AS A2_EWGS ON A2_EWGS.CollectionEventID = A1_E.CollectionEventID AND A2_EWGS.LocalisationSystemID = '8' " +
                    "INNER JOIN[CollectionSpecimen] AS C0_S ON C0_S.CollectionEventID = A1_E.CollectionEventID " +
                    "left outer join @Finder AS S on S.CollectionSpecimenID = C0_S.CollectionSpecimenID " +
                    "LEFT OUTER JOIN [CollectionExternalDatasource] AS C2_E ON C2_E.ExternalDatasourceID = C0_S.ExternalDatasourceID " +
                    "LEFT OUTER JOIN [CollectionSpecimenReference] AS C3_R ON C3_R.CollectionSpecimenID = C0_S.CollectionSpecimenID AND C3_R.IdentificationUnitID IS NULL " +
                    "INNER JOIN [IdentificationUnit] AS E0_U ON E0_U.CollectionSpecimenID = C0_S.CollectionSpecimenID " +
                    "inner join @UnitIDs AS U on U.IdentificationUnitID = E0_U.IdentificationUnitID " +
                    "LEFT OUTER JOIN [Identification] AS E1_I ON E1_I.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_I.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select * from [dbo].[Identification] L where E1_I.CollectionSpecimenID = L.CollectionSpecimenID and E1_I.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having E1_I.IdentificationSequence = max(L.IdentificationSequence)) " +
                    "LEFT OUTER JOIN [Identification] AS E1_IF ON E1_IF.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_IF.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select * from [dbo].[Identification] L where E1_IF.CollectionSpecimenID = L.CollectionSpecimenID and E1_IF.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having E1_IF.IdentificationSequence = min(L.IdentificationSequence)) " +
                    "LEFT OUTER JOIN [Identification] AS E1_IL ON E1_IL.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_IL.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select * from [dbo].[Identification] L where E1_IL.CollectionSpecimenID = L.CollectionSpecimenID and E1_IL.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having E1_IL.IdentificationSequence = max(L.IdentificationSequence)) " +
                    "LEFT OUTER JOIN " +
                    "DiversityCollectionCache_IxreZa.[dbo].[TaxonSynonymy] " +
                    "AS TS ON TS.NameURI = E1_IL.NameURI " +
                    "LEFT OUTER JOIN [IdentificationUnitAnalysis] AS E2_UA ON E2_UA.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E2_UA.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select * from [dbo].[IdentificationUnitAnalysis] L where E2_UA.CollectionSpecimenID = L.CollectionSpecimenID and E2_UA.IdentificationUnitID = L.IdentificationUnitID and E2_UA.AnalysisID = L.AnalysisID group by L.CollectionSpecimenID, L.IdentificationUnitID, L.AnalysisID having E2_UA.AnalysisNumber = max(L.AnalysisNumber))  " +
                    " AND E2_UA.AnalysisID = '2' " +
                    "LEFT OUTER JOIN [IdentificationUnitAnalysis] AS E2_UA_N_Status ON E2_UA_N_Status.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E2_UA_N_Status.IdentificationUnitID = E0_U.IdentificationUnitID AND E2_UA_N_Status.AnalysisNumber IS NULL " +
                    "AND E2_UA_N_Status.AnalysisID = '2' " +
                    "LEFT OUTER JOIN [IdentificationUnitInPart] AS G0_UP ON G0_UP.CollectionSpecimenID = E0_U.CollectionSpecimenID AND G0_UP.IdentificationUnitID = E0_U.IdentificationUnitID " +
                    "LEFT OUTER JOIN [CollectionSpecimenPart] AS G1_P ON G1_P.CollectionSpecimenID = G0_UP.CollectionSpecimenID AND G1_P.SpecimenPartID = G0_UP.SpecimenPartID " +
                    "LEFT OUTER JOIN [Collection] AS G2_C ON G2_C.CollectionID = G1_P.CollectionID " +
                    "ORDER BY [IdentificationUnitID]\r\n";

                // Closes the timing with the row count of #TEST and returns all timing rows as the
                // final result set.
                if (Optimize)
                    SQL += "insert @Times (Schritt, SekundenSchritt, SekundenGesamt, Anzahl) select 'Query' as Step, datediff(s, @Step, getdate()) as SecondsStep, datediff(s, @Start, getdate()) as SecondsTotal, count(*) as Anzahl from #TEST;select * from @Times";

                return SQL;
            }
            catch (Exception ex)
            {
                // Logs the error and then falls through, so the caller gets whatever text was
                // built before the failure, which may be an incomplete batch.
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
            return SQL;
        }



        private static string SqlSpecimen(int ProjectID)
        {
            string SQL = "declare @SpecimenIDs TABLE(CollectionSpecimenID int primary key); insert into @SpecimenIDs(CollectionSpecimenID) select distinct CollectionSpecimenID from CollectionProject P where P.ProjectID = " + ProjectID.ToString() + "; ";
            return SQL;
        }
        #endregion
    }
}
