/*
 * Builds an in-memory DataSet with a Building table and a Room table, links them through a
 * relation named "Rooms" on BuildingID, and adds one building with two rooms. It then walks that
 * relation both ways: from each building to its rooms, and from each room back to its building.
 * The name-based table and relation lookups in Main only work after CreateDataSetWithRelationships
 * has set them up.
 */
using System;
using System.Data;

public class DataRelationships
{
    public static void Main()
    {
        DataSet dataSet = CreateDataSetWithRelationships();
        DataRow workRow;

        // NewRow returns a detached row that follows the table's schema; it joins the table and is
        // checked against its constraints only at Rows.Add.
        workRow = dataSet.Tables["Building"].NewRow();
        workRow["BuildingID"] = 1;
        workRow["Name"] = "The Lowry";
        dataSet.Tables["Building"].Rows.Add(workRow);

        // The building row must already be in its table here, because the relation's foreign key
        // rejects a room whose BuildingID matches no building.
        workRow = dataSet.Tables["Room"].NewRow();
        workRow["RoomID"] = 1;
        workRow["Name"] = "Reception";
        workRow["BuildingID"] = 1;
        dataSet.Tables["Room"].Rows.Add(workRow);

        workRow = dataSet.Tables["Room"].NewRow();
        workRow["RoomID"] = 2;
        workRow["Name"] = "The Modern Art Gallery";
        workRow["BuildingID"] = 1;
        dataSet.Tables["Room"].Rows.Add(workRow);

        DataRow[] childRows;
        DataRow[] parentRows;

        foreach (DataRow dataRow in dataSet.Tables["Building"].Rows)
        {
            // "Rooms" must match the relation name given in CreateDataSetWithRelationships; an
            // unknown name does not throw but returns an empty array.
            childRows = dataRow.GetChildRows("Rooms");

            Console.WriteLine("建物（{0}）には、{1} 個の部屋がある", dataRow["Name"], childRows.Length);

            foreach (DataRow dataRow2 in childRows)
            {
                Console.WriteLine("  部屋（{0}）", dataRow2["Name"]);
            }
        }

        foreach (DataRow dataRow in dataSet.Tables["Room"].Rows)
        {
            // Building IDs are unique, so each room gets at most one parent row; here both rooms
            // resolve to "The Lowry".
            parentRows = dataRow.GetParentRows("Rooms");

            foreach (DataRow dataRow2 in parentRows)
            {
                Console.WriteLine("部屋（{0}）は、建物（{1}）にある", dataRow["Name"], dataRow2["Name"]);
            }
        }
    }

    public static DataSet CreateDataSetWithRelationships()
    {
        DataSet dataSet = new DataSet(@"Relationships");

        dataSet.Tables.Add(CreateBuildingTable());
        dataSet.Tables.Add(CreateRoomTable());
        // By default, adding the relation also creates a foreign key constraint on
        // Room.BuildingID.
        dataSet.Relations.Add("Rooms", dataSet.Tables["Building"].Columns["BuildingID"], dataSet.Tables["Room"].Columns["BuildingID"]);

        return dataSet;
    }

    public static DataTable CreateBuildingTable()
    {
        DataTable table = new DataTable("Building");

        table.Columns.Add(new DataColumn("BuildingID", typeof(System.Int32)));
        table.Columns.Add(new DataColumn("Name", typeof(System.String)));

        // The unique constraint
        table.Constraints.Add(new UniqueConstraint("PK_Building", table.Columns[0]));

        // The primary key
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };

        return table;
    }

    public static DataTable CreateRoomTable()
    {
        DataTable table = new DataTable("Room");

        table.Columns.Add(new DataColumn("RoomID", typeof(System.Int32)));
        table.Columns.Add(new DataColumn("Name", typeof(System.String)));
        table.Columns.Add(new DataColumn("BuildingID", typeof(System.Int32)));

        // The unique constraint
        table.Constraints.Add(new UniqueConstraint("PK_Room", table.Columns[0]));

        // The primary key
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };

        return table;
    }
}
