/*
 * Plays the scoreboard through Phone and checks exact lines of the rendered screen, in the form
 * "name: text [flags]". xUnit makes a new instance of the class for each test, so every test
 * starts on a fresh frame. Successive Play calls within one test continue the same game. Point
 * totals follow from 15 reds worth 8 each with a black, plus 27 for the colours: 147 at the start.
 */
using System;
using System.Linq;
using SnookerScoreBoard.Example;
using Xunit;

namespace SnookerScoreBoard.Tests
{
    /// <summary>
    /// Plays the phone as the example does: each use of the scoreboard, then the rules it rests on.
    /// </summary>
    public class MainActivityTests
    {
        /// <summary>
        /// Fifteen red taps pot every red.
        /// </summary>
        static readonly string[] FifteenReds = Enumerable.Repeat("tap RedBallButton", 15).ToArray();

        readonly Phone phone = new Phone();

        /// <summary>
        /// The screen text ends with a newline, so the split leaves an empty last element;
        /// HistoryListsTheFramesShotsNewestFirst relies on it.
        /// </summary>
        string[] Play(params string[] commands)
        {
            phone.Run(commands);
            return phone.Screen().Split('\n');
        }

        [Fact]
        public void StartOpensOnAFreshFrame()
        {
            // With no commands this just reads the starting screen.
            string[] screen = Play();
            Assert.Equal("== screen ==", screen[0]);
            Assert.Contains("playerOneName: Player 1", screen);
            Assert.Contains("playerTwoName: Player 2", screen);
            Assert.Contains("playerOneScore: 0", screen);
            Assert.Contains("playerTwoScore: 0", screen);
            Assert.Contains("playerOneWinningFrame: 0", screen);
            Assert.Contains("playerTwoWinningFrame: 0", screen);
            Assert.Contains("RedBallButton: 15", screen);
            Assert.Contains("currentBreakText: Current Break: 0", screen);
            Assert.Contains("highestBreakText: Current Highest Break: 0", screen);
            Assert.Contains("pointsLeftText: Points Left: 147", screen);
            Assert.Contains("resignGame: Resign [hidden]", screen);
        }

        [Fact]
        public void NamingAPlayerShowsTheNameAndLaterDialogsUseIt()
        {
            Assert.Contains("== dialog: Player One Name ==", Play("tap playerOneName"));
            // The typed name takes effect only on "ok", and the next dialog is opened in the same
            // call.
            Assert.Contains("== dialog: Player Two Name ==", Play("type Ann", "ok", "tap playerTwoName"));
            string[] screen = Play("type Bob", "ok", "tap playerTwoScore");
            Assert.Contains("playerOneName: Ann", screen);
            Assert.Contains("playerTwoName: Bob", screen);
            // Tapping a score opens a handicap dialog titled with that player's name.
            Assert.Contains("== dialog: Bobs Handicap ==", screen);
            // "back" closes the handicap dialog without applying it; the history dialog then lists
            // Ann's red.
            Assert.Contains("  - Ann potted red", Play("back", "tap RedBallButton", "tap HistoryButton01"));
        }

        [Fact]
        public void HandicapReplacesTheScoreAndIgnoresText()
        {
            // The entered handicap replaces the score rather than adding to it.
            Assert.Contains("playerTwoScore: 37", Play("tap playerTwoScore", "type 37", "ok"));
            string[] screen = Play("tap playerTwoScore", "type abc", "ok");
            Assert.Contains("playerTwoScore: 37", screen);
            // Text that is not a number leaves the score at 37, but "ok" still closes the dialog.
            Assert.DoesNotContain(screen, line => line.StartsWith("== dialog"));
        }

        [Fact]
        public void PottingARedScoresAndCountsIt()
        {
            Play("tap RedBallButton");
            string[] screen = Play("tap RedBallButton");
            // 13 reds remain, so points left are 13 * 8 + 27 = 131.
            Assert.Contains("RedBallButton: 13", screen);
            Assert.Contains("playerOneScore: 2", screen);
            Assert.Contains("totalPointsPlayer1: 2", screen);
            Assert.Contains("currentBreakText: Current Break: 2", screen);
            Assert.Contains("r1: 2 [background=RedBall]", screen);
            Assert.Contains("pointsLeftText: Points Left: 131", screen);
        }

        [Fact]
        public void ARedWithNoneLeftChangesNothing()
        {
            // With no reds left, a further red tap must leave the whole screen text unchanged.
            string before = string.Join("\n", Play(FifteenReds));
            Assert.Equal(before, string.Join("\n", Play("tap RedBallButton")));
            Assert.Contains("RedBallButton: 0", before.Split('\n'));
        }

