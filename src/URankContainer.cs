/*
 * Builds and fills one ranking row. OnInitUi makes a child container under the given parent, with
 * a sliced 756 by 66 background and three centred labels at x -216, 70 and 310, and SetContent
 * then writes a name and two integers into those labels. OnInitUi must run first, because
 * SetDragScroll, SetContent and SetBg all use the fields it assigns.
 */
using UnityEngine;

namespace com.rg.RgOne
{
    public class URankContainer : MonoBehaviour
    {
         public  RgContainer CellBar;
         private RgSprite mBarBg;
         private RgLabel mPlayerName;
         private RgLabel mPtPoints;
         private RgLabel mLevel;

        public void OnInitUi(RgContainer _parent)
        {
            CellBar = RgCreator.CreateContainer(_parent, string.Empty);
            mBarBg = RgCreator.CreateSprite(CellBar, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0, 0);
            mBarBg.SetStyle(UIBasicSprite.Type.Sliced);
            mBarBg.SetWH(756, 66);
            mPlayerName = RgCreator.CreateText(CellBar, "Player", -216, 0, 3, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            mPlayerName.CancelOutline();
            mPlayerName.SetColor(0xEFD0BFFF);
            mPtPoints = RgCreator.CreateText(CellBar, "100", 70, 0, 3, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            mPtPoints.CancelOutline();
            mPtPoints.SetColor(0xEFD0BFFF);
            mLevel = RgCreator.CreateText(CellBar, "0", 310, 0, 3, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            mLevel.CancelOutline();
            mLevel.SetColor(0xEFD0BFFF);

        }

        public void SetDragScroll(Transform _target)
        {
            this.mBarBg.SetDragScroll(_target);
        }

        /// <summary>
        /// UWinGhostPtRank passes points or hurt as the second value and the ranking as the third;
        /// both are shown through ToString.
        /// </summary>
        public void SetContent(string _name,int _points,int _lv)
        {
            mPlayerName.Text = _name;
            mPtPoints.Text = _points.ToString();
            mLevel.Text = _lv.ToString();
        }

        public void SetBg(string _bg)
        {
            this.mBarBg.mUISprite.spriteName = _bg;
        }
    }
}
