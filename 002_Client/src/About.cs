/*
 * Shows a fixed About dialog whose one OK button accepts and cancels.
 */
using System.Windows.Forms;

namespace Client
{
	public partial class About : Form
	{
		public About()
		{
			InitializeComponent();
		}
	}
}
