/*
 * Keeps the deployment tool's settings in one SQLite file, observer.bin, reached through a single
 * shared ADCSQL object from getInstance. CreateDatabase has to run first, because it is the only
 * code that sets the connection string. On a new file it also builds the wavs, hwkeys, declare,
 * history and barcodes tables and seeds declare with one row per feature name. The data-access
 * methods each open their own short-lived connection and log any exception raised inside it rather
 * than pass it on, so callers get empty or null results instead of errors. The declare table acts
 * as an index: the WAV and key updates replace their table's rows and then write the row count and
 * a timestamp into the matching declare row, and the Button row holds the password text produced
 * by UtilityHelp.
 */
using MobileDeployment.Helper.Inner;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Windows;

namespace MobileDeployment.Helper.Setting
{
    /// <summary>
    /// Holds no data of its own apart from the connection string; every read and write goes
    /// straight to the SQLite file, so two instances would share the same data through the file.
    /// </summary>
    public class ADCSQL
    {
        /// <summary>
        /// The one instance handed out by getInstance, created on first request.
        /// </summary>
        private static volatile ADCSQL Instance;
        /// <summary>
        /// Set by CreateDatabase to a Data Source pointing at the database file; every other method
        /// builds its connections from this, so they depend on CreateDatabase having run in this
        /// process.
        /// </summary>
        private string ConnectionString = string.Empty;
        /// <summary>
        /// Joined to the folder passed to CreateDatabase; the file is a SQLite database whatever
        /// its extension suggests.
        /// </summary>
        private const string DbFileName = "observer.bin";

        /// <summary>
        /// Creates the instance on the first call and returns that same object to every later call
        /// that finds it already set.
        /// </summary>
        public static ADCSQL getInstance()
        {
            if(Instance == null)
            {
                Instance = new ADCSQL();
            }
            return Instance;
        }

