/*
 * Shows a tip box for an item when its sprite is held for 0.2 seconds, and removes it on release.
 * SetLongPress wires a sprite's press and drag events to one shared instance and stores the item's
 * id, type, count and star as that listener's parameter. On press-down, OnPressItem copies those
 * values into fields and registers LongPressCount as a per-frame update. Once the held time
 * reaches the threshold, LongPressCount calls ShowItemTips, which builds the box under the parent
 * from the last SetLongPress call. On release the update is dropped and, unless the id is -1, the
 * box is destroyed.
 */
using System;
using UnityEngine;

/// <summary>
/// 长按添加提示文字的工具类
/// </summary>
namespace com.rg.RgOne
{
    /// <summary>
    /// One shared instance holds position, star and press state once. Each SetLongPress call
    /// overrides the position used by every tip; the star is read from the pressed item.
    /// </summary>
    public class UWinLongPress : RgContainer
    {
        #region Constructors ...
        public UWinLongPress() { }
        #endregion Constructors ...
        #region Private Fields ...

        private RgContainer mParent;

        /// <summary>
        /// Holds the single tip container. Each new tip destroys the previous one before building
        /// its own, so this instance shows at most one tip at a time.
        /// </summary>
        private RgContainer mAwardInfoCont;  // 用于长按添加提示文字
        /// <summary>
        /// Seconds accumulated from Time.deltaTime since press-down, compared against 0.2.
        /// </summary>
        private float mLongClickDelta;       // 长按用的变量统计
        private int mLongClickId;            // 长按时候存储的id
        private int mLongClickType;          // 长按时候存储的类型
        private int mLongClickIndex;
        /// <summary>
        /// Set once the threshold is handled, so LongPressCount acts at most once per press. It is
        /// cleared on every press event.
        /// </summary>
        private bool mLongClickInvalid;
        /// <summary>
        /// Set by any non-zero drag movement during the press. It suppresses the tip for non-zero
        /// ids.
        /// </summary>
        private bool mLongClickDraged;
        /// <summary>
        /// The count from the listener parameter, appended as "+count" to the tips for the fixed
        /// ids.
        /// </summary>
        private int mCount;
        #endregion Private Fields ...

        /// <summary>
        /// 根据道具的id来进行计算,前端获取数值
        /// </summary>
        public int WenQuan = 400101;
        /// <summary>
        /// ShowItemTips compares these ids before its range checks, so they win over the pet and
        /// rune ranges.
        /// </summary>
        public int Tili = 1001;
        public int Tongbi = 1002;
        public int Huanshen = 1003;
        public int Pvptilie = 1004;
        public int FriendP = 1005;
        public int JingjiHonor = 1007;

        private int mStar;
        private int mPosX, mPosY;

        /// <summary>
        /// When true, ShowItemTips puts a panel with depth and sortingOrder 20 on the tip's parent.
        /// </summary>
        private bool mHadPanel;

        private static UWinLongPress _instance;

