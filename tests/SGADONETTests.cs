using System;
using SGADONET;
using Xunit;

namespace Tests
{
	public class SGADONETTests
	{
		internal const string ConnectionString = "Host=127.0.0.1;Username=postgres;Password=postgres;Database=postgres";

		private static ISGDbConnection Connect()
		{
			ISGDbConnection connection = new SGDbConnection();
			Assert.True(connection.Connect(ConnectionType.SGPGSQLConnection, ConnectionString));
			return connection;
		}

		private static string CreateTable(ISGDbConnection connection)
		{
			// Guid "N" text is lowercase hex, so the name needs no quoting in SQL.
			string table = "sgadonet_" + Guid.NewGuid().ToString("N").Substring(0, 12);
			connection.CreateCommand("CREATE TABLE " + table + " (id integer PRIMARY KEY, name text)").ExecuteNonQuery();
			return table;
		}

		[Fact]
		public void RowsAddedChangedAndDeletedThroughFillDataTableReachTheDatabase()
		{
			ISGDbConnection connection = Connect();
			string table = CreateTable(connection);
			// The PRIMARY KEY on id is what makes this result Updatable; a result without a key is
			// read-only.
			ISGDataTable rows = connection.CreateCommand("SELECT id, name FROM " + table).FillDataTable();
			Assert.True(rows.Updatable);
			for (int i = 1; i <= 3; i++)
			{
				ISGDataRow row = rows.NewRow();
				// Columns can be set by name or by position; each Update reports one row.
				row["id"] = i;
				row[1] = "road " + i;
				Assert.Equal(1, row.Update());
			}
			ISGDataRow misfit = rows.NewRow();
			// Assigning text to the integer column throws at once; the later count of 3 shows this
			// row never reached the table.
			Assert.Throws<ArgumentException>(() => misfit["id"] = "four");
			rows.UpdateTable();

			rows = connection.CreateCommand("SELECT id, name FROM " + table + " ORDER BY id").FillDataTable();
			Assert.Equal(3, rows.Count);
			rows[0]["name"] = "renamed";
			rows[0].Update();
			// Row index 2 is id 3; after Delete its slot reads null, and UpdateTable sends the
			// rename and the deletion.
			rows[2].Delete();
			Assert.Null(rows[2]);
			rows.UpdateTable();

			ISGDbDataReader reader = connection.CreateCommand("SELECT id, name FROM " + table + " ORDER BY id").ExecuteReader();
			Assert.True(reader.Read());
			Assert.Equal("renamed", reader["name"]);
			Assert.True(reader.Read());
			// Only ids 1 (renamed) and 2 remain, in id order.
			Assert.Equal(2, reader[0]);
			Assert.False(reader.Read());
			reader.Close();
			connection.CreateCommand("DROP TABLE " + table).ExecuteNonQuery();
		}

		[Fact]
		public void CommandsTakeTheirValuesAsParameters()
		{
			ISGDbConnection connection = Connect();
			string table = CreateTable(connection);
			ISGDbCommand insert = connection.CreateCommand("INSERT INTO " + table + " (id, name) VALUES (@id, @name)");
			// AddParameter returns the new parameter's index, starting at 0.
			Assert.Equal(0, insert.AddParameter("@id", 7));
			insert.AddParameter("@name", "it's quoted");
			Assert.Equal(1, insert.ExecuteNonQuery());
			// The same command is rerun with only @id changed, inserting a second row with the
			// same name.
			insert.SetParameter("@id", 8);
			insert.ExecuteNonQuery();

			ISGDbCommand count = connection.CreateCommand("SELECT count(*) FROM " + table + " WHERE name = @name");
			count.AddParameter("@name", "it's quoted");
			// The apostrophe travels as a parameter value, unescaped; PostgreSQL's count(*) is
			// bigint, so the scalar is a long.
			Assert.Equal(2L, count.ExecuteScalar());
			connection.CreateCommand("DROP TABLE " + table).ExecuteNonQuery();
		}

		[Fact]
		public void SchemaTablesDescribeColumnsAndOnlyTableSchemasTakeNewRows()
		{
			ISGDbConnection connection = Connect();
			string table = CreateTable(connection);
			// FillSchema returns no rows, only column metadata, and stays Updatable because the
			// table has a key.
			ISGDataTable schema = connection.CreateCommand("SELECT id, name FROM " + table).FillSchema();
			Assert.Equal(0, schema.Count);
			Assert.Equal(2, schema.ColumnCount);
			Assert.Equal("name", schema.Column(1).ColumnName);
			Assert.True(schema.Updatable);

			// The restrictions are catalog, schema and table name; nulls leave the first two open.
			ISGDataTable tables = connection.GetSchema("Tables", new string[] { null, null, table });
			Assert.Equal(1, tables.Count);
			Assert.False(tables.Updatable);
			Assert.Null(tables.NewRow());
			connection.CreateCommand("DROP TABLE " + table).ExecuteNonQuery();
		}

		[Fact]
		public void AQueryWithoutAKeyGivesAReadOnlyTable()
		{
			ISGDbConnection connection = Connect();
			ISGDataTable rows = connection.CreateCommand("SELECT 1 AS one").FillDataTable();
			Assert.Equal(1, rows.Count);
			Assert.False(rows.Updatable);
			Assert.Null(rows.NewRow());
		}

		[Fact]
		public void ABadConnectionStringReturnsFalse()
		{
			ISGDbConnection connection = new SGDbConnection();
			// Nothing listens on port 1 and Timeout=2 caps the wait at 2 seconds; both failures
			// must return false rather than throw.
			Assert.False(connection.Connect(ConnectionType.SGPGSQLConnection, "Host=127.0.0.1;Port=1;Username=nobody;Timeout=2"));
			Assert.False(connection.Connect(ConnectionType.SGPGSQLConnection, "not a connection string"));
		}
	}
}
