/*
 * Dialog form whose constructor only builds the designer-defined controls.
 */
using System.Windows.Forms;

namespace BxGraphViewer
{
	public partial class FormXAxis : Form
	{
		public FormXAxis()
		{
			InitializeComponent();
		}
	}
}
