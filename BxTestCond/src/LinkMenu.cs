/*
 * Drives one context menu through a click-state sequence that connects two profiles of the
 * condition sequence with a link, or adds a jump from a profile. Each click point is passed to
 * NotifyMouse. Depending on CSts, the click either picks the source profile and shows the
 * link/jump menus, or picks the target profile and shows the in-condition menu. A click outside
 * any profile shows the delete menu instead. NotifyMenuString receives the text of each chosen
 * item: the first choice advances the state, and the second writes the Link into both profiles.
 * While IsJump is true, the next click on a sequence adds a Jump to the source profile instead,
 * and both methods share state held on Program.Condition.sequence and its DrawSequence.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using MelmeVo;
using ConditionModel;

namespace BxTestCond
{
    /// <summary>
    /// メニュー制御をするクラス

    /// </summary>
   

            public class LinkMenu
            {
                /// <summary>
                /// 選択したオブジェクトのメニュー文字列

                /// </summary>
                private string _MenuSelectString;
                /// <summary>
                /// Menu text chosen at the first stage, the out condition of the source profile; it
                /// is kept here because _MenuSelectString is overwritten by the second choice
                /// before the link is built.
                /// </summary>
                private string _MenuSelectStringFirst;

                /// <summary>
                /// Click state: None, then First once a source profile is clicked,
                /// FirstMenuSelected once its out condition is chosen, Second once a valid target
                /// is clicked, and None again after the link is written; an outside click or a
                /// refused target also returns it to None.
                /// </summary>
                private ClickState CSts;

                /// <summary>
                /// メニュー

                /// </summary>
                private ContextMenuStrip Menu;
                /// <summary>
                /// 選択したオブジェクトを保持する

                /// </summary>
                private SeqProf sp1, sp2;
                /// <summary>
                /// 選択したオブジェクトのトップメニューを保持する

                /// </summary>
                private ToolStripMenuItem[] menuTop;
                /// <summary>
                /// ジャンプのメニューを保持する

                /// </summary>
                private ToolStripMenuItem[] menuJump;
                /// <summary>
                /// アウトのメニューを保持する

                /// </summary>
                private ToolStripMenuItem[] menuOut;
                /// <summary>
                /// 削除のメニューを保持する

                /// </summary>
                private ToolStripMenuItem[] menuDeleat;
                /// <summary>
                ///　インのメニューを保持する

                /// </summary>
                private ToolStripMenuItem[] menuIn;

                /// <summary>
                /// Profile at sp1, set on the source click and read later by NotifyMenuString and
                /// by the target rules.
                /// </summary>
                private IProfile start;
                /// <summary>
                /// Profile at sp2 on the target click; its type decides which source type and
                /// out-condition pairs are refused.
                /// </summary>
                private IProfile end;
                /// <summary>
                /// When true, NotifyMouse treats the next click as a jump destination instead of
                /// running the link states; this class only ever clears it.
                /// </summary>
                public bool IsJump;

                /// <summary>
                /// Once the drawn sequence holds this many links (10 or more), the source click
                /// disables the link entry and all four out items.
                /// </summary>
                private const int LIMIT_LINK_COUNT = 10;
                /// <summary>
                /// Same cap for jumps, applied to the jump entry and its four items.
                /// </summary>
                private const int LIMIT_JUMP_COUNT = 10;

                /// <summary>
                /// コンストラクタ

                /// </summary>
                /// <param name="menu">メニューのオブジェクト</param>
                /// <param name="eventOut">アウトメニューのイベントハンドラ</param>
                /// <param name="eventJump">ジャンプメニューのイベントハンドラ</param>
                public LinkMenu(ContextMenuStrip menu, EventHandler eventOut, EventHandler eventJump)
                {

                    this.Menu = menu;
                    // The out and jump arrays have four slots and the in array three; each is
                    // filled in the order its LinkJumpData dictionary enumerates its keys, and the
                    // fixed indexes used later, such as menuOut[0] or menuJump[3], refer to that
                    // order.
                    menuOut = new ToolStripMenuItem[4];
                    int ii = 0;
                    foreach (String s in LinkJumpData.OutOutStringDic.Keys)
                    {
                        // Every out item is wired to the same eventOut handler, and every jump
                        // item below to eventJump.
                        menuOut[ii] = new ToolStripMenuItem(s, null, eventOut);
                        ii++;
                    }
                    menuJump = new ToolStripMenuItem[4];
                    ii = 0;
                    foreach (String s in LinkJumpData.JumpOutStringDic.Keys)
                    {
                        menuJump[ii] = new ToolStripMenuItem(s, null, eventJump);
                        ii++;
                    }
                    // Delete items get no click handler here; NotifyMouse toggles menuDeleat[0]
                    // and menuDeleat[2], while menuDeleat[1] is never disabled by this class.
                    menuDeleat = new ToolStripMenuItem[3];
                    menuDeleat[0] = new ToolStripMenuItem(msgtxt.Deleate);
                    menuDeleat[1] = new ToolStripMenuItem(msgtxt.DeleteAll);
                    menuDeleat[2] = new ToolStripMenuItem(msgtxt.Propaty);
                    menuIn = new ToolStripMenuItem[3];
                    ii = 0;
                    foreach (String s in LinkJumpData.InpOutStringDic.Keys)
                    {
                        // In items get no click handler; NotifyMenuString sets which of them are
                        // enabled, and they are shown on the target click.
                        menuIn[ii] = new ToolStripMenuItem(s);
                        ii++;
                    }

                    // The top menu nests the out items under the link entry and the jump items
                    // under the jump entry, so disabling a top entry blocks all its children.
                    menuTop = new ToolStripMenuItem[2];
                    menuTop[0] = new ToolStripMenuItem(msgtxt.LinkMenu, null, menuOut);
                    menuTop[1] = new ToolStripMenuItem(msgtxt.JumpMenu, null, menuJump);

                    // The menu starts in the source-selection view.
                    this.Menu.Items.Clear();
                    this.Menu.Items.AddRange(menuTop);

                    this.Menu.Enabled = true;

                }

                /// <summary>
                /// Receives the text of the chosen item; in First it records the out condition and
                /// prepares the in items, in Second it writes the link and falls back to the delete
                /// menu, and in other states it only stores the text.
                /// </summary>
                public void NotifyMenuString(String menu)
                {
                    _MenuSelectString = menu;
                    if (CSts == ClickState.First)
                    {
                        // A LAST_TIME out condition offers only the first in item; otherwise the
                        // source type picks one, charge sources enabling menuIn[1] and discharge
                        // sources menuIn[2], while other types leave all three off. E.g. a
                        // PROFILE_DIS_CP source with a MIN_VOLT choice enables only menuIn[2].
                        if (menu == msgtxt.LAST_TIME)
                        {
                            menuIn[0].Enabled = true;
                            menuIn[1].Enabled = false;
                            menuIn[2].Enabled = false;
                        }
                        else
                        {
                            menuIn[0].Enabled = false;
                            menuIn[1].Enabled = false;
                            menuIn[2].Enabled = false;

                            switch (start.GetProfileType())
                            {
                                case enumProfileType.PROFILE_CHG_CC:
                                case enumProfileType.PROFILE_CHG_CC_CV:
                                    menuIn[1].Enabled = true;
                                    break;
                                case enumProfileType.PROFILE_DIS_CC:
                                case enumProfileType.PROFILE_DIS_CP:

                                case enumProfileType.PROFILE_DIS_CC_CV:
                                case enumProfileType.PROFILE_DIS_CP_CV:
                                    menuIn[2].Enabled = true;
                                    break;
                            }
                        }
                        // The first choice is kept apart and published to DrawSequence with
                        // IsMenuActive set; the state then waits for the target click.
                        _MenuSelectStringFirst = menu;
                        Program.Condition.sequence.DrawSequence.MenuString = menu;
                        Program.Condition.sequence.DrawSequence.IsMenuActive = true;
                        CSts = ClickState.FirstMenuSelected;
                    }
                    else
                        if (CSts == ClickState.Second)
                        {
                            // sp2 is set only by a click, so while it is null nothing is written
                            // and the state stays Second.
                            if (sp2 != null)
                            {
                                if (!IsJump)
                                {
                                    // A link is written only when the target lies after the
                                    // source: a later sequence, or the same sequence at a higher
                                    // profile index. E.g. source (1,2) and target (1,3) pass, and
                                    // the second choice becomes the in-string and the first choice
                                    // the out-string.
                                    if (sp2.Seq > sp1.Seq || (sp2.Seq == sp1.Seq && sp2.Pro > sp1.Pro))
                                    {
                                        IProfile p1 = Program.Condition.sequence.seqNo[sp1.Seq].ProfileContainer[sp1.Pro].Profile;
                                        IProfile p2 = Program.Condition.sequence.seqNo[sp2.Seq].ProfileContainer[sp2.Pro].Profile;
                                        SetInOutString(p2, p1, _MenuSelectString, _MenuSelectStringFirst);
                                    }
                                    else
                                    {
                                        Program.Condition.sequence.seqNo[sp1.Seq].ProfileContainer[sp1.Pro].Profile.OutString = "";
                                    }
                                }



                                // Whether or not a link was written, as also in jump mode, the
                                // menu returns to the delete view and the state to None.
                                this.Menu.Items.Clear();
                                this.Menu.Items.AddRange(menuDeleat);
                                CSts = ClickState.None;
                            }
                        }
                }

                /// <summary>
                ///マウスポイントのオブジェクトが何であるかを判定（メニュー作成用)

                /// </summary>
                /// <param name="p">マウスポイント</param>
                public void NotifyMouse(Point p)
                {



                    // In jump mode the click picks the destination: each sequence whose area
                    // contains the point yields sp2 from GetSeq, and a Jump carrying the
                    // remembered menu text is added to the source profile at sp1.
                    if (IsJump)
                    {
                        for (int i = 0; i < Program.Condition.sequence.seqNo.Count; i++)
                        {
                            if (Program.Condition.sequence.seqNo[i].IsInnerSeq(p))
                            {
                                sp2 = Program.Condition.sequence.DrawSequence.GetSeq(p);
                                IProfile p1 = Program.Condition.sequence.seqNo[sp1.Seq].ProfileContainer[sp1.Pro].Profile;
                                SetJumpSeq(p1, this._MenuSelectString);

                                IsJump = false;
                            }
                        }

                        // Jump mode ends with the state at None whether or not a sequence was hit.
                        CSts = ClickState.None;
                    }
                    else {

                        // IsInner tells whether the point lies on a profile; a miss resets the
                        // state to None first, so the branch below then takes its delete-menu
                        // path.
                        bool IsInner = Program.Condition.sequence.DrawSequence.IsInner(p);

                        if (!IsInner)
                        {
                            CSts = ClickState.None;
                            Menu.Enabled = true;
                            Menu.Items.Clear();
                            Menu.Items.AddRange(menuDeleat);


                        }

                            // In None or First, a click on a profile restarts the connection with
                            // that profile as source, replacing any earlier source.
                            if (CSts == ClickState.None || CSts == ClickState.First)
                            {

                                if (IsInner)
                                {
                                    sp1 = Program.Condition.sequence.DrawSequence.GetSeqProf(p);
                                    CSts = ClickState.First;

                                    Menu.Items.Clear();
                                    Menu.Items.AddRange(menuTop);

                                    // 連携或はジャンプが10件以上の場合は、以下の制御をする。

                                    List<Link> liLink = Program.Condition.sequence.DrawSequence.GetLink();
                                    // The link cap is applied before the source-type rules below,
                                    // so those rules can still turn an out item or the whole menu
                                    // off afterwards.
                                    if (liLink.Count >= LIMIT_LINK_COUNT)
                                    {
                                        // 連携登録が出来ないようにする。
                                        menuTop[0].Enabled = false;

                                        for (int i = 0; i < 4; i++)
                                        {
                                            menuOut[i].Enabled = false;
                                        }
                                    }
                                    else
                                    {
                                        // 連携登録が出来るようにする。
                                        menuTop[0].Enabled = true;

                                        for (int i = 0; i < 4; i++)
                                        {
                                            menuOut[i].Enabled = true;
                                        }
                                    }


                                    this.Menu.Enabled = true;
                                    start = Program.Condition.sequence.seqNo[sp1.Seq].ProfileContainer[sp1.Pro].Profile;


                                    // Source-type rules: charge sources cannot use menuOut[1], and
                                    // discharge sources cannot use menuOut[0]. Pause, CV
                                    // characteristic and pattern profiles disable the whole menu,
                                    // so they cannot act as a source.
                                    switch (start.GetProfileType())
                                    {

                                        case enumProfileType.PROFILE_CHG_CC:
                                        case enumProfileType.PROFILE_CHG_CC_CV:
                                            menuOut[1].Enabled = false;
                                            break;
                                        case enumProfileType.PROFILE_DIS_CC:
                                        case enumProfileType.PROFILE_DIS_CP:
                                        case enumProfileType.PROFILE_DIS_CC_CV:
                                        case enumProfileType.PROFILE_DIS_CP_CV:
                                            menuOut[0].Enabled = false;
                                            break;
                                        case enumProfileType.PROFILE_PAUSE:
                                        case enumProfileType.PROFILE_CV_CHARACT:
                                        case enumProfileType.PROFILE_PATTERN:
                                            this.Menu.Enabled = false;
                                            break;

                                    }


                                    // 連携或はジャンプが10件以上の場合は、以下の制御をする。

                                    List<Jump> liJump = Program.Condition.sequence.DrawSequence.GetJump();

                                    // Jump cap; below it, all four jump items are re-enabled
                                    // before the per-profile check that follows.
                                    if (liJump.Count >= LIMIT_JUMP_COUNT)
                                    {
                                        // ジャンプ登録が出来ないようにする。
                                        menuTop[1].Enabled = false;

                                        for (int i = 0; i < 4; i++)
                                        {
                                            menuJump[i].Enabled = false;
                                        }


                                    }
                                    else
                                    {
                                        // ジャンプ登録が出来るようにする。
                                        menuTop[1].Enabled = true;

                                        for (int i = 0; i < 4; i++)
                                        {
                                            menuJump[i].Enabled = true;
                                        }
                                    }

                                    // Each result kind can be registered once per source: an
                                    // existing jump with MAX_VOLT, MIN_VOLT or MAX_TIME disables
                                    // item 0, 1 or 2, and any other result string disables item 3.
                                    if (start.Jumpes.Count > 0)
                                    {
                                        for (int i = 0; i < start.Jumpes.Count; i++)
                                        {
                                            string s = start.Jumpes[i].ResultString;
                                            if (s == msgtxt.MAX_VOLT)
                                            {
                                                menuJump[0].Enabled = false;
                                            }
                                            else if (s == msgtxt.MIN_VOLT)
                                            {
                                                menuJump[1].Enabled = false;
                                            }
                                            else if (s == msgtxt.MAX_TIME)
                                            {
                                                menuJump[2].Enabled = false;
                                            }
                                            else
                                            {
                                                menuJump[3].Enabled = false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Outside click: the delete menu is shown, with its items
                                    // enabled according to whichever link or jump is currently
                                    // active.
                                    this.Menu.Enabled = true;
                                    this.Menu.Items.Clear();
                                    this.Menu.Items.AddRange(menuDeleat);
                                    //連携一覧の取得

                                    List<Link> liLink = Program.Condition.sequence.DrawSequence.GetLink();

                                    //ジャンプ一覧の取得

                                    List<Jump> liJump = Program.Condition.sequence.DrawSequence.GetJump();


                                    //選択メニューに　削除メニューを表示するかどうか

                                    bool isActiveLink = false;
                                    bool isActiveJump = false;
                                    for (int i = 0; i < liLink.Count; i++)
                                    {
                                        if (liLink[i].ActiveLink)
                                        {
                                            isActiveLink = true;
                                        }

                                    }
                                    for (int i = 0; i < liJump.Count; i++)
                                    {
                                        if (liJump[i].ActiveLink)
                                        {
                                            isActiveJump = true;
                                        }
                                    }




                                    // With neither active, delete and property are off; an active
                                    // jump, even alongside an active link, turns delete on and
                                    // property off; an active link alone turns both on.
                                    if (!isActiveLink && !isActiveJump)
                                    {
                                        this.menuDeleat[0].Enabled = false;
                                        this.menuDeleat[2].Enabled = false;
                                    }
                                    else
                                        if (isActiveJump)
                                        {
                                            this.menuDeleat[0].Enabled = true;
                                            this.menuDeleat[2].Enabled = false;
                                        }
                                        else
                                        {
                                            this.menuDeleat[0].Enabled = true;
                                            this.menuDeleat[2].Enabled = true;
                                        }
                                }
                            }
                            else
                                if (CSts == ClickState.FirstMenuSelected)
                                {
                                    // In FirstMenuSelected, a click on a profile is a target
                                    // candidate, and rule_Judge becomes true when the source type
                                    // and first choice forbid it.
                                    if (IsInner)
                                    {

                                        //­2→１ベースへの接続はできない

                                        //­2,1ベースへは接続できない

                                        //­制御プロファイルから非制御プロファイルには接続できない

                                        sp2 = Program.Condition.sequence.DrawSequence.GetSeqProf(p);
                                        bool rule_Judge = false;
                                        end = Program.Condition.sequence.seqNo[sp2.Seq].ProfileContainer[sp2.Pro].Profile;

                                        // A CHG_CC target refuses discharge sources whose out
                                        // condition was MIN_VOLT or LAST_VOLT, and CV targets
                                        // refuse those two from any source. DIS_CC and DIS_CP
                                        // targets refuse charge sources with them, PAUSE accepts
                                        // any source, and every other type is refused. E.g. a
                                        // DIS_CC source with MIN_VOLT onto a CHG_CC target is
                                        // refused.
                                        switch (end.GetProfileType())
                                        {
                                            case enumProfileType.PROFILE_CHG_CC:
                                                switch (start.GetProfileType())
                                                {
                                                    case enumProfileType.PROFILE_DIS_CC:
                                                    case enumProfileType.PROFILE_DIS_CP:
                                                    case enumProfileType.PROFILE_DIS_CC_CV:
                                                    case enumProfileType.PROFILE_DIS_CP_CV:
                                                        if (this._MenuSelectStringFirst == msgtxt.MIN_VOLT || this._MenuSelectStringFirst == msgtxt.LAST_VOLT)
                                                        {
                                                            rule_Judge = true;
                                                        }
                                                        break;
                                                }
                                                break;

                                            case enumProfileType.PROFILE_CHG_CC_CV:
                                            case enumProfileType.PROFILE_DIS_CC_CV:
                                            case enumProfileType.PROFILE_DIS_CP_CV:


                                                if (this._MenuSelectStringFirst == msgtxt.MIN_VOLT || this._MenuSelectStringFirst == msgtxt.LAST_VOLT)
                                                {

                                                    rule_Judge = true;
                                                }
                                                break;

                                            case enumProfileType.PROFILE_DIS_CC:
                                            case enumProfileType.PROFILE_DIS_CP:

                                                switch (start.GetProfileType())
                                                {
                                                    case enumProfileType.PROFILE_CHG_CC:
                                                    case enumProfileType.PROFILE_CHG_CC_CV:
                                                        if (this._MenuSelectStringFirst == msgtxt.MIN_VOLT || this._MenuSelectStringFirst == msgtxt.LAST_VOLT)
                                                        {

                                                            rule_Judge = true;
                                                        }
                                                        break;
                                                }
                                                break;


                                            case enumProfileType.PROFILE_PAUSE:

                                                break;
                                            default:

                                                rule_Judge = true;
                                                break;
                                        }
                                        this.Menu.Items.Clear();

                                        // The in menu is shown even for a refused target, but then
                                        // with all three items disabled.
                                        this.Menu.Items.AddRange(menuIn);

                                        //連動するプロファイルを逆方向でのリンクの防止する

                                        if (sp1.Seq > sp2.Seq || (sp1.Seq == sp2.Seq && sp1.Pro >= sp2.Pro) || rule_Judge)
                                        {
                                            // Refused when the target is not strictly after the
                                            // source, or when a type rule matched. E.g. source
                                            // (2,0) with target (1,5) is refused, and so is
                                            // clicking the source itself.
                                            for (int i = 0; i < 3; i++)
                                            {
                                                menuIn[i].Enabled = false;
                                            }
                                            CSts = ClickState.None;



                                        }
                                        else
                                        {
                                            // Accepted: the in items keep the enablement set by
                                            // NotifyMenuString, and the next NotifyMenuString call
                                            // builds the link.
                                            CSts = ClickState.Second;
                                        }
                                    }
                                    else
                                    {
                                        CSts = ClickState.None;
                                    }

                                }
                    }
                    //1.2.9.0 NotifyMouseMoveのInvalidateが非同期で実行されるのでクリアをここに追加
                    Program.Condition.sequence.DrawSequence.StsMenuActive = false;
                    // The click point is stored on DrawSequence on every path, jump mode included.
                    Program.Condition.sequence.DrawSequence.MousePointX = p.X;
                    Program.Condition.sequence.DrawSequence.MousePointY = p.Y;



                }

                /// <summary>
                /// Builds a Jump whose constructor gets the destination sp2 first and the source
                /// sp1 second. It is tagged with the chosen result text and appended to the
                /// profile's Jumpes list, which the source click reads to disable repeated result
                /// kinds.
                /// </summary>
                private void SetJumpSeq(IProfile prof, String s)
                {
                    Jump l = new Jump(this.sp2, this.sp1);
                    l.ResultString = s;
                    prof.AddJump(l);
                }

                /// <summary>
                /// Creates one Link from sp1 to sp2 and attaches it to both ends: prof, the target,
                /// holds it as Link, and baseProf, the source, holds it as LinkOut.
                /// </summary>
                private void SetInOutString(IProfile prof, IProfile baseProf, String inSting, String outString)
                {
                    // The link receives Clone() results of the positions rather than the sp1 and
                    // sp2 objects that later clicks reassign.
                    Link l = new Link(this.sp1.Clone(), this.sp2.Clone());
                    l.InString = inSting;
                    l.OutString = outString;
                    prof.Link = l;

                    baseProf.LinkOut = l;

                    // Every new link starts with Mag set to "1.0".
                    l.Mag = "1.0";

                }

                /// <summary>
                /// メニュー文字列

                /// </summary>
                public String MenuSelectString
                {
                    // Plain access to the selected text; setting it here neither advances CSts nor
                    // changes the menu, unlike NotifyMenuString.
                    get
                    {
                        return _MenuSelectString;
                    }
                    set
                    {
                        _MenuSelectString = value;
                    }
                }
            }
    }
