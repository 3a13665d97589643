/*
 * Builds a fresh Jet/Access database file holding the fixed set of tables a scoring session uses,
 * and reports the outcome through three static error properties instead of throwing.
 * CreateScoreDatabase deletes any file already at the target path and creates the catalog. For
 * each table it builds an ADOX.Table, adds columns through the AppendColumn overloads, appends the
 * table to the catalog, and only then sets provider-specific properties such as zero-length
 * permission and defaults. The AppendColumn overloads read the static catalog field, so they work
 * only while CreateScoreDatabase has it assigned. ErrorSource is updated before each stage so
 * that, on failure, it names the stage that was running, and the connection is closed at the end
 * so the file is freed.
 */
using System;
using System.Linq;
using System.IO;

namespace Database_Creator
{
    /// <summary>
    /// All state lives in static members, so each call to CreateScoreDatabase replaces the previous
    /// call's catalog and error values.
    /// </summary>
    static class C_Bridgemate
    {
        /// <summary>
        /// The catalog being built. It is assigned at the start of CreateScoreDatabase, set back to
        /// null before that method returns, and read by every AppendColumn overload to bind new
        /// columns to it.
        /// </summary>
        public static ADOX.Catalog RRSInterfaceDb;
        /// <summary>
        /// HResult of the exception that stopped the build, or 0 when the build finished; reset at
        /// the start of each call.
        /// </summary>
        public static int ErrorCode { get; set; }
        /// <summary>
        /// Message of that exception; empty when the build finished.
        /// </summary>
        public static string ErrorDescription { get; set; }
        /// <summary>
        /// Label of the stage that was running. It is set before each step, so after a failure it
        /// still names the failing step. It is cleared to empty only once every table has been
        /// added.
        /// </summary>
        public static string ErrorSource { get; set; }
        
        /// <summary>
        /// Adds a column with no declared size, since 0 is passed as DefinedSize. Non-boolean
        /// columns are bound to the catalog and marked nullable; boolean columns keep the
        /// provider's default properties. PlayerNames.ID is created through this overload, so it is
        /// a plain integer that is not auto-incremented.
        /// </summary>
        static void AppendColumn(ADOX.Table ThisTable, String ColName, ADOX.DataTypeEnum Type)
        {
            ThisTable.Columns.Append(ColName, Type, 0);
            
            // Only adBoolean skips this block; smallint, integer and date columns created here all
            // get the nullable setting.
            if (Type != ADOX.DataTypeEnum.adBoolean)
            {
                // Binding the column to the catalog before its table is appended gives access to
                // the provider-specific Properties collection, and the Nullable lookup on the next
                // line depends on that.
                ThisTable.Columns[ColName].ParentCatalog = RRSInterfaceDb;
                // Nullable true lets inserted rows omit this column. Combined with the zero-length
                // settings made after appending, a text column may accept NULL, an empty string,
                // or NULL but not an empty string, depending on the table.
                ThisTable.Columns[ColName].Properties["Nullable"].Value = true;
            }
           
        }

        /// <summary>
        /// Sized variant used for every adVarWChar column: MaxLength becomes the defined size, for
        /// example 255 for Computer or 2 for NS/EW. Unlike the size-less overload, it always binds
        /// and marks nullable, with no boolean exception.
        /// </summary>
        static void AppendColumn(ADOX.Table ThisTable, String ColName, ADOX.DataTypeEnum Type, int MaxLength)
        {
            ThisTable.Columns.Append(ColName, Type, MaxLength);
            ThisTable.Columns[ColName].ParentCatalog = RRSInterfaceDb;
            ThisTable.Columns[ColName].Properties["Nullable"].Value = true;
        }

        /// <summary>
        /// Variant for auto-numbered keys. It does the same nullable setup as the others and also
        /// sets the AutoIncrement property from the flag. Overload resolution picks it whenever a
        /// bool literal is passed, as for every ID column created with true.
        /// </summary>
        public static void AppendColumn(ADOX.Table ThisTable, String ColName, ADOX.DataTypeEnum Type, Boolean AutoIncrement)
        {
            ThisTable.Columns.Append(ColName, Type, 0);
            ThisTable.Columns[ColName].ParentCatalog = RRSInterfaceDb;
            ThisTable.Columns[ColName].Properties["Nullable"].Value = true;
            // Every call in this file passes true; false would leave a plain integer column.
            ThisTable.Columns[ColName].Properties["AutoIncrement"].Value = AutoIncrement;
        }