        [Fact]
        public void AColourAfterARedScoresAndStaysOnTheTable()
        {
            // The pink is worth 6, so the score is 1 + 6 = 7; points left are 14 * 8 + 27 = 139.
            string[] screen = Play("tap RedBallButton", "tap PinkBallButton");
            Assert.Contains("playerOneScore: 7", screen);
            Assert.Contains("p1: 1 [background=PinkBall]", screen);
            Assert.Contains("PinkBallButton:", screen);
            Assert.Contains("pointsLeftText: Points Left: 139", screen);
        }

        [Fact]
        public void ColoursLeaveTheTableOnlyInTheClearanceAndInOrder()
        {
            // The last red is followed by a colour, which stays; the next yellow starts the clearance.
            Assert.Contains("pointsLeftText: Points Left: 27", Play(FifteenReds.Append("tap YellowBallButton").ToArray()));
            // A second yellow, now in the clearance, leaves the table: 27 - 2 = 25.
            string[] screen = Play("tap YellowBallButton");
            Assert.Contains("YellowBallButton: 0", screen);
            Assert.Contains("pointsLeftText: Points Left: 25", screen);

            // Brown is still on, so a blue scores but stays.
            screen = Play("tap BlueBallButton");
            // 15 reds + 2 + 2 for the yellows + 5 for the blue = 24.
            Assert.Contains("playerOneScore: 24", screen);
            Assert.Contains("BlueBallButton:", screen);
            Assert.Contains("pointsLeftText: Points Left: 25", screen);

            screen = Play("tap GreenBallButton");
            Assert.Contains("GreenBallButton: 0", screen);
            // Green leaves the table: 25 - 3 = 22.
            Assert.Contains("pointsLeftText: Points Left: 22", screen);
        }

        [Fact]
        public void TheBlackStaysOnLevelScoresAndLeavesOtherwise()
        {
            Play(FifteenReds);
            // The reds and colours give player one 15 + 2 + 2 + 3 + 4 + 5 + 6 = 37.
            Play("tap YellowBallButton", "tap YellowBallButton", "tap GreenBallButton", "tap BrownBallButton", "tap BlueBallButton", "tap PinkBallButton");
            // A handicap of 37 makes the scores level before the black.
            string[] screen = Play("tap playerTwoScore", "type 37", "ok", "tap BlackBallButton");
            Assert.Contains("playerOneScore: 44", screen);
            // 37 + 7 = 44; with scores level, the black stays on and 7 points remain.
            Assert.Contains("pointsLeftText: Points Left: 7", screen);

            screen = Play("tap BlackBallButton");
            // 44 + 7 = 51, and the table is cleared.
            Assert.Contains("playerOneScore: 51", screen);
            Assert.Contains("pointsLeftText: Points Left: 0", screen);
        }

        [Fact]
        public void AFoulCostsTheBallsValueAndPassesTheTurn()
        {
            string[] screen = Play("tap WhiteBallButton", "tap BlueBallButton");
            // The fouling player loses the value of the ball named, here the blue's 5.
            Assert.Contains("playerOneScore: -5", screen);
            // The bold name marks whose turn it is; the foul passed the turn to player two.
            Assert.Contains("playerTwoName: Player 2 [bold]", screen);
            Assert.Contains("BlueBallButton:", screen);
            // The blue stays on the table, and the blue count label stays empty.
            Assert.Contains("bl1:", screen);
        }

        [Fact]
        public void AFoulCostsFourAtLeastAndTakesNoRed()
        {
            // The tick passes the turn to player two, whose foul on a red costs 4 (the minimum),
            // not 1.
            string[] screen = Play("tap tickButton", "tap WhiteBallButton", "tap RedBallButton");
            Assert.Contains("playerTwoScore: -4", screen);
            // A foul on a red takes no red off the table.
            Assert.Contains("RedBallButton: 15", screen);
            Assert.Contains("playerOneName: Player 1 [bold]", screen);
        }