        #region Create Table
        /// <summary>
        /// Execute SQL
        /// </summary>
        /// <param name="FolderPath"></param>
        public void CreateDatabase(string FolderPath)
        {
            // Directory.CreateDirectory also creates any missing parent folders, so
            // SQLiteConnection.CreateFile below always has a folder to write into.
            if (!Directory.Exists(FolderPath))
            {
                Directory.CreateDirectory(FolderPath);
            }
            string dbFilePath = Path.Combine(FolderPath, DbFileName);
            // Assigned before the existence check so that opening a database that already exists
            // still leaves the instance ready for the other methods.
            ConnectionString = $"Data Source={dbFilePath}";
            // An existing file is taken as already set up: its tables are not created or checked
            // here, and declare is not seeded again.
            if (System.IO.File.Exists(dbFilePath))
            {
                Log.Information("[Data] File exists");
                return;
            }
            // Creates an empty database file. Since the file exists from this point on, a failure
            // in the table setup below leaves it in place, and later calls take the early return
            // above.
            SQLiteConnection.CreateFile(dbFilePath);
            Log.Information("[Data] File creation");
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    // All tables are created before InitialAppTable, because the seeding inserts
                    // into declare, which CreateAppTable makes.
                    CreateKeyScriptTable(connection);
                    CreateWavTable(connection);
                    CreateAppTable(connection);
                    CreateHistoryTable(connection);
                    CreateBarcodeTable(connection);
                    InitialAppTable(connection);
                    return;
                }
                catch (Exception ex)
                {
                    // Only the message is logged; the caller gets no return value or exception
                    // showing that setup failed.
                    Log.Error($"[Data] Error：{ex.Message}");
                }
            }            
        }

        /// <summary>
        /// SQLite Table2
        /// </summary>
        /// <param name="connection"></param>
        private void CreateWavTable(SQLiteConnection connection)
        {
            string tableName = "wavs";
            // IF NOT EXISTS turns the statement into a no-op when the table is already there. Rows
            // are written by UpdateWavList and read by QueryWavRecord.
            string createTableQuery = $"CREATE TABLE IF NOT EXISTS {tableName} (Name TEXT, Local TEXT, Remote TEXT, Number INTEGER);";
            using (var command = new SQLiteCommand(createTableQuery, connection))
            {
                command.ExecuteNonQuery();
                Log.Information($"[Data] Table {tableName} created");
            }
        }

        /// <summary>
        /// SQLite Table2
        /// </summary>
        /// <param name="connection"></param>
        private void CreateKeyScriptTable(SQLiteConnection connection)
        {
            string tableName = "hwkeys";
            // The columns match the ADCScript fields that UpdateKeyList writes and GetKeyList
            // reads back.
            string createTableQuery = $"CREATE TABLE IF NOT EXISTS {tableName} (HexCode TEXT, NewValue TEXT, Remark TEXT, Event INTEGER, Category INTEGER);";
            using (var command = new SQLiteCommand(createTableQuery, connection))
            {
                command.ExecuteNonQuery();
                Log.Information($"[Data] Table {tableName} created");
            }
        }

       
        /// <summary>
        /// SQLite Table4
        /// </summary>
        /// <param name="connection"></param>
        private void CreateHistoryTable(SQLiteConnection connection)
        {
            string tableName = "history";
            // Also run by UpdateHistory on every call. Rows are only appended in this class, one
            // per UpdateHistory call.
            string createTableQuery = $"CREATE TABLE IF NOT EXISTS {tableName} (Action TEXT, UpdateTime TEXT, Detail TEXT, Version TEXT, ErrorCode INTEGER);";
            using (var command = new SQLiteCommand(createTableQuery, connection))
            {
                command.ExecuteNonQuery();
                Log.Information($"[Data] Table {tableName} created");
            }
        }

        /// <summary>
        /// SQLite Table5
        /// </summary>
        /// <param name="connection"></param>
        private void CreateBarcodeTable(SQLiteConnection connection)
        {
            string tableName = "barcodes";
            // Each row is one segment of a batch. Rows sharing a BatchId form the batch:
            // GetBarcodeBatches collapses them into one entry, and GetBarcodeEncodedData returns
            // their EncodedData in SegmentIndex order.
            string createTableQuery = $"CREATE TABLE IF NOT EXISTS {tableName} (BatchId TEXT, SegmentIndex INTEGER, GeneratedDate TEXT, BarcodeType TEXT, Comment TEXT, FontSize INTEGER, FontType INTEGER, FontColor TEXT, FontFamily TEXT, TopOfPage TEXT, Source TEXT, EncodedData TEXT);";
            using (var command = new SQLiteCommand(createTableQuery, connection))
            {
                command.ExecuteNonQuery();
                Log.Information($"[Data] Table {tableName} created");
            }
        }

        /// <summary>
        /// SQLite Table1
        /// </summary>
        /// <param name="connection"></param>
        private void CreateAppTable(SQLiteConnection connection)
        {
            string tableName = "declare";
            // One row per feature Name. Remark is declared TEXT, but UpdateWavList and
            // UpdateKeyList write integer counts into it; SQLite's text affinity stores those as
            // text, and QueryWavRecord parses them back.
            string createTableQuery = $"CREATE TABLE IF NOT EXISTS {tableName} (Name TEXT, UpdateTime TEXT, Remark TEXT, Version INTEGER);";
            using (var command = new SQLiteCommand(createTableQuery, connection))
            {
                command.ExecuteNonQuery();
                Log.Information($"[Data] Table {tableName} created");
            }
        }

        /// <summary>
        /// Row shape used only for seeding declare. Remark is never set per item, because the
        /// insert loop writes an empty string for every row.
        /// </summary>
        private class ClApplication
        {
            public string Name { get; set; } = string.Empty;
            public int Version { get; set; }
            public string UpdateTime { get; set; } = string.Empty;
            public string Remark { get; set; } = string.Empty;
        }

        /// <summary>
        /// SQLite Table1
        /// </summary>
        /// <param name="connection"></param>
        private void InitialAppTable(SQLiteConnection connection)
        {
            string tableName = "declare";

            // .NET custom format strings replace "/" with the current culture's date separator, so
            // the stored text can differ between machines with different regional settings.
            string time = DateTime.Now.ToString("MM/dd/yyyy HH:mm");
            // Eighteen seed rows. Only Description and Programme start with Version 1 and the
            // current time; the other sixteen get Version 0 and the empty UpdateTime default. The
            // WAV, KeyScript and Button rows must exist, because the update methods change them
            // with UPDATE ... WHERE Name = ..., which affects no rows and raises no error when the
            // row is missing.
            var applications = new List<ClApplication>
            {
                new ClApplication() { Name = "Description",  Version = 1 , UpdateTime = time },
                new ClApplication() { Name = "AppLock",  Version = 0 },
                new ClApplication() { Name = "Reader",  Version = 0 },
                new ClApplication() { Name = "Button",  Version = 0 },
                new ClApplication() { Name = "Cellular",  Version = 0 },
                new ClApplication() { Name = "Enterprise",  Version = 0 },
                new ClApplication() { Name = "UHF",  Version = 0 },
                new ClApplication() { Name = "Programme",  Version = 1 , UpdateTime = time },
                new ClApplication() { Name = "SWTrigger",  Version = 0 },
                new ClApplication() { Name = "SIP",  Version = 0 },
                new ClApplication() { Name = "Emulator",  Version = 0 },
                new ClApplication() { Name = "WiFi",  Version = 0 },
                new ClApplication() { Name = "Wireless",  Version = 0 },
                new ClApplication() { Name = "WMDS",  Version = 0 },
                new ClApplication() { Name = "System",  Version = 0 },
                new ClApplication() { Name = "Broadcast",  Version = 0 },
                //New table  order
                new ClApplication() { Name = "WAV",  Version = 0 },
                new ClApplication() { Name = "KeyScript",  Version = 0 },
            };

            // One transaction covers all eighteen inserts. They commit together, or the catch
            // rolls them all back and declare stays empty.
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    // One command with four parameters that the loop reuses, changing only their
                    // values, so the SQL text is built once for all rows.
                    var command = connection.CreateCommand();
                    command.CommandText = $"INSERT INTO {tableName} (Name, UpdateTime, Remark, Version) VALUES (@Name, @UpdateTime, @Remark, @Version)";
                    command.Transaction = transaction;

                    var nameParam = command.CreateParameter();
                    nameParam.ParameterName = "@Name";
                    command.Parameters.Add(nameParam);

                    var updateTimeParam = command.CreateParameter();
                    updateTimeParam.ParameterName = "@UpdateTime";
                    command.Parameters.Add(updateTimeParam);

                    var notesParam = command.CreateParameter();
                    notesParam.ParameterName = "@Remark";
                    command.Parameters.Add(notesParam);

                    var versionParam = command.CreateParameter();
                    versionParam.ParameterName = "@Version";
                    command.Parameters.Add(versionParam);

                    foreach (var app in applications)
                    {
                        nameParam.Value = app.Name;
                        updateTimeParam.Value = app.UpdateTime;
                        notesParam.Value = string.Empty;
                        versionParam.Value = app.Version;

                        command.ExecuteNonQuery();
                    }                    
                    // Commit runs only after every row has been inserted without an exception.
                    transaction.Commit();
                    Log.Information($"[Data] {tableName} Insert {applications.Count} data");
                    return;
                }
                catch (Exception ex)
                {
                    // Rollback discards any rows already inserted, so a partial seed is never
                    // kept.
                    transaction.Rollback();
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
        }



        #endregion
        #region WAV

    /// <summary>
    /// Update into Table: Wavs
    /// </summary>
    /// <param name="record"></param>
    public void UpdateWavList(List<WavInfo> record)
        {
            // Replaces all rows of wavs with record, then updates the declare WAV row: Remark
            // becomes the row count, UpdateTime the current time and Version 1. QueryWavRecord
            // reads that count to decide whether to read wavs at all. For example, three items
            // lead to three inserts and a Remark of 3.
            string tableName = "wavs";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    // The delete and the inserts share this transaction, so one Commit applies
                    // both. Nothing from either is committed before that call.
                    var saveTransaction = connection.BeginTransaction();
                    // Clear table
                    using (var command = new SQLiteCommand($"DELETE FROM {tableName}", connection, saveTransaction))
                    {
                        int rowsAffected = command.ExecuteNonQuery();
                        Log.Information($"[Data] Table {tableName} cleared. {rowsAffected} rows deleted.");
                    }
                    // insert into
                    if (record.Count > 0)
                    {
                        // The using disposes saveTransaction once the inserts and Commit are done;
                        // the empty-list branch below commits it directly instead.
                        using (var transaction = saveTransaction)
                        {
                            var command = connection.CreateCommand();
                            command.CommandText = $"INSERT INTO {tableName} (Name, Local, Remote, Number) VALUES (@Name, @Local, @Remote, @Number)";
                            command.Transaction = transaction;

                            var nameParam = command.CreateParameter();
                            nameParam.ParameterName = "@Name";
                            command.Parameters.Add(nameParam);

                            var localParam = command.CreateParameter();
                            localParam.ParameterName = "@Local";
                            command.Parameters.Add(localParam);

                            var remoteParam = command.CreateParameter();
                            remoteParam.ParameterName = "@Remote";
                            command.Parameters.Add(remoteParam);

                            var numberParam = command.CreateParameter();
                            numberParam.ParameterName = "@Number";
                            command.Parameters.Add(numberParam);

                            // The one command runs once per item, with only the parameter values
                            // changed between runs.
                            foreach (var rec in record)
                            {
                                // 更新參數值
                                nameParam.Value = rec.Name;
                                localParam.Value = rec.Local;
                                remoteParam.Value = rec.Remote;
                                numberParam.Value = rec.Number;

                                command.ExecuteNonQuery();
                            }
                            transaction.Commit();
                            Log.Information($"{tableName} Insert {record.Count} item");
                        }
                    }
                    else
                    {
                        // With an empty list only the delete is committed. wavs ends up empty and
                        // the Remark below is set to 0, which QueryWavRecord turns into null.
                        saveTransaction.Commit();
                    }
                    // update [Declare].WAV info
                    tableName = "declare";
                    string time = DateTime.Now.ToString("MM/dd/yyyy HH:mm");
                    // This runs outside the transaction, after its Commit, as a separate statement
                    // on the same connection.
                    using (var command = new SQLiteCommand($"UPDATE {tableName} SET Remark = @Remark , UpdateTime = @UpdateTime , Version = @Version WHERE Name = 'WAV';", connection))
                    {
                        // Stores the item count, not a password or a note; QueryWavRecord depends
                        // on this number.
                        command.Parameters.AddWithValue("@Remark", record.Count);
                        command.Parameters.AddWithValue("@UpdateTime", time);
                        command.Parameters.AddWithValue("@Version", 1);
                        command.ExecuteNonQuery();
                        Log.Information($"[Data] field 1 updated.");
                    }
                    return;
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
        }



        /// <summary>
        /// Query info from Wavs
        /// </summary>
        public List<WavInfo> QueryWavRecord()
        {
            // Reads the count kept in the declare WAV row and only reads wavs when it is non-zero.
            // Returns null when the count is 0, when the row is missing (num stays 0), or when a
            // step fails; otherwise a list of every wavs row, in whatever order the query returns
            // them, since there is no ORDER BY.
            int num = 0;
            string tableName = "declare";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();

                    // query [Declare].WAV info return count
                    string query = $"SELECT * FROM {tableName} WHERE Name = 'WAV'";
                    using (var command = new SQLiteCommand(query, connection))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            // If several WAV rows exist, num keeps the value from the last one
                            // read.
                            while (reader.Read())
                            {
                                string name = reader["Name"]?.ToString() ?? string.Empty;
                                string update = reader["UpdateTime"]?.ToString() ?? string.Empty;
                                // Example: a Remark of "3" gives num 3. The empty Remark left by
                                // the seeding does not parse as an integer, so before the first
                                // UpdateWavList the call ends in the catch and also returns null.
                                num = Convert.ToInt32(reader["Remark"]?.ToString() ?? string.Empty);
                            }
                        }
                    }
                    // No entry in table
                    if (num == 0)
                    {
                        // Null, not an empty list, tells the caller that no WAV list has been
                        // stored.
                        return null;
                    }
                    tableName = "wavs";
                    {
                        List<WavInfo> wavList = new List<WavInfo>();
                        query = $"SELECT * FROM {tableName}";
                        using (var command = new SQLiteCommand(query, connection))
                        {
                            using (var reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    WavInfo info = new WavInfo();
                                    info.Name = reader["Name"]?.ToString() ?? string.Empty;
                                    info.Local = reader["Local"]?.ToString() ?? string.Empty;
                                    info.Remote = reader["Remote"]?.ToString() ?? string.Empty;
                                    // Number is parsed from its text form. An integer stored by
                                    // UpdateWavList converts back to the same value.
                                    info.Number = Convert.ToInt32(reader["Number"].ToString());
                                    wavList.Add(info);
                                }
                            }
                        }
                        return wavList;
                    }
                }
                catch (Exception ex)
                {
                    // Rows read before a failure are dropped, because only null is returned after
                    // the catch.
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
            return null;
        }



        #endregion
        #region KEY

        /// <summary>
        /// Update into Table: KeyScript
        /// </summary>
        /// <param name="record"></param>
        public void UpdateKeyList(List<ADCScript> record)
        {
            // Does the same replace-then-update sequence as UpdateWavList, on hwkeys and the
            // declare KeyScript row, with Remark set to the number of entries written.
            string tableName = "hwkeys";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    // Shared by the delete and the inserts, so both take effect through one
                    // Commit.
                    var saveTransaction = connection.BeginTransaction();
                    // Clear table
                    using (var command = new SQLiteCommand($"DELETE FROM {tableName}", connection, saveTransaction))
                    {
                        int rowsAffected = command.ExecuteNonQuery();
                        Log.Information($"[Data] Table {tableName} cleared. {rowsAffected} rows deleted.");
                    }
                    // insert into
                    if (record.Count > 0)
                    {
                        // Disposes the transaction once the inserts have been committed; the
                        // empty-list branch commits it directly instead.
                        using (var transaction = saveTransaction)
                        {
                            var command = connection.CreateCommand();
                            command.CommandText = $"INSERT INTO {tableName} (HexCode, NewValue, Remark, Event, Category) VALUES (@HexCode, @NewValue, @Remark, @Event, @Category)";
                            command.Transaction = transaction;

                            var hexcodeParam = command.CreateParameter();
                            hexcodeParam.ParameterName = "@HexCode";
                            command.Parameters.Add(hexcodeParam);

                            var newValParam = command.CreateParameter();
                            newValParam.ParameterName = "@NewValue";
                            command.Parameters.Add(newValParam);

                            var remarkParam = command.CreateParameter();
                            remarkParam.ParameterName = "@Remark";
                            command.Parameters.Add(remarkParam);

                            var eventParam = command.CreateParameter();
                            eventParam.ParameterName = "@Event";
                            command.Parameters.Add(eventParam);

                            var categoryParam = command.CreateParameter();
                            categoryParam.ParameterName = "@Category";
                            command.Parameters.Add(categoryParam);

                            // Each ADCScript maps one-to-one to a row, so duplicates in record
                            // become duplicate rows.
                            foreach (var rec in record)
                            {
                                // Set param
                                hexcodeParam.Value = rec.HexCode;
                                newValParam.Value = rec.NewValue;
                                remarkParam.Value = rec.Remark;
                                eventParam.Value = rec.Event;
                                categoryParam.Value = rec.Category;

                                command.ExecuteNonQuery();
                            }
                            transaction.Commit();
                            Log.Information($"[Data] {tableName} Insert {record.Count} item");
                        }
                    }
                    else
                    {
                        // With an empty list only the delete is committed, leaving hwkeys empty
                        // and the KeyScript Remark below set to 0.
                        saveTransaction.Commit();
                    }

                    // update [Declare].KeyScript info
                    tableName = "declare";
                    string time = DateTime.Now.ToString("MM/dd/yyyy HH:mm");
                    // Runs after the transaction has committed, as its own statement.
                    using (var command = new SQLiteCommand($"UPDATE {tableName} SET Remark = @Remark , UpdateTime = @UpdateTime , Version = @Version WHERE Name = 'KeyScript';", connection))
                    {
                        command.Parameters.AddWithValue("@Remark", record.Count);
                        command.Parameters.AddWithValue("@UpdateTime", time);
                        command.Parameters.AddWithValue("@Version", 1);
                        command.ExecuteNonQuery();
                        Log.Information($"[Data] field 2 updated.");
                    }
                    return;
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Query info from Table: KeyScript
        /// </summary>
        public List<ADCScript> GetKeyList()
        {
            // Unlike QueryWavRecord, this ignores the declare KeyScript count and returns whatever
            // hwkeys holds, in query order. On a failure it returns the entries read so far, which
            // can be an empty list, never null.
            List<ADCScript> records = new List<ADCScript>();
            string tableName = "hwkeys";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    string query = $"SELECT * FROM {tableName}";
                    using (var command = new SQLiteCommand(query, connection))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                ADCScript info = new ADCScript();
                                info.HexCode = reader["HexCode"]?.ToString() ?? string.Empty;
                                info.NewValue = reader["NewValue"]?.ToString() ?? string.Empty;
                                info.Remark = reader["Remark"]?.ToString() ?? string.Empty;
                                // Event and Category are parsed from their text form; integers
                                // written by UpdateKeyList convert back to the same values.
                                info.Event = Convert.ToInt32(reader["Event"].ToString());
                                info.Category = Convert.ToInt32(reader["Category"].ToString());
                                records.Add(info);
                            }
                        }
                    }
                    return records;
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
            return records;
        }

        #endregion
        #region Button

        public string QueryButtonRecord()
        {
            // Returns the decrypted Remark of the declare Button row. It returns an empty string
            // when that Remark is empty, when the row is missing or when a step fails.
            string button = string.Empty;
            string tableName = "declare";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    // query [Declare].Button info
                    string query = $"SELECT * FROM {tableName} WHERE Name = 'Button'";
                    using (var command = new SQLiteCommand(query, connection))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string name = reader["Name"]?.ToString() ?? string.Empty;
                                string update = reader["UpdateTime"]?.ToString() ?? string.Empty;
                                string notes = reader["Remark"]?.ToString() ?? string.Empty;
                                // recover the pwd string
                                if (!string.IsNullOrEmpty(notes))
                                {
                                    button = UtilityHelp.DecryptStringFromBytes_Aes(notes);
                                }
                                // Only the name and time are logged, not the recovered value.
                                Log.Information($"[Data] Name: {name}, UpdateTime: {update}");
                            }
                        }
                    }
                    return button;
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
            return button;
        }

        public void UpdatePassword(string pwd)
        {
            // A null or empty pwd is stored as an empty string, which QueryButtonRecord returns
            // without decrypting. The encryption runs before the try block, so an exception from
            // the helper is not caught by this method.
            string temp;
            if (string.IsNullOrEmpty(pwd))
            {
                temp = string.Empty;
            }
            else
            {
                temp = UtilityHelp.EncryptStringToBytes_Aes(pwd);
            }
            string tableName = "declare";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    // Command attribute
                    string time = DateTime.Now.ToString("MM/dd/yyyy HH:mm");
                    // Version is set to 1 here even when the password is being cleared.
                    using (var command = new SQLiteCommand($"UPDATE {tableName} SET Remark = @Remark , UpdateTime = @UpdateTime , Version = @Version WHERE Name = 'Button';", connection))
                    {
                        command.Parameters.AddWithValue("@Remark", temp);
                        command.Parameters.AddWithValue("@UpdateTime", time);
                        command.Parameters.AddWithValue("@Version", 1);
                        command.ExecuteNonQuery();
                        // The log line says that the row changed, not what value it now holds.
                        Log.Information($"[Data] field 3 updated.");
                    }
                    return;
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
        }


        #endregion
        #region Barcode
        /// <summary>
        /// Get all barcode batches (grouped by BatchId)
        /// </summary>
        /// <returns>List of barcode batches</returns>
        public List<BarcodeBatchInfo> GetBarcodeBatches()
        {
            // Returns one BarcodeBatchInfo per BatchId. On failure it returns the entries read so
            // far, possibly an empty list.
            List<BarcodeBatchInfo> batches = new List<BarcodeBatchInfo>();
            string tableName = "barcodes";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    // GROUP BY gives one row per BatchId. Each MIN takes the smallest value of
                    // that column within the batch, so when all rows of a batch carry the same
                    // settings the result is those settings. COUNT(*) gives the number of segment
                    // rows; for example, three rows with one BatchId give SegmentCount 3. ORDER BY
                    // uses the GeneratedDate alias, so batches are sorted by their earliest
                    // GeneratedDate text, compared as text, largest first.
                    string query = $"SELECT BatchId, MIN(GeneratedDate) AS GeneratedDate, " +
                                   $"MIN(BarcodeType) AS BarcodeType, MIN(Comment) AS Comment, " +
                                   $"MIN(FontSize) AS FontSize, MIN(FontType) AS FontType, " +
                                   $"MIN(FontColor) AS FontColor, MIN(FontFamily) AS FontFamily, " +
                                   $"MIN(TopOfPage) AS TopOfPage, MIN(Source) AS Source, " +
                                   $"COUNT(*) AS SegmentCount FROM {tableName} GROUP BY BatchId ORDER BY GeneratedDate DESC";
                    using (var command = new SQLiteCommand(query, connection))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                BarcodeBatchInfo info = new BarcodeBatchInfo();
                                info.BatchId = reader["BatchId"]?.ToString() ?? string.Empty;
                                info.GeneratedDate = reader["GeneratedDate"]?.ToString() ?? string.Empty;
                                info.BarcodeType = reader["BarcodeType"]?.ToString() ?? string.Empty;
                                info.Comment = reader["Comment"]?.ToString() ?? string.Empty;
                                // FontSize and FontType are converted straight from the stored
                                // value rather than through ToString.
                                info.FontSize = Convert.ToInt32(reader["FontSize"]);
                                info.FontType = Convert.ToInt32(reader["FontType"]);
                                info.FontColor = reader["FontColor"]?.ToString() ?? string.Empty;
                                info.FontFamily = reader["FontFamily"]?.ToString() ?? string.Empty;
                                info.TopOfPage = reader["TopOfPage"]?.ToString() ?? string.Empty;
                                info.Source = reader["Source"]?.ToString() ?? string.Empty;
                                info.SegmentCount = Convert.ToInt32(reader["SegmentCount"]);
                                batches.Add(info);
                            }
                        }
                    }
                    return batches;
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
            return batches;
        }

        /// <summary>
        /// Get EncodedData for a specific batch
        /// </summary>
        /// <param name="batchId">Batch ID</param>
        /// <returns>List of EncodedData strings</returns>
        public List<string> GetBarcodeEncodedData(string batchId)
        {
            // Returns the EncodedData of every segment in the batch, sorted by SegmentIndex so a
            // caller can join them in sequence. An unknown batchId gives an empty list, and a
            // failure gives the entries read before it.
            List<string> encodedDataList = new List<string>();
            string tableName = "barcodes";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    string query = $"SELECT EncodedData FROM {tableName} WHERE BatchId = @BatchId ORDER BY SegmentIndex ASC";
                    using (var command = new SQLiteCommand(query, connection))
                    {
                        // Bound as a parameter, so the batchId text never becomes part of the SQL
                        // statement.
                        command.Parameters.AddWithValue("@BatchId", batchId);
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                encodedDataList.Add(reader["EncodedData"]?.ToString() ?? string.Empty);
                            }
                        }
                    }
                    return encodedDataList;
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
            return encodedDataList;
        }

        /// <summary>
        /// Delete a barcode batch
        /// </summary>
        /// <param name="batchId">Batch ID</param>
        public void DeleteBarcodeBatch(string batchId)
        {
            // Removes every segment row of one batch. An unknown batchId deletes zero rows, and
            // the log records that count.
            string tableName = "barcodes";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    // Runs without a transaction; a single DELETE statement removes all matching
                    // rows or none.
                    using (var command = new SQLiteCommand($"DELETE FROM {tableName} WHERE BatchId = @BatchId", connection))
                    {
                        command.Parameters.AddWithValue("@BatchId", batchId);
                        int rowsAffected = command.ExecuteNonQuery();
                        Log.Information($"[Data] Table {tableName} BatchId={batchId}. {rowsAffected} rows deleted.");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
        }



        #endregion

        #region RESULT

        /// <summary>
        /// Write progress result status
        /// </summary>
        /// <param name="action">Action name</param>
        /// <param name="detail">Description</param>
        /// <param name="code">Status code</param>
        public void UpdateHistory(string action, string detail, int code)
        {
            // Appends one history row per call with the current time and the program version from
            // App.GetProgramVersion. Failures are logged and not reported to the caller.
            string tableName = "history";
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    // Makes sure the table exists before the insert, even on a database file where
                    // the table setup in CreateDatabase was skipped or did not finish.
                    CreateHistoryTable(connection);
                    // Command attribute
                    string time = DateTime.Now.ToString("MM/dd/yyyy HH:mm");
                    string version = App.GetProgramVersion();
                    // Each call adds a new row and never updates an earlier one, so calling it
                    // twice with the same arguments gives two rows.
                    using (var command = new SQLiteCommand($"INSERT INTO {tableName} (Action, UpdateTime, Detail, Version, ErrorCode) VALUES (@action, @update, @detail, @version, @code)", connection))
                    {
                        command.Parameters.AddWithValue("@action", action);
                        command.Parameters.AddWithValue("@update", time);
                        command.Parameters.AddWithValue("@detail", detail);
                        command.Parameters.AddWithValue("@version", version);
                        command.Parameters.AddWithValue("@code", code);
                        command.ExecuteNonQuery();
                        Log.Information($"[Data] field 4 updated.");
                    }
                    return;
                }
                catch (Exception ex)
                {
                    Log.Error($"[Data] {tableName} Error：{ex.Message}");
                }
            }
        }
        #endregion
    }
}
