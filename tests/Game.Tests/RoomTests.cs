using UnityEngine;
using Xunit;

/// <summary>
/// The ways from the hall into a game room, each run through the program's own buttons against the
/// stand-in server: the game scene shows the player's seat with name and coins and the room's name,
/// and the game's exit leads back to the hall.
/// </summary>
[Collection("Program")]
public class RoomTests
{
    private const string Seats = "GameController/GameUI/UserSeatPanel/TextInfo/";
    private const string RoomName = "GameController/GameUI/ShowTextPanel/ShowNotifyMgr/ShowRoomNameMgr/RoomName/Text";
    private const string Notify = "MainController/GlobalUI/MessageNotify/window/";
    private const string Rooms = "HallController/MainPanel/RoomList/";

    private readonly ProgramFixture _program;

    public RoomTests(ProgramFixture program)
    {
        _program = program;
    }

    // Waits for the game scene, returns the seat (by UserSeat name) that shows the player's name.
    private static string SeatOf(string name)
    {
        string seat = null;
        ProgramFixture.RunUntil(() =>
        {
            foreach (string s in new[] { "leftTop", "rightTop", "rightBottom", "leftBottom" })
                if (ProgramFixture.TextOf(Seats + s + "/User/UserName") == name)
                    seat = s;
            return seat != null;
        }, 20);
        Assert.True(seat != null, "no seat for " + name + ":\n" + EngineHost.Show());
        return seat;
    }

    // The game's exit and its confirmation, back to the hall.
    private static void BackToHall()
    {
        ProgramFixture.Do("click GameController/GameUI/MainPanel/BtnExit\nwait 1\nclick " + Notify + "Icon/btnOK");
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(ProgramFixture.UserName), 20), "no hall after the exit:\n" + EngineHost.Show());
    }

    [Fact]
    public void QuickStartSeatsThePlayerInTheRoomItsCoinsMeetAndTheExitLeadsBackToTheHall()
    {
        _program.InHall();
        string name = ProgramFixture.TextOf(ProgramFixture.UserName);
        ProgramFixture.Do("click HallController/MainPanel/ButtonList/btnStart");

        string seat = SeatOf(name);
        uint coin = QWData.DataModule<QWData.DataUser>.instance.coin;
        Assert.Equal(coin.ToString(), ProgramFixture.TextOf(Seats + seat + "/User/ScoreCount"));
        Assert.Equal(coin >= 40000 ? "Deep Sea" : coin >= 5000 ? "Coral Reef" : "Beginner Bay", ProgramFixture.TextOf(RoomName));
        BackToHall();
    }

    [Fact]
    public void ARoomOfTheListWhoseLimitTheCoinsMissIsRefusedWithItsLimitAndOneWithoutALimitIsEntered()
    {
        _program.InHall();
        string name = ProgramFixture.TextOf(ProgramFixture.UserName);
        Assert.True(ProgramFixture.RunUntil(() => ProgramFixture.Shown(Rooms + "RoomItem3/back"), 20), "no room list:\n" + EngineHost.Show());
        ProgramFixture.Do("click " + Rooms + "RoomItem3/back\nwait 2");
        Assert.Equal("You need at least 4万 coins to enter this room.", ProgramFixture.TextOf(Notify + "TextInfo/context"));

        ProgramFixture.Do("click " + Notify + "Icon/btnCancel\nclick " + Rooms + "RoomItem1/back");
        SeatOf(name);
        Assert.Equal("Beginner Bay", ProgramFixture.TextOf(RoomName));
        BackToHall();
    }
}
