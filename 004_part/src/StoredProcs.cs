using System;
using System.Data;
using System.Data.SqlClient;

public class StoredProcs 
{
    public static void Main() 
	{
		//
		// declare connection string and open connection
		//
		string connectionString="server=(local)\\NetSDK;" +
								"uid=QSUser;pwd=<password>;database=Northwind";
		SqlConnection connection=new SqlConnection(connectionString);
		connection.Open();
		//
		// generate insert, update and delete commands
		//
		SqlCommand updateCommand=GenerateUpdateCommand(connection);
		// All three commands share the one open connection, so they must run one after another.
		SqlCommand deleteCommand=GenerateDeleteCommand(connection);
		SqlCommand insertCommand=GenerateInsertCommand(connection);
		//
		// dump regions and insert new region
		//
		DumpRegions(connection,"ストアドプロシージャを呼び出す前の地域");
		insertCommand.Parameters["@RegionDescription"].Value="South West";
		insertCommand.ExecuteNonQuery();
		// The new key is only readable after ExecuteNonQuery returns, because the stored procedure
		// fills the output parameter.
		int inserted = (int) insertCommand.Parameters["@RegionID"].Value;
		DumpRegions(connection,"「South West」を挿入した後の地域");
		//
		// update region and dump regions
		//
		updateCommand.Parameters[0].Value=inserted;
		updateCommand.Parameters[1].Value="South Western England";
		updateCommand.ExecuteNonQuery();
		DumpRegions(connection,"「South West」を「South Western England」に" +
					"変更した後の地域");
		//
		// delete region and dump regions
		//
		deleteCommand.Parameters["@RegionID"].Value=inserted;
		deleteCommand.ExecuteNonQuery();
		DumpRegions(connection,"「South Western England」を削除した後の地域");
		connection.Close();
	}
	//
	// Function generates SqlCommand object for update stored proc
	//
    private static SqlCommand GenerateUpdateCommand(SqlConnection conn) 
    {
		// declare sql command
		SqlCommand updateCommand = new SqlCommand("RegionUpdate",conn);
		updateCommand.CommandType=CommandType.StoredProcedure;
		// add parameter
		updateCommand.Parameters.Add(new SqlParameter("@RegionID", SqlDbType.Int,0,"RegionID"));
		// The description is capped at 50 characters; longer text fails or is cut when the
		// procedure runs.
		updateCommand.Parameters.Add(new SqlParameter("@RegionDescription", SqlDbType.NChar,50,"RegionDescription"));
		updateCommand.UpdatedRowSource=UpdateRowSource.None;
		// return command
		return updateCommand;
    }
    //
    // function generates sqlcommand object for insert stored proc
    //
    private static SqlCommand GenerateInsertCommand(SqlConnection conn)
	{
		// declare insert command
		SqlCommand insertCommand = new SqlCommand("RegionInsert",conn);
		insertCommand.CommandType=CommandType.StoredProcedure;
		// add parameters
		insertCommand.Parameters.Add(new SqlParameter("@RegionDescription", SqlDbType.NChar,50,"RegionDescription"));
		// Output direction lets the procedure hand back the key it generated; the input value is
		// never sent.
		insertCommand.Parameters.Add(new SqlParameter("@RegionID", SqlDbType.Int,0,ParameterDirection.Output, false, 0, 0, "RegionID", DataRowVersion.Default, null));
		// OutputParameters copies the returned key into a row only when a data adapter uses this
		// command.
		insertCommand.UpdatedRowSource=UpdateRowSource.OutputParameters;
		// return command
		return insertCommand;
	}
	//
	// Function generates sqlcommand for delete stored procedure
	//
	private static SqlCommand GenerateDeleteCommand(SqlConnection conn)
	{
		// declare command
		SqlCommand deleteCommand = new SqlCommand("RegionDelete",conn);
		deleteCommand.CommandType=CommandType.StoredProcedure;
		// add parameter
		deleteCommand.Parameters.Add(new SqlParameter("@RegionID", SqlDbType.Int,0,"RegionID"));
		deleteCommand.UpdatedRowSource=UpdateRowSource.None;
		return deleteCommand;
	}
	//
	// function writes region data using sql command
	//
	private static void DumpRegions(SqlConnection conn,string message) 
	{
		SqlCommand cmd = new SqlCommand("SELECT RegionID , RegionDescription From Region",conn);
   		// KeyInfo asks for key column metadata as well; the rows read are the same.
   		SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.KeyInfo); 

		Console.WriteLine(message);
		while(reader.Read()) 
		{
            // Pads the key to 20 and the description to 40 columns, left aligned.
            Console.WriteLine("  {0,-20} {1,-40}",reader[0],reader[1]);
		}
		// The reader must be closed before the next command runs on this connection, since one
		// open reader blocks other commands on it.
		reader.Close();	
	}
}
