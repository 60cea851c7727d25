namespace BxGraphViewer2.DrawingEngine.Command {
	using System;

	/// <summary>
	/// Base for draw commands. It stores the sender and command type, and its public Action logs
	/// both at debug level before handing off to the subclass's DoAction.
	/// </summary>
	public abstract class ADrawCommand : IDrawCommand{
        #region protected
        protected string                    _Sender;
        protected EDrawCommandType          _Type;
        #endregion;

        #region メソッド
        // アクション
        protected abstract void DoAction(CCanvasHelperParam param);
        #endregion

        #region 構築・消滅
        // コンストラクタ
        public ADrawCommand(string sender, EDrawCommandType type) {
            _Sender     = sender;
            _Type       = type;
        }
        #endregion
	
        #region オーバーライド
        #region IDrawCommand メンバ

        public EDrawCommandType Type {
            get { return this._Type; }
        }

        public string Sender {
            get { return this._Sender; }
        }

        /// <summary>
        /// This is the entry point the helper thread calls. Subclasses change only DoAction, so
        /// every command is logged the same way before it runs.
        /// </summary>
        public void Action(CCanvasHelperParam param) {
            Program.Logger.Debug(String.Format("Sender={0}, Command={1}", _Sender, _Type.ToString()));
            DoAction(param);
        }
        #endregion
        #endregion

	}
}
