#pragma warning disable 1591

namespace SnookerScoreBoard
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
		}
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Drawable
		{
			// aapt resource value: 0x7f020000
			public const int AppIcon = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int BlackBall = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int BlackPanel = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int BlueBall = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int BrownBall = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int GreenBall = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int HistoryButton = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int Icon = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int InfoButton = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int LoginPage2_01 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int LoginPage2_02 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int LoginPage2_03 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int LoginPage2_04 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int LoginPage2_05 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int LoginPage2_06 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int LoginPage2_07 = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int LoginPage2_08 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int LoginPage2_09 = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int LoginPage2_no_09 = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int NewGameButton = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int PinkBall = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int PlayerOneTurn = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int PlayerTwoTurn = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int RedBall = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int SettingsButton = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int SnookerHeader = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int TickButton = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int WhiteBall = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int YellowBall = 2130837532;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			// aapt resource value: 0x7f05002c
			public const int BlackBallButton = 2131034156;
			
			// aapt resource value: 0x7f05002a
			public const int BlueBallButton = 2131034154;
			
			// aapt resource value: 0x7f050029
			public const int BrownBallButton = 2131034153;
			
			// aapt resource value: 0x7f050028
			public const int GreenBallButton = 2131034152;
			
			// aapt resource value: 0x7f050025
			public const int HistoryButton01 = 2131034149;
			
			// aapt resource value: 0x7f05002b
			public const int PinkBallButton = 2131034155;
			
			// aapt resource value: 0x7f050005
			public const int PlayerOneTurnId = 2131034117;
			
			// aapt resource value: 0x7f050026
			public const int RedBallButton = 2131034150;
			
			// aapt resource value: 0x7f05002d
			public const int WhiteBallButton = 2131034157;
			
			// aapt resource value: 0x7f050027
			public const int YellowBallButton = 2131034151;
			
			// aapt resource value: 0x7f050033
			public const int adada = 2131034163;
			
			// aapt resource value: 0x7f050016
			public const int bl1 = 2131034134;
			
			// aapt resource value: 0x7f050018
			public const int black1 = 2131034136;
			
			// aapt resource value: 0x7f050015
			public const int br1 = 2131034133;
			
			// aapt resource value: 0x7f050030
			public const int closeSettings = 2131034160;
			
			// aapt resource value: 0x7f050011
			public const int currentBreakBalls = 2131034129;
			
			// aapt resource value: 0x7f05000e
			public const int currentBreakText = 2131034126;
			
			// aapt resource value: 0x7f050034
			public const int daysHistory_spinner = 2131034164;
			
			// aapt resource value: 0x7f050014
			public const int g1 = 2131034132;
			
			// aapt resource value: 0x7f050022
			public const int helpIconButton = 2131034146;
			
			// aapt resource value: 0x7f050031
			public const int helpSettingsButton = 2131034161;
			
			// aapt resource value: 0x7f05001b
			public const int highBreakMiddle = 2131034139;
			
			// aapt resource value: 0x7f050019
			public const int highBreakPlayer1 = 2131034137;
			
			// aapt resource value: 0x7f05001d
			public const int highBreakPlayer2 = 2131034141;
			
			// aapt resource value: 0x7f05000f
			public const int highestBreakText = 2131034127;
			
			// aapt resource value: 0x7f05001f
			public const int layout = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int layout1 = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int layout2 = 2131034145;
			
			// aapt resource value: 0x7f050004
			public const int layoutBelow = 2131034116;
			
			// aapt resource value: 0x7f050002
			public const int layoutHead = 2131034114;
			
			// aapt resource value: 0x7f050001
			public const int myButton = 2131034113;
			
			// aapt resource value: 0x7f050023
			public const int newGameButton = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int newbieNewb02 = 2131034148;
			
			// aapt resource value: 0x7f050000
			public const int ordersList = 2131034112;
			
			// aapt resource value: 0x7f050017
			public const int p1 = 2131034135;
			
			// aapt resource value: 0x7f05002f
			public const int playerNameEdit = 2131034159;
			
			// aapt resource value: 0x7f050006
			public const int playerOneName = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int playerOneScore = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int playerOneWinningFrame = 2131034120;
			
			// aapt resource value: 0x7f05000d
			public const int playerTwoIndicator = 2131034125;
			
			// aapt resource value: 0x7f05000c
			public const int playerTwoName = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int playerTwoScore = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int playerTwoWinningFrame = 2131034122;
			
			// aapt resource value: 0x7f050010
			public const int pointsLeftText = 2131034128;
			
			// aapt resource value: 0x7f050012
			public const int r1 = 2131034130;
			
			// aapt resource value: 0x7f050003
			public const int resignGame = 2131034115;
			
			// aapt resource value: 0x7f050032
			public const int strut9 = 2131034162;
			
			// aapt resource value: 0x7f05002e
			public const int tickButton = 2131034158;
			
			// aapt resource value: 0x7f050009
			public const int totalFrames = 2131034121;
			
			// aapt resource value: 0x7f05001c
			public const int totalPointsMiddle = 2131034140;
			
			// aapt resource value: 0x7f05001a
			public const int totalPointsPlayer1 = 2131034138;
			
			// aapt resource value: 0x7f05001e
			public const int totalPointsPlayer2 = 2131034142;
			
			// aapt resource value: 0x7f050013
			public const int y1 = 2131034131;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			// aapt resource value: 0x7f030000
			public const int gameHistory = 2130903040;

			// aapt resource value: 0x7f030001
			public const int helpPlease = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Main = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int PlayerLineup = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Playername = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int Settings = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int TitleScreen = 2130903046;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			// aapt resource value: 0x7f040002
			public const int HelpMain = 2130968578;
			
			// aapt resource value: 0x7f040001
			public const int app_name = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int hello = 2130968576;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
