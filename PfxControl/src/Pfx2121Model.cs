namespace PfxControl
{
	/// <summary>
	/// 恒温槽モデル。ControlCenter と Group が参照を持つだけで、まだ何も生成しない。
	/// </summary>
	public class Pfx2121Model
	{
	}
}