        [Fact]
        public void EndingATurnClearsTheBreakAndPassesToTheOther()
        {
            // Red 1 + black 7 gives a break of 8.
            string[] screen = Play("tap RedBallButton", "tap BlackBallButton", "tap tickButton");
            Assert.Contains("playerOneScore: 8", screen);
            Assert.Contains("currentBreakText: Current Break: 0", screen);
            Assert.Contains("highestBreakText: Current Highest Break: 8", screen);
            Assert.Contains("highBreakPlayer1: 8", screen);
            // Ending the turn clears the per-ball labels of the break.
            Assert.Contains("r1:", screen);
            Assert.Contains("black1:", screen);
            Assert.Contains("playerTwoName: Player 2 [bold]", screen);
            Assert.Contains("playerTwoIndicator: [background=PlayerTwoTurn]", screen);
            // The player one turn marker is left with no background.
            Assert.Contains("PlayerOneTurnId:", screen);
        }

        [Fact]
        public void ResigningGivesTheFrameToTheLeader()
        {
            // Player two leads by 200 - 1 = 199 after player one's red, more than the 139 left.
            Play("tap playerTwoScore", "type 200", "ok");
            Assert.Contains("resignGame: Resign", Play("tap RedBallButton"));
            string[] screen = Play("tap resignGame");
            // Resigning awards the frame to the leader, then resets the scores and reds.
            Assert.Contains("playerTwoWinningFrame: 1", screen);
            Assert.Contains("playerOneWinningFrame: 0", screen);
            Assert.Contains("playerOneScore: 0", screen);
            Assert.Contains("playerTwoScore: 0", screen);
            Assert.Contains("RedBallButton: 15", screen);
            // Resign is hidden again on the new frame.
            Assert.Contains("resignGame: Resign [hidden]", screen);
        }

        [Fact]
        public void ResignShowsOnlyWhenTheDeficitPassesThePointsLeft()
        {
            // Player one trails by 139 with 139 left: no resign.
            Play("tap playerTwoScore", "type 140", "ok");
            Assert.Contains("resignGame: Resign [hidden]", Play("tap RedBallButton"));

            // Player two at the table, trailing by more: resign shows, and the frame is player one's.
            Play("tap tickButton", "tap playerOneScore", "type 300", "ok");
            // Player two's red gives 141 against 300, trailing by 159 with 13 * 8 + 27 = 131 left.
            Assert.Contains("resignGame: Resign", Play("tap RedBallButton"));
            Assert.Contains("playerOneWinningFrame: 1", Play("tap resignGame"));
        }

        [Fact]
        public void NewGameResetsTheBoardButKeepsFramesWon()
        {
            // Player two wins one frame first, so the test can check that the frame count
            // survives.
            Play("tap playerTwoScore", "type 200", "ok", "tap RedBallButton", "tap resignGame");
            Play(FifteenReds);
            // Yellow is taken off the table and player one is renamed before the reset.
            Assert.Contains("YellowBallButton: 0", Play("tap tickButton", "tap YellowBallButton", "tap playerOneName", "type Ann", "ok"));
            string[] screen = Play("tap newGameButton");
            // A new game restores the default name as well as the balls.
            Assert.Contains("playerOneName: Player 1", screen);
            Assert.Contains("playerOneScore: 0", screen);
            Assert.Contains("playerTwoScore: 0", screen);
            Assert.Contains("RedBallButton: 15", screen);
            Assert.Contains("YellowBallButton:", screen);
            Assert.Contains("y1:", screen);
            Assert.Contains("currentBreakText: Current Break: 0", screen);
            // Frames won are kept across a new game.
            Assert.Contains("playerTwoWinningFrame: 1", screen);
        }

        [Fact]
        public void HistoryListsTheFramesShotsNewestFirst()
        {
            string[] screen = Play("tap RedBallButton", "tap tickButton", "tap WhiteBallButton", "tap BlueBallButton", "tap HistoryButton01");
            int list = Array.IndexOf(screen, "ordersList:");
            // The list items are the last lines, followed by the empty string left by the trailing
            // newline.
            Assert.Equal(new[] { "  - Player 2 fouled on blue", "  - End of Player 1s turn", "  - Player 1 potted red", "" }, screen.Skip(list + 1));
            screen = Play("back", "tap newGameButton", "tap HistoryButton01");
            // After a new game, the history list is empty, so ordersList is the last line before
            // that empty string.
            Assert.Equal("ordersList:", screen[screen.Length - 2]);
        }

        [Fact]
        public void HelpOpensTheHelpText()
        {
            string[] screen = Play("tap helpIconButton");
            // The help dialog has an empty title.
            Assert.Contains("== dialog:  ==", screen);
            // The help text view has no id, so its line starts with "-".
            Assert.Contains(screen, line => line.StartsWith("-: Tap a ball when it is potted"));
        }
    }
}