        /// <summary>
        /// Creates the shared instance lazily on first access. Every caller writes into the same
        /// fields, so parent and position always come from the most recent SetLongPress.
        /// </summary>
        public static UWinLongPress Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UWinLongPress();
                }
                return _instance;
            }
        }

        public bool SetHadPanel
        {
            get { return mHadPanel; }
            set { mHadPanel = value; }
        }

        /// <summary>
        /// Per-sprite data travels in the listener parameter, so each sprite reports its own id,
        /// type, count and star when pressed. The handlers are assigned with =, which replaces any
        /// onDrag or onPress already on that listener.
        /// </summary>
        public void SetLongPress(RgContainer _parent, RgSprite _pressSp, int _x, int _y, int _id, int _type, int _count, int _star)
        {
            mParent = _parent;
            this.mPosX = _x;
            this.mPosY = _y;
            this.mStar = _star;

            UIEventListener itemListener = _pressSp.GetEventLis(false, false);
            itemListener.parameter = new object[] { _id, _type, _count, _star };
            itemListener.onDrag = OnDragHandle;
            itemListener.onPress = OnPressItem;
        }

        void OnDragHandle(GameObject _obj, Vector2 _delta)
        {
            // Any non-zero movement counts as a drag, even a one-pixel jitter.
            if (_delta != Vector2.zero)
            {
                mLongClickDraged = true;
            }
        }

        /// <summary>
        /// 长按item的事件
        /// </summary>
        void OnPressItem(GameObject _go, bool _pressed)
        {
            // The parameter layout is [id, type, count, fourth]. The casts assume the first three
            // are ints.
            object[] _param = (object[])RgView.GetListener(_go).parameter;
            mLongClickId = (int)_param[0];
            mLongClickType = (int)_param[1];
            mCount = (int)_param[2];
            if (_param.Length > 3 && _param[3] is int) mStar = (int)_param[3];
            RgView pUI = null;
            // A fourth entry that is an RgView is tinted while pressed. With the int that
            // SetLongPress stores there, pUI stays null.
            if (_param.Length > 3 && _param[3] != null && _param[3] is RgView) pUI = (RgView)_param[3];

            // Both press-down and release clear the flags and the timer, so each press counts from
            // zero.
            mLongClickInvalid = false;
            mLongClickDraged = false;
            mLongClickDelta = 0;

            if (_pressed)
            {
                if (pUI != null) pUI.SetColor(0xCCCCCCFF);
                UnRegisterUpdate(LongPressCount);
                // Unregistering before registering restarts the per-frame counter from a single
                // registration on each press-down.
                RegisterUpdate(LongPressCount);
            }
            else
            {
                if (pUI != null) pUI.SetColor(uint.MaxValue);
                UnRegisterUpdate(LongPressCount);
                // Release hides the tip. ShowItemTips rejects id -1 before reaching its hide
                // branch.
                ShowItemTips(mLongClickId, 0, false);
            }
        }

        /// <summary>
        /// 计算长按的时间,显示长按的文字提示
        /// </summary>
        void LongPressCount()
        {
            // For example, at a steady 60 fps deltaTime is about 0.0167 s, so the 0.2 threshold is
            // reached on roughly the twelfth frame.
            mLongClickDelta += Time.deltaTime;
            if (mLongClickDelta >= 0.2f && !mLongClickInvalid)
            {
                mLongClickInvalid = true;
                // A non-zero id shows its tip only when no drag happened. An id of 0 with a
                // non-zero type shows one whether or not the press was dragged.
                if (mLongClickId != 0 && !mLongClickDraged) ShowItemTips(mLongClickId, mLongClickIndex, true);

                if (mLongClickId == 0 && mLongClickType != 0) ShowItemTips(mLongClickId, mLongClickIndex, true);

                // After firing, the stored values are cleared and the update unregistered, so
                // nothing more happens until the next press-down registers it again.
                mLongClickId = 0;
                mLongClickType = 0;
                mLongClickIndex = 0;
                mLongClickDelta = 0;
                UnRegisterUpdate(LongPressCount);
            }
        }

        void ShowItemTips(int _id, int _index, bool _press)
        {
            // Id -1 is rejected for both showing and hiding.
            if (_id == -1)
            {
                UtilG.LogWarning("The Item Id is -1 --------> ->_->");
                return;
            }

            if (_press)
            {
                mAwardInfoCont = UtilG.Destory(mAwardInfoCont);
                // The tip is placed under mParent at mPosX, mPosY, which are the values from the
                // latest SetLongPress call, whichever sprite was pressed.
                mAwardInfoCont = RgCreator.CreateContainer(mParent, "mAwardInfoCont", mPosX, mPosY, 10, -600f);
                if (mHadPanel)
                {
                    // The panel goes on the tip's parent rather than on the tip container itself.
                    UIPanel _panel = mAwardInfoCont.parent.SetPanel(false);
                    _panel.depth = 20;
                    _panel.sortingOrder = 20;
                }
                RgSprite bg = RgCreator.CreateSprite(mAwardInfoCont, "internalNGUI/Atlas/Base/Base", "bg_36", 0, 0, 20);
                bg.SetStyle(UIBasicSprite.Type.Sliced);
                bg.SetWH(360, 134);
                // These placeholder texts remain visible only when a branch below returns before
                // overwriting them.
                RgLabel nameLabel = RgCreator.CreateText(mAwardInfoCont, "神秘宝箱", 0, 56, 30, 20, UIWidget.Pivot.Center, 0f, 4209818623u);
                RgLabel infoLabel = RgCreator.CreateText(mAwardInfoCont, "随机获得豪华礼品一件", 0, -22.2f, 30, 18, UIWidget.Pivot.Center, 0f, 4209818623u);
                infoLabel.Overflow = UILabel.Overflow.ShrinkContent;
                infoLabel.SetWH(332, 60);
                infoLabel.SpacingY = 5;
                // Branches are checked against mLongClickId in order. Each fixed id shows a
                // localized name and "name+count", so id 1004 with count 5 gives infoLabel
                // "name+5".
                if (mLongClickId == Pvptilie)
                {
                    string _name = Lang.inst().Get(1, 6);
                    nameLabel.Text = _name;
                    infoLabel.Text = _name + "+" + mCount;
                }
                else if (mLongClickId == JingjiHonor)
                {
                    string _name = Lang.inst().Get(2, 14);
                    nameLabel.Text = _name;
                    infoLabel.Text = _name + "+" + mCount;
                }
                else if (mLongClickId == Tili)
                {
                    string _name = Lang.inst().Get(1, 11);
                    nameLabel.Text = _name;
                    infoLabel.Text = _name + "+" + mCount;
                }
                else if (mLongClickId == Huanshen)
                {
                    string _name = Lang.inst().Get(1, 1);
                    nameLabel.Text = _name;
                    infoLabel.Text = _name + "+" + mCount;
                }
                else if (mLongClickId == Tongbi)
                {
                    string _name = Lang.inst().Get(1, 2);
                    nameLabel.Text = _name;
                    infoLabel.Text = _name + "+" + mCount;
                }
                else if (mLongClickId == FriendP)
                {
                    string _name = Lang.inst().Get(1, 3);
                    nameLabel.Text = _name;
                    infoLabel.Text = _name + "+" + mCount;
                }
                else if (mLongClickId >= 100000 && mLongClickId <= 999999)  // type pet
                {
                    // Ids from 100000 to 999999 are looked up as unit descriptions, showing the
                    // name and evaluate5 text.
                    RDUnitDescItem item = RDUnitDesc.GetUnitDesc(_id);
                    nameLabel.Text = item.name;
                    infoLabel.Text = item.evaluate5;
                }
               else if (mLongClickId >= 90000 && mLongClickId <= 99999)  // type rune
                {
                    // Rune ids split into two-digit fields, so 91203 gives runeIdx 3 and runeSet
                    // 12. Quality comes from mStar, taken from the pressed item's listener
                    // parameter.
                    RDRune rune = new RDRune();
                    rune.runeIdx = (RDRune.RuneIdx)(_id % 100);
                    rune.runeSet = (RDRune.RuneSet)(_id / 100 % 100);
                    rune.quality = (RDRune.RuneQuality)mStar;

                    nameLabel.Text = "御守";
                    infoLabel.Text = UtilText.RuneName(rune, true, false) ;
                }
                else
                {
                    // Any other id, including 0, is looked up as a plain item. A null result logs
                    // a warning and returns, leaving the tip on screen with its placeholder texts.
                    RDItem item = RDItem.GetById(_id);
                    if (item == null)
                    {
                        UtilG.LogWarning("This Item is null, The Item Id is " + _id);
                        return;
                    }
                    nameLabel.Text = item.name;
                    infoLabel.Text = item.desc;
                }
            }
            else
            {
                // The hide path only destroys the container and leaves the field holding its old
                // value. The next show destroys and replaces it.
                UtilG.Destory(mAwardInfoCont);
            }
        }

    }
}
