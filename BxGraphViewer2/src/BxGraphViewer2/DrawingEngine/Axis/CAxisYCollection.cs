/*
 * Holds one Y axis for each of the four slots Y1 to Y4 and gives access by slot number, plus live
 * views of the slot keys and axes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BxGraphViewer2.DrawingEngine.Axis
{
	public class CAxisYCollection
	{
		protected Dictionary<EAxisYNum, IAxisY> _Collection;

		/// <summary>
		/// All four slots are filled here, null arguments included, so reading Y1 to Y4 never
		/// throws, and the setter only replaces the axis in an existing slot.
		/// </summary>
		public CAxisYCollection(IAxisY y1, IAxisY y2, IAxisY y3, IAxisY y4)
		{
			_Collection = new Dictionary<EAxisYNum,IAxisY>();
			_Collection.Add(EAxisYNum.Y1, y1);
			_Collection.Add(EAxisYNum.Y2, y2);
			_Collection.Add(EAxisYNum.Y3, y3);
			_Collection.Add(EAxisYNum.Y4, y4);
		}

		/// <summary>
		/// 指定キーのアイテムをセットもしくは取り出す
		/// </summary>
		/// <param name="key">キー</param>
		/// <returns>アイテム</returns>
		public IAxisY this[EAxisYNum key]
		{
			get { return _Collection[key]; }
			set { _Collection[key] = value; }
		}

		/// <summary>
		/// 全てのキーを返す
		/// </summary>
		public Dictionary<EAxisYNum, IAxisY>.KeyCollection Keys
		{
			get { return _Collection.Keys; }
		}

		/// <summary>
		/// 全てのアイテムを返す
		/// </summary>

		public Dictionary<EAxisYNum, IAxisY>.ValueCollection Values
		{
			get { return _Collection.Values; }
		}

	}
}
