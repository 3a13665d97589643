/*
 * Settings page that only shows a label saying settings are unsupported.
 */
using System.Windows.Forms;

namespace Bridge_Scorer
	{
	public partial class UC_NoSettings : UserControl
		{
		public UC_NoSettings ( )
			{
			InitializeComponent ();
			}
		}
	}