        /// <summary>
        /// Builds the whole database at FileName. DBVersion chooses the Jet engine type, and
        /// EventCLass decides whether the team-match South/West columns are added. Errors inside
        /// the try are stored in ErrorCode, ErrorDescription and ErrorSource and never rethrown,
        /// but the deletion of an existing file happens before the try, so a failure there leaves
        /// the method as an exception. Tables are added in a fixed order from Clients through
        /// HandEvaluation. If one fails, the tables appended before it remain in the file.
        /// </summary>
        public static void CreateScoreDatabase(string FileName, int DBVersion, int EventCLass)
        {
            // Assigned first because the AppendColumn overloads read this field when binding
            // columns.
            RRSInterfaceDb = new ADOX.Catalog();

            //This will clear out any previous errors encountered while creating the database
            ErrorCode = 0;
            ErrorDescription = string.Empty;
            ErrorSource = string.Empty;

            //If the file previously exists delete it
            if (File.Exists(FileName)) File.Delete(FileName);
            
        
            //Try to create the database at the desired location
            try
            {

                //Setup the interface to the Access Database
                ErrorSource = "Setting up the Interface to the Access Database";
                {
                    // Only the exact value 64 selects engine type 5; any other DBVersion,
                    // including 0 or a negative number, gets engine type 4. FileName is
                    // concatenated into the connection string unchanged.
                    if (DBVersion == 64)
                        RRSInterfaceDb.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + "; Jet OLEDB:Engine Type=5");
                    else
                        RRSInterfaceDb.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + "; Jet OLEDB:Engine Type=4");
                }                                 

                //************ Create the CLIENTS table *************/
                ErrorSource = "Adding the CLIENTS table";
                // Every table follows the same sequence: create an ADOX.Table, set its Name,
                // append its columns, append the table to the catalog, adjust column properties,
                // then drop the local reference.
                ADOX.Table NewTable = new ADOX.Table();
                NewTable.Name = "Clients";

