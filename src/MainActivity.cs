/*
 * Keeps score for a two-player snooker frame on a single Android screen, with one button per ball,
 * a white button that turns the next ball press into a foul, and a tick button that ends the turn.
 * Each ball handler calls AddScore, which either credits the active player and grows the current
 * break, or deducts a penalty and hands the turn over through BreakOver. BreakOver records high
 * breaks, flips PlayerOneActive, clears the per-ball break counters and calls UpdateInterface,
 * which recomputes points left and decides whether the trailing player may resign. The ball
 * handlers share the on-table flags, RedBallsLeft, lastBall and nextScoreFoul, so the order of
 * presses decides whether a colour counts as taken after a red or as part of the final clearance.
 * startNewGame puts scores, names, the table and the display back to their starting values, and
 * EndGame credits a frame before calling it.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace SnookerScoreBoard
{
    /// <summary>
    /// MainLauncher = true makes this the activity started from the app's launcher icon.
    /// </summary>
    [Activity(Label = "SnookerScoreBoard", MainLauncher = true)]
    public class MainActivity : Activity
    {
        //Set activity variables
        int PlayerOneScore;
        /// <summary>
        /// Frame scores. Pots add to them, fouls subtract from the fouling player's own score and a
        /// handicap entry overwrites them, so they can drop below zero.
        /// </summary>
        int PlayerTwoScore;
        /// <summary>
        /// Points potted in the active player's current visit; BreakOver compares it with the high
        /// breaks and then sets it back to zero.
        /// </summary>
        int CurrentBreak = 0;
        int GamesHighestBreak = 0;
        int PlayerOneHighestBreak = 0;
        int PlayerTwoHighestBreak = 0;
        /// <summary>
        /// Running totals of potted points; only the non-foul path of AddScore adds to them, so
        /// fouls and handicaps leave them unchanged.
        /// </summary>
        int PlayerOneTotalPoints = 0;
        int PlayerTwoTotalPoints = 0;

        string playerOneName = "Player 1";
        string playerTwoName = "Player 2";
        /// <summary>
        /// Decides whose score AddScore changes; only BreakOver flips it, and startNewGame sets it
        /// back to player one.
        /// </summary>
        bool PlayerOneActive = true;

        /// <summary>
        /// Red count shown on the red button; only a non-foul red press lowers it, and it is held
        /// at zero. UpdateInterface counts each red as 8 points left.
        /// </summary>
        int RedBallsLeft = 15;
        /// <summary>
        /// The colour flags are cleared only when a colour is potted in the final clearance, in
        /// order, and they feed the points left total.
        /// </summary>
        bool yellowOnTable = true;
        bool greenOnTable = true;
        bool brownOnTable = true;
        bool blueOnTable = true;
        bool pinkOnTable = true;
        bool blackOnTable = true;
        /// <summary>
        /// Set by the white button; the next ball press is read as a penalty for that ball's value,
        /// and AddScore clears the flag again.
        /// </summary>
        bool nextScoreFoul = false;
        bool nextBallColour = false;
        /// <summary>
        /// 0 at the start of a break (BreakOver resets it), 1 after a red and 2 to 7 after the
        /// matching colour.
        /// </summary>
        int lastBall = 0;

        /// <summary>
        /// Entries are added at index 0, so the list runs newest first.
        /// </summary>
        List<string> ShotHistory = new List<string>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before any FindViewById call below, otherwise those lookups
            // find no views.
            SetContentView(Resource.Layout.Main);

            //Player Name Events
            TextView playerOne = FindViewById<TextView>(Resource.Id.playerOneName);
            // A fresh Playername view is inflated on each click; OkClicked later reads its
            // playerNameEdit field from the dialog passed to it as sender.
            playerOne.Click += (s, e) =>
            {
                //Get the OK dialog view
                View OK_Box = LayoutInflater.Inflate (Resource.Layout.Playername, null);

                //Create and show the dialog
                AlertDialog.Builder d = new AlertDialog.Builder (this);
                d.SetTitle("Player One Name");
                d.SetView (OK_Box);
                d.SetPositiveButton ("OK", OkClicked);
                d.Create ();
                d.Show ();
            };
            TextView playerTwo = FindViewById<TextView>(Resource.Id.playerTwoName);
            playerTwo.Click += (s, e) =>
            {
                //Get the OK dialog view
                View OK_Box = LayoutInflater.Inflate (Resource.Layout.Playername, null);

                //Create and show the dialog
                AlertDialog.Builder d = new AlertDialog.Builder (this);
                d.SetTitle("Player Two Name");
                d.SetView (OK_Box);
                d.SetPositiveButton ("OK", OkClickedPlayerTwo);
                d.Create ();
                d.Show ();
            };

            //Player Handicap Events
            TextView playerOneScore = FindViewById<TextView>(Resource.Id.playerOneScore);
            // The handicap dialog reuses the name layout, and its OK handler replaces player one's
            // score with the number typed rather than adding to it.
            playerOneScore.Click += (s, e) =>
            {
                //Get the OK dialog view
                View OK_Box = LayoutInflater.Inflate (Resource.Layout.Playername, null);

                //Create and show the dialog
                AlertDialog.Builder d = new AlertDialog.Builder (this);
                d.SetTitle(playerOneName + "s Handicap");
                d.SetView (OK_Box);
                d.SetPositiveButton ("OK", OkClickedPlayerOneHandicap);
                d.Create ();
                d.Show ();
            };
            TextView playerTwoScore = FindViewById<TextView>(Resource.Id.playerTwoScore);
            playerTwoScore.Click += (s, e) =>
            {
                //Get the OK dialog view
                View OK_Box = LayoutInflater.Inflate (Resource.Layout.Playername, null);

                //Create and show the dialog
                AlertDialog.Builder d = new AlertDialog.Builder (this);
                d.SetTitle(playerTwoName + "s Handicap");
                d.SetView (OK_Box);
                d.SetPositiveButton ("OK", OkClickedPlayerTwoHandicap);
                d.Create ();
                d.Show ();
            };

            //Red Ball Event
            Button redBallButton = FindViewById<Button>(Resource.Id.RedBallButton);
            redBallButton.Click += (s, e) =>
            {
                // A foul on a red deducts the minimum penalty of 4 through AddScore; the red count
                // and the red break counter do not change.
                if(nextScoreFoul)
                {
                    AddScore(1);
                }
                else
                {
                    // With no reds left the decrement gives -1 and is undone at once, so the press
                    // scores nothing. For example, 1 left becomes 0 and scores, and the next press
                    // goes 0 to -1 and back to 0.
                    RedBallsLeft -= 1;
                    if(RedBallsLeft == -1)
                    {
                        RedBallsLeft += 1;
                    }
                    else
                    {
                        setCurrentBreak (Resource.Id.r1, Resource.Drawable.RedBall);

                        AddScore(1);

                        // The colour handlers read lastBall to tell a colour taken after a red from
                        // one taken in the final clearance, so only a red really potted sets it.
                        lastBall = 1;
                    }
                }
            };
            Button yellowBallButton = FindViewById<Button>(Resource.Id.YellowBallButton);
            yellowBallButton.Click += (s, e) =>
            {
                // The clearance branch runs only with no foul pending, no reds left and the
                // previous shot not a red. Here the yellow is scored and removed once; pressing it
                // again after it is gone adds nothing.
                if(!nextScoreFoul && RedBallsLeft == 0 && lastBall != 1)
                {
                    if(yellowOnTable)
                    {
                        yellowOnTable = false;
                        AddScore(2);

                        setCurrentBreak (Resource.Id.y1, Resource.Drawable.YellowBall);
                    }

                    // In the clearance the yellow button's text is set to "0" whether or not this
                    // press scored.
                    FindViewById<Button>(Resource.Id.YellowBallButton).Text = "0";
                }
                else
                {
                    // This covers a colour taken after a red, or a foul on this colour when one is
                    // pending. The ball stays on the table. The break entry is added before the
                    // score, so a foul's BreakOver clears it from the next player's break.
                    setCurrentBreak (Resource.Id.y1, Resource.Drawable.YellowBall);

                    AddScore(2);
                }

                lastBall = 2;
            };
            Button greenBallButton = FindViewById<Button>(Resource.Id.GreenBallButton);
            greenBallButton.Click += (s, e) =>
            {
                // The green counts as cleared only once the yellow is gone, which keeps the
                // colours in order. While the yellow is still up, green always takes the else
                // branch and scores 3 without leaving the table, covering a green taken after a
                // red.
                if(!nextScoreFoul && !yellowOnTable)
                {
                    if(greenOnTable)
                    {
                        greenOnTable = false;
                        AddScore(3);

                        setCurrentBreak (Resource.Id.g1, Resource.Drawable.GreenBall);
                    }

                    FindViewById<Button>(Resource.Id.GreenBallButton).Text = "0";
                }
                else
                {
                    setCurrentBreak (Resource.Id.g1, Resource.Drawable.GreenBall);

                    AddScore(3);
                }

                lastBall = 3;
            };
            Button brownBallButton = FindViewById<Button>(Resource.Id.BrownBallButton);
            brownBallButton.Click += (s, e) =>
            {
                // Same ordering rule: the brown is removed only after the green has been cleared.
                if(!nextScoreFoul && !greenOnTable)
                {
                    if(brownOnTable)
                    {
                        brownOnTable = false;
                        AddScore(4);

                        setCurrentBreak (Resource.Id.br1, Resource.Drawable.BrownBall);
                    }

                    FindViewById<Button>(Resource.Id.BrownBallButton).Text = "0";
                }
                else
                {
                    setCurrentBreak (Resource.Id.br1, Resource.Drawable.BrownBall);

                    AddScore(4);
                }

                lastBall = 4;
            };
            Button blueBallButton = FindViewById<Button>(Resource.Id.BlueBallButton);
            blueBallButton.Click += (s, e) =>
            {
                // The blue is removed only after the brown has been cleared.
                if(!nextScoreFoul && !brownOnTable)
                {
                    if(blueOnTable)
                    {
                        blueOnTable = false;
                        AddScore(5);

                        setCurrentBreak (Resource.Id.bl1, Resource.Drawable.BlueBall);
                    }

                    FindViewById<Button>(Resource.Id.BlueBallButton).Text = "0";
                }
                else
                {
                    setCurrentBreak (Resource.Id.bl1, Resource.Drawable.BlueBall);

                    AddScore(5);
                }

                lastBall = 5;
            };
            Button pinkBallButton = FindViewById<Button>(Resource.Id.PinkBallButton);
            pinkBallButton.Click += (s, e) =>
            {
                // The pink is removed only after the blue has been cleared.
                if(!nextScoreFoul && !blueOnTable)
                {
                    if(pinkOnTable)
                    {
                        pinkOnTable = false;
                        AddScore(6);

                        setCurrentBreak (Resource.Id.p1, Resource.Drawable.PinkBall);
                    }

                    FindViewById<Button>(Resource.Id.PinkBallButton).Text = "0";
                }
                else
                {
                    setCurrentBreak (Resource.Id.p1, Resource.Drawable.PinkBall);

                    AddScore(6);
                }

                lastBall = 6;
            };
            Button blackBallButton = FindViewById<Button>(Resource.Id.BlackBallButton);
            blackBallButton.Click += (s, e) =>
            {
                // The black is removed only after the pink has been cleared. The level-score test
                // below looks at the scores before this pot's 7 points are added.
                if(!nextScoreFoul && !pinkOnTable)
                {
                    if(blackOnTable)
                    {
                        // Black stays on the table while the scores are level before it is potted,
                        // so its 7 points remain in the points left total.
                        if(PlayerOneScore != PlayerTwoScore)
                        {
                            blackOnTable = false;
                        }

                        AddScore(7);

                        setCurrentBreak (Resource.Id.black1, Resource.Drawable.BlackBall);
                    }

                    FindViewById<Button>(Resource.Id.BlackBallButton).Text = "0";
                }
                else
                {
                    setCurrentBreak (Resource.Id.black1, Resource.Drawable.BlackBall);

                    AddScore(7);
                }

                lastBall = 7;
            };

            //White ball = foul
            Button whiteBallButton = FindViewById<Button>(Resource.Id.WhiteBallButton);
            // Only sets the flag; nothing is scored until a ball button is pressed next.
            whiteBallButton.Click += (s, e) =>
            {
                nextScoreFoul = true;
            };

            //Tick = endTurn
            Button tickButton = FindViewById<Button>(Resource.Id.tickButton);
            tickButton.Click += (s, e) =>
            {
                // The history entry is written before BreakOver because BreakOver flips
                // PlayerOneActive; in the other order the entry would name the incoming player.
                ShotHistory.Insert (0, "End of " + (PlayerOneActive ? playerOneName : playerTwoName) + "s turn");
                BreakOver();
            };

            //HelpPlease dialog event
            Button HelpButton = FindViewById<Button>(Resource.Id.helpIconButton);
            HelpButton.Click += (s, e) =>
            {
                // The help dialog inflates the helpPlease layout and only displays it; it reads no
                // game state.
                RunOnUiThread (() => {
                    LayoutInflater layoutInflater = (LayoutInflater)GetSystemService (Context.LayoutInflaterService);
                    View viewLayout = layoutInflater.Inflate(Resource.Layout.helpPlease, null);
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetView(viewLayout);
                    builder.Show();
                });
            };

            //New Game Button 
            Button newGameButton = FindViewById<Button>(Resource.Id.newGameButton);
            newGameButton.Click += (s, e) =>
            {
                startNewGame();
            };

            //History
            Button historyButton = FindViewById<Button>(Resource.Id.HistoryButton01);
            historyButton.Click += (s, e) =>
            {
                // The history dialog shows the gameHistory layout, with ShotHistory bound to its
                // list, newest first.
                RunOnUiThread (() => {
                    LayoutInflater layoutInflater = (LayoutInflater)GetSystemService (Context.LayoutInflaterService);
                    View viewLayout = layoutInflater.Inflate(Resource.Layout.gameHistory, null);
                    ((ListView)viewLayout.FindViewById(Resource.Id.ordersList)).Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, ShotHistory);
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetView(viewLayout);
                    builder.Show();
                });
            };

            //Resign game
            Button resignTurnButton = FindViewById<Button>(Resource.Id.resignGame);
            // The resign button is shown only when UpdateInterface finds the active player too far
            // behind to catch up, and pressing it ends the frame as a normal EndGame.
            resignTurnButton.Click += (s, e) =>
            {
                EndGame();
            };
        }

        //Ending the frame and awarding it to the leading player
        void EndGame()
        {
            // The frame goes to player one only on a strictly higher score; a tie or a player two
            // lead credits player two.
            if(PlayerOneScore > PlayerTwoScore)
            {
                TextView playerOneWins = FindViewById<TextView>(Resource.Id.playerOneWinningFrame);
                // The frame counter's current text is parsed as an integer and rewritten one
                // higher, so the count lives only in the view's text.
                playerOneWins.Text = (int.Parse (playerOneWins.Text) + 1).ToString();
            }
            else
            {
                TextView playerTwoWins = FindViewById<TextView>(Resource.Id.playerTwoWinningFrame);
                playerTwoWins.Text = (int.Parse (playerTwoWins.Text) + 1).ToString();
            }

            // startNewGame leaves the two frame counters alone, so the frame tally carries into
            // the next frame.
            startNewGame();
        }

        //Increment the break count button for a ball
        void setCurrentBreak(int buttonResource, int drawableColour)
        {
            // An empty counter text makes int.Parse throw, so the first pot of a ball in a break
            // goes to the catch. For example, "" falls into the catch and becomes "1" with the
            // ball image, then "1" becomes "2" on the next pot.
            try
            {
                FindViewById<Button>(buttonResource).Text = (int.Parse (FindViewById<Button>(buttonResource).Text) + 1).ToString();
            }
            catch
            {
                Button ballBreak = FindViewById<Button>(buttonResource);
                ballBreak.Text = "1";
                // The ball drawable is applied only on that first pot; BreakOver and startNewGame
                // clear it back to transparent.
                ballBreak.SetBackgroundDrawable (Resources.GetDrawable(drawableColour));
            }
        }

        //Resetting the current screen
        void startNewGame()
        {
            //Resetting scores and player details
            PlayerOneScore = 0;
            // Scores, breaks, names, turn and the foul flag are reset before the views are
            // rewritten; ShotHistory gets a new list, and the history dialog binds whichever list
            // exists when it opens.
            PlayerTwoScore = 0;
            CurrentBreak = 0;
            GamesHighestBreak = 0;
            PlayerOneHighestBreak = 0;
            PlayerTwoHighestBreak = 0;
            playerOneName = "Player 1";
            playerTwoName = "Player 2";
            PlayerOneActive = true;
            nextScoreFoul = false;

            //Resetting the current break and its per-ball counters
            FindViewById<TextView>(Resource.Id.currentBreakText).Text = "Current Break: 0";
            // Clears the seven per-ball break counters so their next setCurrentBreak call starts
            // again from the empty-text path.
            foreach(int breakCounterId in new[] { Resource.Id.r1, Resource.Id.y1, Resource.Id.g1, Resource.Id.br1, Resource.Id.bl1, Resource.Id.p1, Resource.Id.black1 })
            {
                Button breakCounter = FindViewById<Button>(breakCounterId);
                breakCounter.SetBackgroundColor (Color.Transparent);
                breakCounter.Text = "";
            }

            //Clear shot history
            ShotHistory = new List<string>();

            // The name views go back to the default labels and typeface, which clears the bold
            // that UpdateInterface gives the active player.
            TextView playerOne = FindViewById<TextView> (Resource.Id.playerOneName);
            playerOne.SetTextColor(Color.Black);
            playerOne.Typeface = Typeface.Default;
            playerOne.Text = "Player 1";
            TextView playerTwo = FindViewById<TextView>(Resource.Id.playerTwoName);
            playerTwo.SetTextColor(Color.Black);
            playerTwo.Typeface = Typeface.Default;
            playerTwo.Text = "Player 2";

            // GamesHighestBreak and both player highs are already zero here, so these labels show
            // 0.
            TextView HighestBreakText = FindViewById<TextView>(Resource.Id.highestBreakText);
            HighestBreakText.Text = "Current Highest Break: " + GamesHighestBreak.ToString();
            TextView PlayerOneHighestBreakText = FindViewById<TextView>(Resource.Id.highBreakPlayer1);
            PlayerOneHighestBreakText.Text = "Highest Break: " + PlayerOneHighestBreak.ToString();
            TextView PlayerTwoHighestBreakText = FindViewById<TextView>(Resource.Id.highBreakPlayer2);
            PlayerTwoHighestBreakText.Text = "Highest Break: " + PlayerTwoHighestBreak.ToString();

            //Resetting scores
            TextView playerOneScore = FindViewById<TextView>(Resource.Id.playerOneScore);
            playerOneScore.Text = "0";
            TextView playerTwoScore = FindViewById<TextView>(Resource.Id.playerTwoScore);
            playerTwoScore.Text = "0";

            //Points left resetting
            TextView pointsLeft = FindViewById<TextView>(Resource.Id.pointsLeftText);
            // A full table is worth 15 × 8 = 120 for the reds plus 2+3+4+5+6+7 = 27 for the
            // colours, which gives 147.
            pointsLeft.Text = "147";

            //Initial ball calls
            RedBallsLeft = 15;
            // RedBallsLeft was just set to 15, so the red button shows 15 again.
            Button redBall = FindViewById<Button>(Resource.Id.RedBallButton);
            redBall.Text = RedBallsLeft.ToString();
            Button yellowBall = FindViewById<Button>(Resource.Id.YellowBallButton);
            yellowBall.Text = "";
            Button greenBall = FindViewById<Button>(Resource.Id.GreenBallButton);
            greenBall.Text = "";
            Button brownBall = FindViewById<Button>(Resource.Id.BrownBallButton);
            brownBall.Text = "";
            Button blueBall = FindViewById<Button>(Resource.Id.BlueBallButton);
            blueBall.Text = "";
            Button pinkBall = FindViewById<Button>(Resource.Id.PinkBallButton);
            pinkBall.Text = "";
            Button blackBall = FindViewById<Button>(Resource.Id.BlackBallButton);
            blackBall.Text = "";

            // With every colour flag true again, a colour press goes back to the after-a-red path
            // until the reds are gone.
            yellowOnTable = true;
            greenOnTable = true;
            brownOnTable = true;
            blueOnTable = true;
            pinkOnTable = true;
            blackOnTable = true;



            //Resignation
            Button resignButton = FindViewById<Button>(Resource.Id.resignGame);
            // Resign stays hidden until a later UpdateInterface finds the active player unable to
            // catch up.
            resignButton.Visibility = ViewStates.Invisible;
        }

        //Player Name Events
        void OkClicked(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            // The sender is the dialog itself, so the EditText is looked up inside it. If either
            // cast fails the name is left unchanged.
            AlertDialog dialog = sender as AlertDialog;
            if (dialog != null)
            {
                var txt = dialog.FindViewById(Resource.Id.playerNameEdit) as EditText;
                if (txt != null)
                {
                    // The name lives only in this field and the label; startNewGame resets both to
                    // the default.
                    playerOneName = txt.Text;
                    TextView playerOne = FindViewById<TextView>(Resource.Id.playerOneName);
                    playerOne.Text = playerOneName;
                }
            }
        }
        void OkClickedPlayerTwo(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            AlertDialog dialog = sender as AlertDialog;
            if (dialog != null)
            {
                var txt = dialog.FindViewById(Resource.Id.playerNameEdit) as EditText;
                if (txt != null)
                {
                    playerTwoName = txt.Text;
                    TextView playerTwo = FindViewById<TextView>(Resource.Id.playerTwoName);
                    playerTwo.Text = playerTwoName;
                }
            }
        }

        //Handicap events
        void OkClickedPlayerOneHandicap(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            // Only a numeric entry changes the score. Int32.Parse throws on anything else and the
            // empty catch leaves the score as it was.
            AlertDialog dialog = sender as AlertDialog;
            if (dialog != null)
            {
                var txt = dialog.FindViewById(Resource.Id.playerNameEdit) as EditText;
                if (txt != null)
                {
                    try
                    {
                        // CurrentBreak and the total points are not touched, so a handicap counts
                        // in the frame score but not in breaks.
                        PlayerOneScore = Int32.Parse(txt.Text);
                        TextView playerOne = FindViewById<TextView>(Resource.Id.playerOneScore);
                        playerOne.Text = PlayerOneScore.ToString();
                    }
                    catch
                    {

                    }
                }
            }
        }
        void OkClickedPlayerTwoHandicap(object sender, DialogClickEventArgs dialogClickEventArgs)
        {
            AlertDialog dialog = sender as AlertDialog;
            if (dialog != null)
            {
                var txt = dialog.FindViewById(Resource.Id.playerNameEdit) as EditText;
                if (txt != null)
                {
                    try
                    {
                        PlayerTwoScore = Int32.Parse(txt.Text);
                        TextView playerTwo = FindViewById<TextView> (Resource.Id.playerTwoScore);
                        playerTwo.Text = PlayerTwoScore.ToString ();
                    }
                    catch
                    {

                    }
                }
            }
        }

        //Reset break buttons and turn back to starting point
        void BreakOver()
        {
            // The break is folded into the game high and the active player's high before
            // PlayerOneActive is flipped below, so it is credited to the player who made it.
            if(CurrentBreak > GamesHighestBreak)
            {
                GamesHighestBreak = CurrentBreak;
            }

            if(PlayerOneActive)
            {
                if(PlayerOneHighestBreak < CurrentBreak)
                {
                    PlayerOneHighestBreak = CurrentBreak;
                }
            }
            else
            {
                if(PlayerTwoHighestBreak < CurrentBreak)
                {
                    PlayerTwoHighestBreak = CurrentBreak;
                }
            }

            // Resetting lastBall to 0 means the next player's first colour cannot be taken as
            // following a red.
            CurrentBreak = 0;
            lastBall = 0;
            TextView break_title = FindViewById<TextView> (Resource.Id.currentBreakText);
            break_title.Text = "Current Break: 0";

            // The turn changes only here, so every BreakOver call, from the tick button or from a
            // foul, passes the table to the other player.
            PlayerOneActive = !PlayerOneActive;

            //Resetting individual break count buttons
            Button redBreak = FindViewById<Button> (Resource.Id.r1);
            // These seven resets clear the per-ball counters the same way startNewGame does.
            redBreak.SetBackgroundColor (Color.Transparent);
            redBreak.Text = "";

            Button yellowBreak = FindViewById<Button> (Resource.Id.y1);
            yellowBreak.SetBackgroundColor (Color.Transparent);
            yellowBreak.Text = "";

            Button greenBreak = FindViewById<Button> (Resource.Id.g1);
            greenBreak.SetBackgroundColor (Color.Transparent);
            greenBreak.Text = "";

            Button brownBreak = FindViewById<Button> (Resource.Id.br1);
            brownBreak.SetBackgroundColor (Color.Transparent);
            brownBreak.Text = "";

            Button blueBreak = FindViewById<Button> (Resource.Id.bl1);
            blueBreak.SetBackgroundColor (Color.Transparent);
            blueBreak.Text = "";

            Button pinkBreak = FindViewById<Button> (Resource.Id.p1);
            pinkBreak.SetBackgroundColor (Color.Transparent);
            pinkBreak.Text = "";

            Button blackBreak = FindViewById<Button> (Resource.Id.black1);
            blackBreak.SetBackgroundColor (Color.Transparent);
            blackBreak.Text = "";

            //Refresh the interface
            UpdateInterface();
        }

        void UpdateInterface()
        {
            // Points left counts each red as 8, a red plus a black, and adds each colour still up.
            // For example, 3 reds with every colour up gives 24 + 27 = 51.
            RunOnUiThread (() => {

                //Points left on the table
                int points_left = (RedBallsLeft * 8) + (yellowOnTable ? 2 : 0) + (greenOnTable ? 3  : 0) + (brownOnTable ? 4 : 0) + (blueOnTable ? 5 : 0) + (pinkOnTable ? 6 : 0) + (blackOnTable ? 7 : 0);

                //Dealing first with text styles
                if(PlayerOneActive)
                {
                    TextView playerOne = FindViewById<TextView> (Resource.Id.playerOneName);
                    playerOne.Typeface = Typeface.DefaultBold;
                    TextView playerTwo = FindViewById<TextView>(Resource.Id.playerTwoName);
                    playerTwo.Typeface = Typeface.Default;

                    FindViewById<LinearLayout>(Resource.Id.PlayerOneTurnId).SetBackgroundDrawable (Resources.GetDrawable(Resource.Drawable.PlayerOneTurn));
                    FindViewById<LinearLayout>(Resource.Id.playerTwoIndicator).SetBackgroundColor (Color.Transparent);

                    // Resign shows for player one only when player two leads by more than the
                    // points left. For example, 51 left and a 60 to 0 deficit: 60 > 51, so it
                    // shows, while a deficit of exactly 51 keeps it hidden.
                    if(points_left < PlayerTwoScore - PlayerOneScore)
                    {
                        FindViewById<Button>(Resource.Id.resignGame).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        FindViewById<Button>(Resource.Id.resignGame).Visibility = ViewStates.Invisible;
                    }
                }
                else
                {
                    TextView playerOne = FindViewById<TextView> (Resource.Id.playerOneName);
                    playerOne.Typeface = Typeface.Default;
                    TextView playerTwo = FindViewById<TextView>(Resource.Id.playerTwoName);
                    playerTwo.Typeface = Typeface.DefaultBold;

                    FindViewById<LinearLayout>(Resource.Id.playerTwoIndicator).SetBackgroundDrawable (Resources.GetDrawable(Resource.Drawable.PlayerTwoTurn));
                    FindViewById<LinearLayout>(Resource.Id.PlayerOneTurnId).SetBackgroundColor (Color.Transparent);

                    // The same test for player two, with the deficit taken the other way round.
                    if(points_left < PlayerOneScore - PlayerTwoScore)
                    {
                        FindViewById<Button>(Resource.Id.resignGame).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        FindViewById<Button>(Resource.Id.resignGame).Visibility = ViewStates.Invisible;
                    }
                }

                //Highest break tally
                TextView HighestBreakText = FindViewById<TextView>(Resource.Id.highestBreakText);
                // The game high is read from GamesHighestBreak, which only BreakOver raises, so a
                // break in progress shows only after the turn ends.
                HighestBreakText.Text = "Current Highest Break: " + GamesHighestBreak.ToString();
                TextView PlayerOneHighestBreakText = FindViewById<TextView>(Resource.Id.highBreakPlayer1);
                PlayerOneHighestBreakText.Text = PlayerOneHighestBreak.ToString();
                TextView PlayerTwoHighestBreakText = FindViewById<TextView>(Resource.Id.highBreakPlayer2);
                PlayerTwoHighestBreakText.Text = PlayerTwoHighestBreak.ToString();

                //Total points tally
                TextView PlayerOneTotalPointsText = FindViewById<TextView>(Resource.Id.totalPointsPlayer1);
                PlayerOneTotalPointsText.Text = PlayerOneTotalPoints.ToString();
                TextView PlayerTwoTotalPointsText = FindViewById<TextView>(Resource.Id.totalPointsPlayer2);
                PlayerTwoTotalPointsText.Text = PlayerTwoTotalPoints.ToString();

                //Update current score values
                FindViewById<TextView>(Resource.Id.pointsLeftText).Text = "Points Left: " + points_left.ToString();

                //Red balls left to check
                Button redBall = FindViewById<Button>(Resource.Id.RedBallButton);
                // The red handler never writes its own button text, so the red count on the button
                // is refreshed here after every AddScore.
                redBall.Text = RedBallsLeft.ToString ();
            });
        }

        void AddScore(int score)
        {
            // Score changes, history, the break label and the score view all follow the active
            // player; UpdateInterface runs at the end in both paths.
            if(PlayerOneActive)
            {
                if(nextScoreFoul)
                {
                    // The penalty is the ball's value with a minimum of 4. For example, a foul on
                    // red (1) deducts 4 and a foul on pink (6) deducts 6.
                    PlayerOneScore -= (score > 4 ? score : 4);
                    // BreakOver runs before the flag is cleared and before the history entry, but
                    // this branch already names player one, so the entry and the score view below
                    // still refer to the player who fouled.
                    BreakOver();
                    nextScoreFoul = false;
                    ShotHistory.Insert (0, playerOneName + " fouled on " + scoreToColour(score));
                }
                else
                {
                    // A pot adds the same value to the frame score, the current break and the
                    // running total.
                    PlayerOneScore += score;
                    CurrentBreak += score;
                    PlayerOneTotalPoints += score;
                    ShotHistory.Insert (0, playerOneName + " potted " + scoreToColour(score));

                    //Display current break
                    TextView break_title = FindViewById<TextView> (Resource.Id.currentBreakText);
                    break_title.Text = "Current Break: " + CurrentBreak.ToString();
                }

                TextView playerOne = FindViewById<TextView>(Resource.Id.playerOneScore);
                playerOne.Text = PlayerOneScore.ToString();
            }
            else
            {
                if(nextScoreFoul)
                {
                    // The same foul rule for player two, with a minimum penalty of 4 taken from
                    // their own score before the turn passes back.
                    PlayerTwoScore -= (score > 4 ? score : 4);
                    BreakOver();
                    nextScoreFoul = false;
                    ShotHistory.Insert (0, playerTwoName + " fouled on " + scoreToColour(score));
                }
                else
                {
                    // The same pot path for player two.
                    PlayerTwoScore += score;
                    CurrentBreak += score;
                    PlayerTwoTotalPoints += score;
                    ShotHistory.Insert (0, playerTwoName + " potted " + scoreToColour(score));

                    //Display current break
                    TextView break_title = FindViewById<TextView> (Resource.Id.currentBreakText);
                    break_title.Text = "Current Break: " + CurrentBreak.ToString();
                }

                TextView playerTwo = FindViewById<TextView>(Resource.Id.playerTwoScore);
                playerTwo.Text = PlayerTwoScore.ToString();
            }

            UpdateInterface();
        }

        /// <summary>
        /// Turns a ball value of 1 to 7 into its colour name for the history entries; any other
        /// value returns a fixed fallback string.
        /// </summary>
        string scoreToColour(int score)
        {
            switch(score)
            {
                case 1:
                    return "red";
                case 2:
                    return "yellow";
                case 3:
                    return "green";
                case 4:
                    return "brown";
                case 5:
                    return "blue";
                case 6:
                    return "pink";
                case 7:
                    return "black";
                default:
                return "RAINBOW MOTHA FUCKA";
            }
        }
    }
}
