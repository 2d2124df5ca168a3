/*
 * Runs a guide scene's dialogue. Next pauses any playing voice, then takes the first entry of
 * sayList and moves it to sayFinList. It rebuilds the chat container with that line's text,
 * width-limited to mSayTxtWidth, and a skip button wired to GuideSkip. It plays the line's voice
 * when one is given. When sayList is empty it disposes the scene and hands over to the guide's
 * next scene.
 */
using UnityEngine;

namespace com.rg.RgOne
{
	public partial class UGuide : RgContainer
	{
		public partial class Scene
		{
			//说话者
			public enum SayKind
			{
				Left,
				Right
			}

			/// <summary> 人物站位 (人物贴着屏幕底边) </summary>
			Vector2 SetPeoplePos(int _type)
			{
				return new Vector2(0, -Cf.screenToAppHeight / 2);
			}

			/// <summary> 对话文字宽度: 右侧有人物时留出人物的位置 </summary>
			int SetSayTxtWidth(int _type)
			{
				return _type > 0 ? 800 : 1000;
			}

			/// <summary> "人物id,表情图名" -> 表情 </summary>
			FaceInfo SetFaceList(string _face)
			{
				string[] tParts = _face.Split(',');
				FaceInfo tInfo = new FaceInfo();
				// Only the last comma-separated part is kept: "12,face_a" gives face_a, and a
				// string with no comma is used whole.
				tInfo.mTextureName = tParts[tParts.Length - 1];
				return tInfo;
			}

			/// <summary> 点击对话: 停掉配音, 下一句 </summary>
			void ClickNextSay(GameObject _go)
			{
				Next(_go);
			}

			/// <summary> 说下一句; 说完了就结束本场景, 引导进入下一场景 </summary>
			void Next(GameObject _go)
			{
				if (mGEsound != null)
				{
					mGEsound.Pause();
					mGEsound = null;
				}
				if (sayList.Count == 0)
				{
					// Dispose runs before NextScene, so this scene's voice and container are gone
					// before the next scene starts.
					Dispose();
					guide.NextScene();
					return;
				}
				Say tSay = sayList[0];
				sayList.RemoveAt(0);
				sayFinList.Add(tSay);

				mChatCont = UtilG.Destory(mChatCont);
				mChatCont = RgCreator.CreateContainer(mSubCont, "Chat_Cont", 0, 0, 0);
				mChatLabel = RgCreator.CreateText(mChatCont, tSay.content, -mSayTxtWidth / 2, -150, 8, 26, UIWidget.Pivot.TopLeft, 0, 0xFAECBBFF);
				mChatLabel.SetMaxWidth(mSayTxtWidth);
				if (!string.IsNullOrEmpty(tSay.sound))
				{
					mGEsound = Sound.instance.PlayGuide(tSay.sound);
				}

				RgSprite tSkip = RgCreator.CreateSprite(mChatCont, "internalNGUI/Atlas/Base/Base", "skip", 390, 280, 30, UIWidget.Pivot.Center, 0);
				tSkip.GetEventLis(false, false).onClick += GuideSkip;
				tSkip.RegulateAdapter(UIWidget.Pivot.TopRight);
			}

			public void Dispose()
			{
				if (mGEsound != null)
				{
					mGEsound.Pause();
					mGEsound = null;
				}
				mCont = UtilG.Destory(mCont);
			}
		}
	}
}
