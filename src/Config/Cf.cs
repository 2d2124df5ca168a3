/*
 * Holds process-wide static settings, flags and enums shared by the UI, and tracks which tutorial
 * steps are still pending. SetGuideInfo rebuilds the pending list from the server's finished steps
 * and picks the current main-line step. IsHaveGuide and RemoveGuideInfo then query and shrink that
 * list as steps complete. All state is static, so every caller sees and changes the same values,
 * and IsHaveGuide can only return true after SetGuideInfo has filled the list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne
{
	/// <summary>
	/// 全局设置、常量与新手引导状态
	/// </summary>
	public class Cf
	{
		public static string APP_DATAPath { get { return Application.dataPath; } }
		public const string ATLAS_INTERNAL_BASE = "internalNGUI/Atlas/Base/Base";

		//屏幕尺寸 (界面坐标)
		public static float screenToAppWidth = 1280f;
		/// <summary>
		/// RgContainer.RegulateAdapter compares these with its 960×640 design size; with these
		/// defaults the extra width is 320 and the extra height is 160.
		/// </summary>
		public static float screenToAppHeight = 800f;

		public static bool IS_DEBUG_LOG = false;
		public static bool IS_CLICKANIM = false;
		public static bool IS_CLEANOUT = false;
		public static bool IS_CLEANOUTFIVE = false;
		public static bool IS_SHOW_TASKBAR = false;
		public static bool IS_OPEN_GUILD = false;
		public static bool IS_SHOWRUNHORSE_FORMAP = true;
		public static bool needUseFirst = false;
		public static BuildEnum HOMEMENU_TYPE = BuildEnum.Undefined;
		public static ReturnEntranceType RETURN_TYPE = ReturnEntranceType.UFriendVisit;

		//公会战
		public static int GF_SETDEF_TYPE = 0;
		public static string FIGHT_FID;
		public static List<RDUnit> weDeathUnitList = new List<RDUnit>();
		public static List<RDUnit> GUILD_RESULT_LIST = new List<RDUnit>();

		#region 新手引导
		/// <summary>
		/// When false, IsHaveGuide returns false for every step, whatever the pending list holds.
		/// </summary>
		public static bool IS_GUIDE = true;
		public static GuideStep GUIDE_STEP = GuideStep.Step_defined;
		public static int GUIDE_STEP_IDX = 1;
		//尚未完成的引导
		private static List<GuideStep> mGuideList = new List<GuideStep>();

		public static bool IsHaveGuide(GuideStep _step)
		{
			return IS_GUIDE && mGuideList.Contains(_step);
		}

		public static void RemoveGuideInfo(GuideStep _step)
		{
			mGuideList.Remove(_step);
		}

		/// <summary>
		/// 由服务器返回的已完成引导 (上报的 &amp;a= 值) 设置引导信息；主线 (Step_one..Step_twelve_one) 从第一个未完成的步骤开始
		/// </summary>
		public static void SetGuideInfo(IEnumerable<int> _doneSteps)
		{
			// A set makes repeated finished values collapse, and a finished value with no enum
			// member is never looked up, so it does no harm.
			HashSet<int> tDone = new HashSet<int>(_doneSteps);
			mGuideList.Clear();
			GUIDE_STEP = GuideStep.Step_defined;
			GUIDE_STEP_IDX = 1;
			// Enum.GetValues yields members in ascending value order, which is declaration order
			// here, so the pending list keeps game order.
			foreach (GuideStep tStep in System.Enum.GetValues(typeof(GuideStep)))
			{
				if (tStep == GuideStep.Step_defined || tDone.Contains((int)tStep))
				{
					continue;
				}
				mGuideList.Add(tStep);
				// Only the first pending main-line step becomes current. Example: finished {1, 2}
				// leaves Step_one_two (3) first, so GUIDE_STEP becomes Step_one_two. If every step
				// up to Step_twelve_one (17) is finished, it stays Step_defined.
				if (GUIDE_STEP == GuideStep.Step_defined && tStep <= GuideStep.Step_twelve_one)
				{
					GUIDE_STEP = tStep;
				}
			}
		}
		#endregion

		public static string GetPlatFlag()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return "android";
				case RuntimePlatform.IPhonePlayer:
					return "ios";
				default:
					return "pc";
			}
		}

		public static string GetTexSuffixByElement(ElementEnum _element)
		{
			// Gives an empty string for Common and the lower-case member name otherwise; for
			// example, Water gives "water".
			return _element == ElementEnum.Common ? string.Empty : _element.ToString().ToLower();
		}

		/// <summary>
		/// 引导步骤，按游戏中的进行顺序排列 (值即上报服务器的 &amp;a=)
		/// </summary>
		public enum GuideStep
		{
			/// <summary>
			/// Values are implicit and sequential from here, so the main line runs from 1 to 17.
			/// Inserting or moving a member shifts every later value, including the values
			/// exchanged with the server.
			/// </summary>
			Step_defined = 0,
			//主线
			Step_one, Step_one_one, Step_one_two, Step_two, Step_four_one, Step_three, Step_four,
			Step_five_one, Step_six_one, Step_five, Step_nine, Step_nine_one, Step_six, Step_eleven,
			Step_seven, Step_ten, Step_twelve_one,
			//功能开启
			Step_sixteen, Step_eight, Step_eight_one, Step_eight_two, Step_seventeen, Step_eighteen,
			Step_seventeen_one, Step_seventeen_two, Step_seventeen_three, Step_nineteen, Step_twenty, Step_thirteen,
			//剧情关卡
			Step_twenty_four, Step_twenty_four_one, Step_twenty_five, Step_twenty_six, Step_twenty_seven,
			Step_twenty_eight, Step_twenty_eight_one, Step_twenty_nine, Step_thirty, Step_thirty_one,
			Step_thirty_two, Step_thirty_two_one, Step_thirty_three, Step_thirty_four, Step_thirty_five,
			Step_thirty_six, Step_thirty_six_one, Step_thirty_seven, Step_thirty_eight, Step_thirty_nine,
			Step_forty, Step_forty_one_one, Step_forty_one, Step_forty_two, Step_forty_three,
			Step_forty_four, Step_forty_four_one, Step_forty_five, Step_forty_six, Step_forty_seven,
			Step_forty_eight, Step_forty_eight_one, Step_forty_nine, Step_fifty
		}

		public enum BuildEnum
		{
			Undefined = 0, JingJiChang = 1, Summon = 2, Mined = 3, Transport = 4, Strength = 5, MagicShop = 6, Hospital = 7
		}

		//式神职能
		public enum AtkOrDef
		{
			Attack = 1, Defence = 2, Aid = 3, Power = 4, Doctor = 5, Material = 6
		}

		public enum ElementEnum
		{
			Common = 0, Water = 1, Fire = 2, Wind = 3, Light = 4, Dark = 5
		}

		public enum FightResultEnum
		{
			FightWin = 1, FightLose = 2, FightQuit = 3
		}

		//公会战布阵类型 (GF_SETDEF_TYPE)
		public enum GfSetDefType
		{
			Team = 1, Attack = 2, Buffer = 3
		}

		public enum ItemKindEnum
		{
			Gold = 1, Gem = 2, Power = 3, PVPPower = 4, PVPPoint = 5, FriendPoint = 6, Honor = 7,
			GuildAwardPoint = 8, GuildWarPower = 9, Rune = 10, Book = 11, StrengthStone = 12, Essence = 13,
			EvolveMaterial = 14, PropMaterial = 15, WakeMaterial = 16
		}

		//战斗来源
		public enum MapOrCityEnum
		{
			Map = 1, City = 2, PVC = 3, PVP = 4, PVPB = 5, JJC = 6, SLT = 7, MoShen = 8, MoShenWake = 9, GuildWar = 10
		}

		//好友拜访返回入口
		public enum ReturnEntranceType
		{
			UFriendVisit = 1, WinChart = 2
		}
	}
}
