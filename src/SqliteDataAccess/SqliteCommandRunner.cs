/*
 * Runs SQLite statements for callers that pass a connection string, SQL text and an optional
 * parameter array. No state is kept between calls: every method creates its own connection and
 * opens it, and most of them close it before returning. Each method builds a command and adds the
 * parameters when the array is not null. It then either executes the command directly or fills a
 * DataSet through an adapter. TryExecuteNonQuery, CreateDataAdapter, CreateDataView and
 * TrySetWalJournalMode catch every exception and return false or null instead, while FillDataSet,
 * ExecuteScalar and ExecuteNonQueryCount let exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace SqliteDataAccess {

    internal class SqliteCommandRunner {

        /// <summary>
        /// Returns true only when at least one row changed, so a statement that matches no rows
        /// reads the same as a failure.
        /// </summary>
        public static bool TryExecuteNonQuery(string connectionString, string sql, SQLiteParameter[] parameters) {
            bool result;
            try {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString)) {
                    // A newly constructed connection is closed, so Open runs here; the matching
                    // state checks in the other methods behave the same way.
                    if (connection.State != ConnectionState.Open) {
                        connection.Open();
                    }
                    SQLiteCommand command = new SQLiteCommand(sql, connection);
                    // A null parameters array is accepted and just adds nothing to the command.
                    if (parameters != null) {
                        command.Parameters.AddRange(parameters);
                    }
                    int affected = command.ExecuteNonQuery();
                    if (connection.State != ConnectionState.Closed) {
                        connection.Close();
                        connection.Dispose();
                        command.Dispose();
                    }
                    // Example: an UPDATE matching 3 rows gives affected 3 and true, while one
                    // matching 0 rows gives false.
                    result = affected > 0;
                }
            } catch (Exception) {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Fills a DataSet with one table per result set the SQL returns; exceptions from opening,
        /// binding or filling are not caught and reach the caller.
        /// </summary>
        public static DataSet FillDataSet(string connectionString, string sql, SQLiteParameter[] parameters) {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString)) {
                if (connection.State == ConnectionState.Closed) {
                    connection.Open();
                }
                SQLiteCommand command = new SQLiteCommand(sql, connection);
                if (parameters != null) {
                    command.Parameters.AddRange(parameters);
                }
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                DataSet dataSet = new DataSet();
                // Fill runs on the connection that is already open and leaves it open, which is
                // why the explicit Close follows it.
                adapter.Fill(dataSet);
                command.Dispose();
                adapter.Dispose();
                connection.Close();
                return dataSet;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows;
        /// exceptions propagate to the caller.
        /// </summary>
        public static Object ExecuteScalar(string connectionString, string sql, SQLiteParameter[] parameters) {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString)) {
                if (connection.State != ConnectionState.Open) {
                    connection.Open();
                }
                SQLiteCommand command = new SQLiteCommand(sql, connection);
                if (parameters != null) {
                    command.Parameters.AddRange(parameters);
                }
                object value = command.ExecuteScalar();
                if (connection.State != ConnectionState.Closed) {
                    connection.Close();
                    connection.Dispose();
                    command.Dispose();
                }
                return value;
            }
        }

        /// <summary>
        /// Returns the raw affected-row count, so unlike TryExecuteNonQuery a count of 0 is
        /// distinct from a failure, which throws.
        /// </summary>
        public static int ExecuteNonQueryCount(string connectionString, string sql, SQLiteParameter[] parameters) {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString)) {
                if (connection.State != ConnectionState.Open) {
                    connection.Open();
                }
                SQLiteCommand command = new SQLiteCommand(sql, connection);
                if (parameters != null) {
                    command.Parameters.AddRange(parameters);
                }
                int affected = command.ExecuteNonQuery();
                if (connection.State != ConnectionState.Closed) {
                    connection.Close();
                    connection.Dispose();
                    command.Dispose();
                }
                return affected;
            }
        }

        /// <summary>
        /// The connection is closed but not disposed, so the adapter's Fill opens it again; only
        /// the command is set on the adapter. Any exception during setup yields null.
        /// </summary>
        public static SQLiteDataAdapter CreateDataAdapter(string connectionString, string sql, SQLiteParameter[] parameters) {
            // The connection is not in a using block because disposing it would leave the returned
            // adapter's command without a usable connection.
            try {
                SQLiteConnection connection = new SQLiteConnection(connectionString);
                if (connection.State != ConnectionState.Open) {
                    connection.Open();
                }
                SQLiteCommand command = new SQLiteCommand(sql, connection);
                if (parameters != null) {
                    command.Parameters.AddRange(parameters);
                }
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                if (connection.State != ConnectionState.Closed) {
                    connection.Close();
                }
                return adapter;
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Only the first table of the filled DataSet backs the view. If the SQL returns no result
        /// set, Tables[0] throws, and the catch turns that into null.
        /// </summary>
        public static DataView CreateDataView(string connectionString, string sql, SQLiteParameter[] parameters) {
            try {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString)) {
                    if (connection.State != ConnectionState.Open) {
                        connection.Open();
                    }
                    SQLiteCommand command = new SQLiteCommand(sql, connection);
                    if (parameters != null) {
                        command.Parameters.AddRange(parameters);
                    }
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet);
                    DataView view = new DataView(dataSet.Tables[0]);
                    if (connection.State != ConnectionState.Closed) {
                        connection.Close();
                        connection.Dispose();
                        command.Dispose();
                        adapter.Dispose();
                        // The view still holds a reference to the table, so its rows remain
                        // readable after the DataSet is disposed.
                        dataSet.Dispose();
                    }
                    return view;
                }
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// The WAL journal mode is stored in the database file, so one successful call also covers
        /// later connections. The returned row naming the mode actually set is discarded, so true
        /// only means no exception was thrown.
        /// </summary>
        public static bool TrySetWalJournalMode(string connectionString) {
            try {
                string sql = "PRAGMA journal_mode=WAL;";
                using (SQLiteConnection conn = new SQLiteConnection(connectionString)) {
                    if (conn.State != ConnectionState.Open) {
                        conn.Open();
                    }
                    SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                    cmd.ExecuteNonQuery();
                    if (conn.State != ConnectionState.Closed) {
                        conn.Close();
                        conn.Dispose();
                        cmd.Dispose();
                    }
                    return true;
                }
            } catch (Exception) {
                return false;
            }
        }
    }
} // namespace SqliteDataAccess