                //Add the fields for the Clients table
                AppendColumn(NewTable, "ID", ADOX.DataTypeEnum.adInteger, true);
                // Capped at 255 characters; it receives the local machine name in the insert
                // below.
                AppendColumn(NewTable, "Computer", ADOX.DataTypeEnum.adVarWChar, 255);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(NewTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                NewTable.Columns["Computer"].Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                //Write to the Clients Table
                ErrorSource = "Writing to the CLIENTS table";

                // Receives the row count from Execute. The insert writes one row holding the local
                // machine name, with single quotes doubled so the SQL string literal stays closed;
                // for example, a name A'B is sent as 'A''B'. ID is filled by auto-increment. The
                // insert runs on the catalog's own connection, so the table has to be appended
                // before it.
                object recordsAffected;
                ((ADODB.Connection)RRSInterfaceDb.ActiveConnection).Execute("INSERT INTO Clients( Computer ) VALUES('" + System.Environment.MachineName.Replace("'", "''") + "')", out recordsAffected);

                // Releases only the local reference; the table is already part of the catalog.
                NewTable = null;


                //************ Create the SESSION table *************/
                ErrorSource = "Adding the SESSION table";
                // Session's ID is a plain smallint created through the size-less overload, so it
                // does not number itself.
                ADOX.Table SessionTable = new ADOX.Table();
                SessionTable.Name = "Session";

                //Add the fields for the Session table
                AppendColumn(SessionTable, "ID", ADOX.DataTypeEnum.adSmallInt);
                // Name and GUID are text columns sized 40 and 80, and both are later allowed to
                // hold empty strings.
                AppendColumn(SessionTable, "Name", ADOX.DataTypeEnum.adVarWChar, 40);
                // Date and Time are separate columns of the same adDate type.
                AppendColumn(SessionTable, "Date", ADOX.DataTypeEnum.adDate);
                AppendColumn(SessionTable, "Time", ADOX.DataTypeEnum.adDate);
                AppendColumn(SessionTable, "GUID", ADOX.DataTypeEnum.adVarWChar, 80);
                AppendColumn(SessionTable, "Status", ADOX.DataTypeEnum.adSmallInt);
                // These three boolean flags skip the nullable setting in AppendColumn and get the
                // default false after the table is appended.
                AppendColumn(SessionTable, "ShowInApp", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(SessionTable, "PairsMoveAcrossField", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(SessionTable, "EWReturnHome", ADOX.DataTypeEnum.adBoolean);



                //Append this table to the database
                RRSInterfaceDb.Tables.Append(SessionTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                SessionTable.Columns["Name"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                SessionTable.Columns["GUID"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                // With Status defaulting to 0, a row inserted without it starts at 0.
                SessionTable.Columns["Status"].Properties["Default"].Value = 0;
                SessionTable.Columns["ShowInApp"].Properties["Default"].Value = false;
                SessionTable.Columns["PairsMoveAcrossField"].Properties["Default"].Value = false;
                SessionTable.Columns["EWReturnHome"].Properties["Default"].Value = false;

                SessionTable = null;


                //************ Create the SECTION table *************/
                ErrorSource = "Adding the SECTION table";
                // Section uses the same plain smallint ID as Session, with no auto-increment.
                ADOX.Table SectionTable = new ADOX.Table();
                SectionTable.Name = "Section";

                //Add the fields for the Section table
                //Note: The total team score is not calculated unless Scoring Type = 4 (1 is the default)
                AppendColumn(SectionTable, "ID", ADOX.DataTypeEnum.adSmallInt);
                // Letter is limited to 3 characters and, after appending, forbids zero-length
                // strings. It stays nullable, so NULL is accepted while an empty string is
                // rejected.
                AppendColumn(SectionTable, "Letter", ADOX.DataTypeEnum.adVarWChar, 3);
                AppendColumn(SectionTable, "Tables", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SectionTable, "MissingPair", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SectionTable, "EWMoveBeforePlay", ADOX.DataTypeEnum.adSmallInt);
                // The Session column here has the same smallint type as Session.ID.
                AppendColumn(SectionTable, "Session", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SectionTable, "ScoringType", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SectionTable, "Winners", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SectionTable, "EventType", ADOX.DataTypeEnum.adSmallInt);
                // Path text capped at 255 characters; zero-length strings are allowed after
                // appending.
                AppendColumn(SectionTable, "HandRecordFilePath", ADOX.DataTypeEnum.adVarWChar, 255);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(SectionTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                SectionTable.Columns["Letter"].Properties["Jet OLEDB:Allow Zero Length"].Value = false;
                SectionTable.Columns["HandRecordFilePath"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                SectionTable.Columns["MissingPair"].Properties["Default"].Value = 0;
                SectionTable.Columns["EWMoveBeforePlay"].Properties["Default"].Value = 0;
                SectionTable.Columns["ScoringType"].Properties["Default"].Value = 1;
                SectionTable.Columns["Winners"].Properties["Default"].Value = 0;

                SectionTable = null;

                //************ Create the TABLES table *************/
                ErrorSource = "Adding the TABLES table";
                // Tables has no ID column. No key or index is defined here, so its rows carry only
                // the Section and Table values to tell them apart.
                ADOX.Table TablesTable = new ADOX.Table();
                TablesTable.Name = "Tables";

                //Add the fields for the Tables table
                AppendColumn(TablesTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                // Table is an SQL keyword, so queries on this column have to quote it, for example
                // as [Table]; the same applies to Group below.
                AppendColumn(TablesTable, "Table", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(TablesTable, "ComputerID", ADOX.DataTypeEnum.adSmallInt);
                // Status, LogOnOff, UpdateFromRound, CurrentRound and CurrentBoard are all
                // smallints given defaults after appending, so a row inserted with only Section
                // and Table gets values for all of them.
                AppendColumn(TablesTable, "Status", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(TablesTable, "LogOnOff", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(TablesTable, "UpdateFromRound", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(TablesTable, "CurrentRound", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(TablesTable, "CurrentBoard", ADOX.DataTypeEnum.adSmallInt);                
                AppendColumn(TablesTable, "Group", ADOX.DataTypeEnum.adSmallInt); //1 means first seating of a bidding sequence

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(TablesTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                TablesTable.Columns["ComputerID"].Properties["Default"].Value = 0;
                // Every counter and status field here defaults to 0 except LogOnOff, whose default
                // 2 is explained on its own line.
                TablesTable.Columns["Status"].Properties["Default"].Value = 0;
                TablesTable.Columns["LogOnOff"].Properties["Default"].Value = 2; //2 means neither activated nor deactivated
                TablesTable.Columns["UpdateFromRound"].Properties["Default"].Value = 0;
                TablesTable.Columns["CurrentRound"].Properties["Default"].Value = 0;
                TablesTable.Columns["CurrentBoard"].Properties["Default"].Value = 0;
                TablesTable.Columns["Group"].Properties["Default"].Value = 0;

                TablesTable = null;

                //************ Create the ROUNDDATA table *************/
                /*********** This is the desired roundrobin seatings inidcating which pairs should play what boards on what tables in what rounds, 
                 either side of primary tabble team numbers for N players and also with bye or phantom pair included if odd*************/
                ErrorSource = "Adding the ROUNDDATA table";
                // Section, Table and Round locate a seating, NSPair and EWPair hold the pair
                // numbers, and LowBoard and HighBoard bound the boards. No uniqueness over these
                // columns is declared.
                ADOX.Table RoundDataTable = new ADOX.Table();
                RoundDataTable.Name = "RoundData";

                //Add the fields for the RoundData table
                AppendColumn(RoundDataTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(RoundDataTable, "Table", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(RoundDataTable, "Round", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(RoundDataTable, "NSPair", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(RoundDataTable, "EWPair", ADOX.DataTypeEnum.adSmallInt);
                //Team Matches
                if (EventCLass == 1) //1 means Teams = EventType.Teams
                {
                    // Added only when EventCLass is exactly 1; for any other value these two
                    // columns don't exist. They sit between EWPair and LowBoard, so column
                    // positions after EWPair differ between the two layouts.
                    AppendColumn(RoundDataTable, "South", ADOX.DataTypeEnum.adSmallInt);
                    AppendColumn(RoundDataTable, "West", ADOX.DataTypeEnum.adSmallInt);
                    
                }                
                AppendColumn(RoundDataTable, "LowBoard", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(RoundDataTable, "HighBoard", ADOX.DataTypeEnum.adSmallInt);                
                // Free text of up to 255 characters, allowed to be empty.
                AppendColumn(RoundDataTable, "CustomBoard", ADOX.DataTypeEnum.adVarWChar, 255);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(RoundDataTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                RoundDataTable.Columns["CustomBoard"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                RoundDataTable = null;


                //************ Create the RECEIVEDDATA table *************/
                /******* When the bridgemates are scored these values are stored on the general-use stand-alone tables. *********/
                /******* After the bridgemate has scored values the RECEIVEDDATA table is interrogated to see which boards & pairs it was meant to score. ******/
                ErrorSource = "Adding the RECEIVEDDATA table";
                // ReceivedData gets an auto-numbered ID, so each inserted row receives the next
                // number in insert order.
                ADOX.Table ReceivedDataTable = new ADOX.Table();
                ReceivedDataTable.Name = "ReceivedData";

                //Add the fields for the ReceivedData table
                AppendColumn(ReceivedDataTable, "ID", ADOX.DataTypeEnum.adInteger, true);
                // The location columns share names and the smallint type with RoundData. The
                // pairs, however, are named PairNS and PairEW here instead of NSPair and EWPair,
                // so joins between the two tables have to map the names.
                AppendColumn(ReceivedDataTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(ReceivedDataTable, "Table", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(ReceivedDataTable, "Round", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(ReceivedDataTable, "Board", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(ReceivedDataTable, "PairNS", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(ReceivedDataTable, "PairEW", ADOX.DataTypeEnum.adSmallInt);
                // Declarer is a smallint, while the NS/EW column below holds up to 2 characters of
                // text.
                AppendColumn(ReceivedDataTable, "Declarer", ADOX.DataTypeEnum.adSmallInt);
                // The slash in NS/EW means SQL has to bracket this name, as in [NS/EW].
                AppendColumn(ReceivedDataTable, "NS/EW", ADOX.DataTypeEnum.adVarWChar, 2);
                //Team Matches
                if (EventCLass == 1) //1 means Teams = EventType.Teams
                {
                    // Team-only columns again, inserted between NS/EW and Contract when EventCLass
                    // is 1.
                    AppendColumn(ReceivedDataTable, "South", ADOX.DataTypeEnum.adSmallInt);
                    AppendColumn(ReceivedDataTable, "West", ADOX.DataTypeEnum.adSmallInt);
                   
                }                
                // Contract, Result and LeadCard are each capped at 10 characters and may hold
                // empty strings.
                AppendColumn(ReceivedDataTable, "Contract", ADOX.DataTypeEnum.adVarWChar, 10);
                AppendColumn(ReceivedDataTable, "Result", ADOX.DataTypeEnum.adVarWChar, 10);
                AppendColumn(ReceivedDataTable, "LeadCard", ADOX.DataTypeEnum.adVarWChar, 10);
                AppendColumn(ReceivedDataTable, "Remarks", ADOX.DataTypeEnum.adVarWChar, 255); //Used by the Scoreroom App
                // DateLog and TimeLog are both adDate, kept as two separate fields.
                AppendColumn(ReceivedDataTable, "DateLog", ADOX.DataTypeEnum.adDate);
                AppendColumn(ReceivedDataTable, "TimeLog", ADOX.DataTypeEnum.adDate);                
                // Processed and Processed1 to Processed4 are independent yes/no flags, all
                // defaulting to false, so a new row starts cleared on every flag.
                AppendColumn(ReceivedDataTable, "Processed", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(ReceivedDataTable, "ExternlUpdate", ADOX.DataTypeEnum.adBoolean); //Used by the Scoreroom App
                AppendColumn(ReceivedDataTable, "Processed1", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(ReceivedDataTable, "Processed2", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(ReceivedDataTable, "Processed3", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(ReceivedDataTable, "Processed4", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(ReceivedDataTable, "Erased", ADOX.DataTypeEnum.adBoolean);
                // A smallint defaulting to 0, unlike the boolean flags around it.
                AppendColumn(ReceivedDataTable, "SuspiciousContract", ADOX.DataTypeEnum.adSmallInt);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(ReceivedDataTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                ReceivedDataTable.Columns["NS/EW"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                ReceivedDataTable.Columns["Contract"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                ReceivedDataTable.Columns["Result"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                ReceivedDataTable.Columns["LeadCard"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                ReceivedDataTable.Columns["Remarks"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                ReceivedDataTable.Columns["Processed"].Properties["Default"].Value = false;
                ReceivedDataTable.Columns["ExternlUpdate"].Properties["Default"].Value = false;
                ReceivedDataTable.Columns["Processed1"].Properties["Default"].Value = false;
                ReceivedDataTable.Columns["Processed2"].Properties["Default"].Value = false;
                ReceivedDataTable.Columns["Processed3"].Properties["Default"].Value = false;
                ReceivedDataTable.Columns["Processed4"].Properties["Default"].Value = false;             
                ReceivedDataTable.Columns["Erased"].Properties["Default"].Value = false;
                ReceivedDataTable.Columns["SuspiciousContract"].Properties["Default"].Value = 0;

                ReceivedDataTable = null;



                
                //************ Create the INTERMEDIATEDATA table *************/
                ErrorSource = "Adding the INTERMEDIATEDATA table";
                // IntermediateData repeats ReceivedData column for column, including the
                // conditional team columns and every default. Keeping the two layouts identical
                // means any change to one is made to the other as well.
                ADOX.Table IntermediateDataTable = new ADOX.Table();
                IntermediateDataTable.Name = "IntermediateData";

                //Add the fields for the IntermediateData table
                AppendColumn(IntermediateDataTable, "ID", ADOX.DataTypeEnum.adInteger, true);
                AppendColumn(IntermediateDataTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(IntermediateDataTable, "Table", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(IntermediateDataTable, "Round", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(IntermediateDataTable, "Board", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(IntermediateDataTable, "PairNS", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(IntermediateDataTable, "PairEW", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(IntermediateDataTable, "Declarer", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(IntermediateDataTable, "NS/EW", ADOX.DataTypeEnum.adVarWChar, 2);
                //Team Matches
                if (EventCLass == 1) //1 means Teams = EventType.Teams
                {
                    AppendColumn(IntermediateDataTable, "South", ADOX.DataTypeEnum.adSmallInt);
                    AppendColumn(IntermediateDataTable, "West", ADOX.DataTypeEnum.adSmallInt);

                }
                AppendColumn(IntermediateDataTable, "Contract", ADOX.DataTypeEnum.adVarWChar, 10);
                AppendColumn(IntermediateDataTable, "Result", ADOX.DataTypeEnum.adVarWChar, 10);
                AppendColumn(IntermediateDataTable, "LeadCard", ADOX.DataTypeEnum.adVarWChar, 10);
                AppendColumn(IntermediateDataTable, "Remarks", ADOX.DataTypeEnum.adVarWChar, 255); //Used by the Scoreroom App
                AppendColumn(IntermediateDataTable, "DateLog", ADOX.DataTypeEnum.adDate);
                AppendColumn(IntermediateDataTable, "TimeLog", ADOX.DataTypeEnum.adDate);                
                AppendColumn(IntermediateDataTable, "Processed", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(IntermediateDataTable, "ExternlUpdate", ADOX.DataTypeEnum.adBoolean); //Used by the Scoreroom App
                AppendColumn(IntermediateDataTable, "Processed1", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(IntermediateDataTable, "Processed2", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(IntermediateDataTable, "Processed3", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(IntermediateDataTable, "Processed4", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(IntermediateDataTable, "Erased", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(IntermediateDataTable, "SuspiciousContract", ADOX.DataTypeEnum.adSmallInt);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(IntermediateDataTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                IntermediateDataTable.Columns["NS/EW"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                IntermediateDataTable.Columns["Contract"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                IntermediateDataTable.Columns["Result"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                IntermediateDataTable.Columns["LeadCard"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                IntermediateDataTable.Columns["Remarks"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                IntermediateDataTable.Columns["Processed"].Properties["Default"].Value = false;
                IntermediateDataTable.Columns["ExternlUpdate"].Properties["Default"].Value = false;
                IntermediateDataTable.Columns["Processed1"].Properties["Default"].Value = false;
                IntermediateDataTable.Columns["Processed2"].Properties["Default"].Value = false;
                IntermediateDataTable.Columns["Processed3"].Properties["Default"].Value = false;
                IntermediateDataTable.Columns["Processed4"].Properties["Default"].Value = false;             
                IntermediateDataTable.Columns["Erased"].Properties["Default"].Value = false;
                IntermediateDataTable.Columns["SuspiciousContract"].Properties["Default"].Value = 0;
                               

                IntermediateDataTable = null;


                //************ Create the PLAYERNUMBERS table *************/
                ErrorSource = "Adding the PLAYERNUMBERS table";
                // PlayerNumbers has no ID; Section, Table and Direction locate a seat, and
                // Direction is 2-character text.
                ADOX.Table PlayerNumbersTable = new ADOX.Table();
                PlayerNumbersTable.Name = "PlayerNumbers";

                //Add the fields for the PlayerNumbers table
                AppendColumn(PlayerNumbersTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(PlayerNumbersTable, "Table", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(PlayerNumbersTable, "Direction", ADOX.DataTypeEnum.adVarWChar,2);
                // Number is text of up to 16 characters, not a numeric type, and may be empty.
                AppendColumn(PlayerNumbersTable, "Number", ADOX.DataTypeEnum.adVarWChar, 16);
                // Name is capped at 18 characters, the same limit as PlayerNames.Name.
                AppendColumn(PlayerNumbersTable, "Name", ADOX.DataTypeEnum.adVarWChar, 18);
                AppendColumn(PlayerNumbersTable, "Round", ADOX.DataTypeEnum.adSmallInt);
                // Updated and Processed are booleans defaulting to false, and Round defaults to 0.
                AppendColumn(PlayerNumbersTable, "Updated", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(PlayerNumbersTable, "TimeLog", ADOX.DataTypeEnum.adDate);
                AppendColumn(PlayerNumbersTable, "Processed", ADOX.DataTypeEnum.adBoolean);


                //Append this table to the database
                RRSInterfaceDb.Tables.Append(PlayerNumbersTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                PlayerNumbersTable.Columns["Number"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                PlayerNumbersTable.Columns["Name"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;                
                PlayerNumbersTable.Columns["Round"].Properties["Default"].Value = 0;
                PlayerNumbersTable.Columns["Updated"].Properties["Default"].Value = false;
                PlayerNumbersTable.Columns["Processed"].Properties["Default"].Value = false;

                PlayerNumbersTable = null;

                
                //************ Create the PLAYERNAMES table *************/
                ErrorSource = "Adding the PLAYERNAMES table";
                // PlayerNames.ID goes through the size-less overload, so it is a nullable plain
                // integer without auto-increment.
                ADOX.Table PlayerNamesTable = new ADOX.Table();
                PlayerNamesTable.Name = "PlayerNames";

                //Add the fields for the PlayerNames table
                AppendColumn(PlayerNamesTable, "ID", ADOX.DataTypeEnum.adInteger);
                AppendColumn(PlayerNamesTable, "Name", ADOX.DataTypeEnum.adVarWChar, 18);
                // strID is an 18-character text column kept alongside the integer ID and allowed
                // to be empty.
                AppendColumn(PlayerNamesTable, "strID", ADOX.DataTypeEnum.adVarWChar, 18);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(PlayerNamesTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                PlayerNamesTable.Columns["Name"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                PlayerNamesTable.Columns["strID"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                
                PlayerNamesTable = null;

                //************ Create the SETTINGS table *************/
                ErrorSource = "Adding the SETTINGS table";
                // Settings has only Section as a locating column. Every other column gets a
                // default after appending, so inserting just a Section value yields a complete
                // row.
                ADOX.Table SettingsTable = new ADOX.Table();
                SettingsTable.Name = "Settings";

                //Add the fields for the Settings table
                AppendColumn(SettingsTable, "Section", ADOX.DataTypeEnum.adSmallInt);                
                // RepeatResults, LeadCard and the MemberNumbers and BM2 yes/no flags are booleans;
                // the rest are smallints or short text.
                AppendColumn(SettingsTable, "RepeatResults", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(SettingsTable, "ScorePoints", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SettingsTable, "EnterResultsMethod", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SettingsTable, "AutoPoweroffTime", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SettingsTable, "VerificationTime", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SettingsTable, "LeadCard", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(SettingsTable, "MemberNumbers", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(SettingsTable, "MemberNumbersNoBlankEntry", ADOX.DataTypeEnum.adBoolean);
                // Text of at most 4 characters; the default assigned after appending is exactly 4
                // characters long.
                AppendColumn(SettingsTable, "BM2PINcode", ADOX.DataTypeEnum.adVarWChar, 4);                
                AppendColumn(SettingsTable, "BM2NextSeatings", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(SettingsTable, "BM2ValidateLeadCard", ADOX.DataTypeEnum.adBoolean);
                AppendColumn(SettingsTable, "BM2SummaryPoints", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(SettingsTable, "BM2NameSource", ADOX.DataTypeEnum.adSmallInt);
               
                //Append this table to the database
                RRSInterfaceDb.Tables.Append(SettingsTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                SettingsTable.Columns["RepeatResults"].Properties["Default"].Value = false;
                SettingsTable.Columns["ScorePoints"].Properties["Default"].Value = 0;
                SettingsTable.Columns["EnterResultsMethod"].Properties["Default"].Value = 0; //Manually = 0
                SettingsTable.Columns["AutoPoweroffTime"].Properties["Default"].Value = 40;
                SettingsTable.Columns["VerificationTime"].Properties["Default"].Value = 3;
                // LeadCard, MemberNumbers, BM2NextSeatings and BM2ValidateLeadCard default to
                // true, unlike most boolean columns in this file, which default to false.
                SettingsTable.Columns["LeadCard"].Properties["Default"].Value = true;
                SettingsTable.Columns["MemberNumbers"].Properties["Default"].Value = true;
                SettingsTable.Columns["MemberNumbersNoBlankEntry"].Properties["Default"].Value = false;
                SettingsTable.Columns["BM2PINcode"].Properties["Default"].Value = "0000";                
                SettingsTable.Columns["BM2NextSeatings"].Properties["Default"].Value = true;
                SettingsTable.Columns["BM2ValidateLeadCard"].Properties["Default"].Value = true;
                SettingsTable.Columns["BM2SummaryPoints"].Properties["Default"].Value = 0;
                SettingsTable.Columns["BM2NameSource"].Properties["Default"].Value = 0;

                SettingsTable = null;

               
                //************ Create the BIDDINGDATA table *************/
                /******* When the bridgemates record the bidding sequence, these values are stored in the BIDDINGDATA table. *********/
                ErrorSource = "Adding the BIDDINGDATA table";
                // BiddingData has an auto-numbered ID, the location columns Section, Table, Round
                // and Board, a Counter smallint, and Direction and Bid text.
                ADOX.Table BiddingDataTable = new ADOX.Table();
                BiddingDataTable.Name = "BiddingData";

                //Add the fields for the BiddingData table
                AppendColumn(BiddingDataTable, "ID", ADOX.DataTypeEnum.adInteger, true);
                // Section, Table, Round and Board match the location columns of ReceivedData by
                // name and type.
                AppendColumn(BiddingDataTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(BiddingDataTable, "Table", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(BiddingDataTable, "Round", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(BiddingDataTable, "Board", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(BiddingDataTable, "Counter", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(BiddingDataTable, "Direction", ADOX.DataTypeEnum.adVarWChar, 2);
                AppendColumn(BiddingDataTable, "Bid", ADOX.DataTypeEnum.adVarWChar, 10);
                AppendColumn(BiddingDataTable, "DateLog", ADOX.DataTypeEnum.adDate);
                AppendColumn(BiddingDataTable, "TimeLog", ADOX.DataTypeEnum.adDate);
                // Erased is given the only default set on this table.
                AppendColumn(BiddingDataTable, "Erased", ADOX.DataTypeEnum.adBoolean);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(BiddingDataTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                BiddingDataTable.Columns["Direction"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                BiddingDataTable.Columns["Bid"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                BiddingDataTable.Columns["Erased"].Properties["Default"].Value = false;


                BiddingDataTable = null;

                //************ Create the PLAYDATA table *************/
                ErrorSource = "Adding the PLAYDATA table";
                // PlayData has the same layout as BiddingData, with Card in place of Bid.
                ADOX.Table PlayDataTable = new ADOX.Table();
                PlayDataTable.Name = "PlayData";

                //Add the fields for the PlayData table
                AppendColumn(PlayDataTable, "ID", ADOX.DataTypeEnum.adInteger, true);
                AppendColumn(PlayDataTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(PlayDataTable, "Table", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(PlayDataTable, "Round", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(PlayDataTable, "Board", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(PlayDataTable, "Counter", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(PlayDataTable, "Direction", ADOX.DataTypeEnum.adVarWChar, 2);
                AppendColumn(PlayDataTable, "Card", ADOX.DataTypeEnum.adVarWChar, 10);
                AppendColumn(PlayDataTable, "DateLog", ADOX.DataTypeEnum.adDate);
                AppendColumn(PlayDataTable, "TimeLog", ADOX.DataTypeEnum.adDate);
                AppendColumn(PlayDataTable, "Erased", ADOX.DataTypeEnum.adBoolean);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(PlayDataTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                PlayDataTable.Columns["Direction"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                PlayDataTable.Columns["Card"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                PlayDataTable.Columns["Erased"].Properties["Default"].Value = 0;

                PlayDataTable = null;

                //************ Create the HANDRECORD table *************/
                ErrorSource = "Adding the HANDRECORD table";
                // HandRecord has one text column per seat and suit, 16 in all, and each one is
                // allowed zero-length strings after appending.
                ADOX.Table HandRecordsTable = new ADOX.Table();
                HandRecordsTable.Name = "HandRecord";

                //Add the fields for the HandRecord table
                AppendColumn(HandRecordsTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                // Section and Board carry no defaults and no key, like the other location columns
                // in this file.
                AppendColumn(HandRecordsTable, "Board", ADOX.DataTypeEnum.adSmallInt);
                // Each suit holding is capped at 13 characters, the number of cards in a hand.
                AppendColumn(HandRecordsTable, "NorthSpades", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "NorthHearts", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "NorthDiamonds", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "NorthClubs", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "EastSpades", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "EastHearts", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "EastDiamonds", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "EastClubs", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "SouthSpades", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "SouthHearts", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "SouthDiamonds", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "SouthClubs", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "WestSpades", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "WestHearts", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "WestDiamonds", ADOX.DataTypeEnum.adVarWChar, 13);
                AppendColumn(HandRecordsTable, "WestClubs", ADOX.DataTypeEnum.adVarWChar, 13);             

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(HandRecordsTable);

                //Other column properties cannot be set until the table is appended to the DB so set those now
                HandRecordsTable.Columns["NorthSpades"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["NorthHearts"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["NorthDiamonds"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["NorthClubs"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["EastSpades"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["EastHearts"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["EastDiamonds"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["EastClubs"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["SouthSpades"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["SouthHearts"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["SouthDiamonds"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["SouthClubs"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["WestSpades"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["WestHearts"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["WestDiamonds"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;
                HandRecordsTable.Columns["WestClubs"].Properties["Jet OLEDB:Allow Zero Length"].Value = true;    

                HandRecordsTable = null;


                //************ Create the HANDEVALUATION table *************/
                ErrorSource = "Adding the HANDEVALUATION table";
                // HandEvaluation holds smallints: five denominations (four suits and notrump) for
                // each of four seats, making 20 columns, followed by four Hcp columns.
                ADOX.Table HandEvaluationTable = new ADOX.Table();
                HandEvaluationTable.Name = "HandEvaluation";

                //Add the fields for the HandEvaluation table
                AppendColumn(HandEvaluationTable, "Section", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "Board", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "NorthSpades", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "NorthHearts", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "NorthDiamonds", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "NorthClubs", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "NorthNotrump", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "EastSpades", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "EastHearts", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "EastDiamonds", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "EastClubs", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "EastNotrump", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "SouthSpades", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "SouthHearts", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "SouthDiamonds", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "SouthClubs", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "SouthNotrump", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "WestSpades", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "WestHearts", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "WestDiamonds", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "WestClubs", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "WestNotrump", ADOX.DataTypeEnum.adSmallInt);

                //Used in the Table Manager
                AppendColumn(HandEvaluationTable, "NorthHcp", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "EastHcp", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "SouthHcp", ADOX.DataTypeEnum.adSmallInt);
                AppendColumn(HandEvaluationTable, "WestHcp", ADOX.DataTypeEnum.adSmallInt);

                //Append this table to the database
                RRSInterfaceDb.Tables.Append(HandEvaluationTable);



                // No column properties are changed after this table is appended, so its columns
                // keep only what AppendColumn set.
                HandEvaluationTable = null;

                // Reached only when every table was appended; together with ErrorCode 0, an empty
                // ErrorSource marks a finished build.
                ErrorSource = string.Empty;
            }
            catch (Exception e)
            {
                // For COM failures raised through ADOX or ADODB, HResult is the COM error code.
                // Any exception type ends up here, leaving the tables created so far in the file.
                ErrorCode = e.HResult;
                ErrorDescription = e.Message;
            }
            
            //Required to release the file lock
            object con = RRSInterfaceDb.ActiveConnection;
            // Runs after both success and a caught failure, since the catch does not rethrow.
            // Close is called through dynamic because ActiveConnection is typed as object.
            if (con != null)
            {
                (con as dynamic).Close();
            }

            // Cleared so the static field does not keep the COM catalog alive between calls.
            RRSInterfaceDb = null;

            return;

            

        }
    }
}
