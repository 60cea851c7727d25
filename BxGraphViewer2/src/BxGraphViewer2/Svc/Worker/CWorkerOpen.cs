/*
 * Opens a project file in stages on a worker thread; the base class is given the stage count, and
 * each DoWork call handles the stage held in _Progress. The start stage shows its message and
 * records the file in the history. The DBOpen stage loads the file as LifeData into the service
 * and rejects it when its model ID is not found in IDTable's ClIDes. The MakeTreeView stage fills
 * the tree view, builds the profile list from the node count, resets the cycle number, sets units,
 * and reads the nominal volume and mass into the graph's capacity units. It relies on the project
 * that DBOpen stored.
 */
using System;
using System.Windows.Forms;
using MelmeVo;

namespace BxGraphViewer2.Svc.Worker
{
    /// <summary>
    /// プロジェクトを開く処理の段階. _End が段階数.
    /// </summary>
    public enum EWorkerOpenProgress
    {
        _Start,
        DBOpen,
        MakeTreeView,
        /// <summary>
        /// _End equals 3, the number of stages before it, so any new stage must be added above it.
        /// </summary>
        _End,
    }

    /// <summary>
    /// プロジェクトを開くワーカスレッド
    /// </summary>
    public class CWorkerOpen : AWorker
    {
        #region field and properties
        CGVSvc _Svc; // サービス本体
        string _FileName; // ファイル名
        TreeView _TreeView; // ツリービュー
        #endregion
        #region constructors and destructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="svc">サービス本体</param>
        /// <param name="fileName">ファイル名</param>
        /// <param name="view">ツリービュー</param>
        public CWorkerOpen(CGVSvc svc, string fileName, TreeView view)
            : base((int)EWorkerOpenProgress._End)
        {
            _Svc = svc;
            _FileName = fileName;
            _TreeView = view;
        }
        #endregion
        #region public methods
        /// <summary>
        /// 開くワーカを起動する
        /// </summary>
        protected override void DoWork()
        {
            // 処理内容
            switch ((EWorkerOpenProgress)_Progress)
            {
                case EWorkerOpenProgress._Start:
                    SetProgressMsg(msgtxt.STR_PRG_OPEN_0);
                    // The file is added to the history before the database is opened, so a later
                    // stage that fails does not undo the entry.
                    _Svc.Settings.History.Add(_FileName);
                    break;
                // The project is assigned before the model check, so when the check throws,
                // CurrentProject already holds the rejected file.
                case EWorkerOpenProgress.DBOpen:
                    SetProgressMsg(msgtxt.STR_PRG_OPEN_1);
                    // データベースファイルを開く
                    _Svc.CurrentProject = new ResultModel.LifeData(_FileName, _Svc.DbE);
                    // モデルIDの整合性が不正
                    if (!IDTable.Singleton.ClIDes.
                        ContainsKey(_Svc.CurrentProject.condition.ModelID))
                    {
                        // エラー
                        throw new Exception(string.Format(
                            MelmeVo.msgtxt.WarnModelIdNotFoundError,
                            _Svc.CurrentProject.condition.ModelID));
                    }
                    break;
                case EWorkerOpenProgress.MakeTreeView:
                    SetProgressMsg(msgtxt.STR_PRG_OPEN_2);
                    // Treeの作成
                    int _counter = _Svc.CurrentProject.MakeTreeNode(_TreeView);
                    // The node count returned by MakeTreeNode is passed on to CreateProfileList.
                    _Svc.CreateProfileList(_counter);
                    // サイクル番号を0に戻す
                    _Svc.CycleNo = 0;
                    _Svc.CurrentProject.condition.SetUnit(false, false, true);
                    // float.Parse uses the current culture and throws on text that is not a
                    // number, which ends this stage with an exception.
                    _Svc.Settings.GraphSettings.GraphCommon.CapacityUnitVolume =
                        float.Parse(_Svc.CurrentProject.condition.general.nominal.sVolume);
                    _Svc.Settings.GraphSettings.GraphCommon.CapacityUnitMass =
                        float.Parse(_Svc.CurrentProject.condition.general.nominal.sMass);
                    break;
                // _End and any value outside the enum do nothing.
                default:
                    break;
            }
        }
        #endregion
    }
}
