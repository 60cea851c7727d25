/*
 * A host exposes this to life graph drawing: plot size, whether data exists, base colors, each
 * column's color, line style and caption, and layout constants.
 */
using System.Drawing;
using ResultModel;
using MelmeVo;

namespace BxGraphViewer.Life
{
    public interface IUiBase
	{
		float LifeHeight { get; }
		float LifeWidth { get; }

		bool HasData { get; }

		Color BaseColor { get; }
		Color AxisColor { get; }
		Color GridColor { get; }

		Color GetColor( SelectedColumn sc );
		LineCustomData GetLineCustomData( SelectedColumn sc );

        string GetSelectedColumnCaption( SelectedColumn sc );

		LifeConst LifeConst { get; }
		UserDefineInfo UserDefInfo { get; set; }
	}
}
