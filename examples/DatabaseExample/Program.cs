/*
 * Connects to PostgreSQL through SGADONET, recreates the example_roads table, adds three rows, and
 * prints them back through a parameterized query. It returns 1 when the connection fails and 0
 * after printing.
 */
using System;
using SGADONET;

namespace DatabaseExample
{
	/// <summary>
	/// Writes a few road segments to a PostgreSQL table through SGADONET and reads them back.
	/// Usage: DatabaseExample.exe ["connection string"]
	/// </summary>
	static class Program
	{
		static int Main(string[] args)
		{
			string connectionString = args.Length > 0 ? args[0] : "Host=127.0.0.1;Username=postgres;Password=postgres;Database=postgres";
			ISGDbConnection connection = new SGDbConnection();
			if (!connection.Connect(ConnectionType.SGPGSQLConnection, connectionString))
			{
				Console.WriteLine("Cannot connect: " + connectionString);
				return 1;
			}
			// Dropping the table first lets the example run again. Without it, CREATE TABLE would
			// fail on the existing table.
			connection.CreateCommand("DROP TABLE IF EXISTS example_roads").ExecuteNonQuery();
			connection.CreateCommand("CREATE TABLE example_roads (id integer PRIMARY KEY, name text, speed double precision)").ExecuteNonQuery();

			// The select runs on the new, empty table, so the filled table has the three columns
			// and no rows.
			ISGDataTable table = connection.CreateCommand("SELECT id, name, speed FROM example_roads").FillDataTable();
			string[] names = { "First Street", "Main Avenue", "River Road" };
			for (int i = 0; i < names.Length; i++)
			{
				ISGDataRow row = table.NewRow();
				row["id"] = i + 1;
				row["name"] = names[i];
				// For i = 0, 1 and 2 the rows get ids 1 to 3 and speeds 40, 50 and 60.
				row["speed"] = 40.0 + 10 * i;
				row.Update();
			}
			table.UpdateTable();

			ISGDbCommand query = connection.CreateCommand("SELECT id, name, speed FROM example_roads WHERE speed >= @speed ORDER BY id");
			// The threshold 0.0 is below every speed, so all three rows come back, ordered by id.
			query.AddParameter("@speed", 0.0);
			ISGDbDataReader reader = query.ExecuteReader();
			while (reader.Read())
				Console.WriteLine(reader["id"] + "\t" + reader["name"] + "\t" + reader["speed"]);
			reader.Close();
			return 0;
		}
	}
}
