/*
 * Forwards guide requests to the guide window held by a UMain, and reads a saved team list from
 * PlayerPrefs. DoGuide and DoCompulsionGuide act only while Cf.IS_GUIDE is set and both arguments
 * are non-null, and each calls UpdateUWinGuide before touching uWinGuide. ShelterGuide and
 * RemoveGuideCont reach the window through UI.instance.uMain instead of taking it as an argument.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.rg.RgOne
{
	public class GuideManager {

		/// <summary>
		/// 设置引导的对象
		/// </summary>
		/// <param name="obj">要引导的对象</param>
		/// <param name="index">要显示的点在ｒｅｓ表中的顺序</param>
		public static void DoGuide(object obj, UMain mRt = null, Cf.GuideStep index = Cf.GuideStep.Step_defined) {

			// With guiding switched off, neither the window update nor the step setup runs, so
			// callers need no check of their own.
			if (!Cf.IS_GUIDE) {
				return;
			}

			if (mRt != null && obj != null)
			{
				mRt.UpdateUWinGuide();
				mRt.uWinGuide.SetParentObject(obj, index);
			}

		}

		/// <summary>
		/// 设置非引导的解释对象
		/// </summary>
		/// <param name="_obj">要显示解释的对象</param>
		public static void DoCompulsionGuide(object _obj, UMain _mRt = null) {
			if (!Cf.IS_GUIDE) {
				return;
			}
			UtilG.Log("obj====DoCompulsionGuide=====执行非强制引导====="+_obj);
			UtilG.Log("mRt====DoCompulsionGuide=====执行非强制引导====="+_mRt);
			if (_mRt != null && _obj != null)
			{
				_mRt.UpdateUWinGuide();
				_mRt.uWinGuide.SetNoCompulsionGuide(_obj);
			}
		}

		public static void ShelterGuide() {
			if (UI.instance.uMain != null)
			{
				if (UI.instance.uMain.uWinGuide != null)
				{
					UI.instance.uMain.uWinGuide.ShelterGuide();
				} else {
					// UpdateUWinGuide runs here only when no guide window exists yet, whereas
					// RemoveGuideCont below never creates one.
					UI.instance.uMain.UpdateUWinGuide();
					UI.instance.uMain.uWinGuide.ShelterGuide();
				}
			}
		}

		public static void RemoveGuideCont()
		{
			if ( UI.instance.uMain != null && UI.instance.uMain.uWinGuide != null)
			{
				UI.instance.uMain.uWinGuide.RemoveGuideCont();
			}
		}
		//第一次玩家跳到蓝泽里面后，当点击出战列表武将的时候，这个参数判断在不在里面
		public static List<int> IsChoosePet(int tCurId)
		{
			List<int> tRec=new List<int>();
			List<RDUnit> tUnitList = Dt.inst.dPetTest.unitList;
			string tUnitGuide="2_1_10010"+  tCurId;
			string unitinfo = UnityEngine.PlayerPrefs.GetString(Dt.inst.dCub.i + "kDataTeamList_block");
			// With nothing saved the list comes back empty; otherwise a leading 1 marks that data
			// was found, then the first comma field of each semicolon entry follows, so
			// "101,3;205,1" gives [1, 101, 205].
			if (!string.IsNullOrEmpty(unitinfo))
			{
				string[] units = unitinfo.Split(new char[] { ';' });
				if (units != null && units.Length > 0)
				{
					tRec.Add(1);
					for (int j = 0; j < units.Length; j++)
					{
						string[] unit = units[j].Split(new char[] { ',' });
						int unitId = int.Parse(unit[0]);
						tRec.Add(unitId);
					}
				}
			} 
			return tRec;

		}
	}
}
