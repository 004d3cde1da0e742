using System.Data;
using Xunit;

public class DataRelationshipsTests
{
    [Fact]
    public void MainPrintsTheBuildingWithItsRoomsThenEachRoomsBuilding()
    {
        Assert.Equal(new[] {
            "建物（The Lowry）には、2 個の部屋がある",
            "  部屋（Reception）",
            "  部屋（The Modern Art Gallery）",
            "部屋（Reception）は、建物（The Lowry）にある",
            "部屋（The Modern Art Gallery）は、建物（The Lowry）にある",
        }, ConsoleOutput.Of(DataRelationships.Main));
    }

    [Fact]
    public void TheRelationAndKeysRejectWhatTheyDoNotAllow()
    {
        DataSet dataSet = DataRelationships.CreateDataSetWithRelationships();
        DataTable buildings = dataSet.Tables["Building"];
        DataTable rooms = dataSet.Tables["Room"];
        buildings.Rows.Add(1, "The Lowry");

        // A room whose building does not exist breaks the foreign key that the relation adds.
        Assert.Throws<InvalidConstraintException>(() => rooms.Rows.Add(1, "Reception", 2));
        // A second building with the same BuildingID breaks the primary key.
        Assert.Throws<ConstraintException>(() => buildings.Rows.Add(1, "The Other"));
        // An unknown relation name finds no relation and so no rows; it does not throw.
        Assert.Empty(buildings.Rows[0].GetChildRows("Floors"));
    }
}
