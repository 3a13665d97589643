/*
 * ComboBox subclass adding MySelectedIndex, which starts at -1, plus a component container that
 * Dispose releases when disposing.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Bridge_Scorer
{
    public class C_MyCombobox : ComboBox
    {
        private IContainer components;

        /// <summary>
        /// Hidden keeps the Forms designer from writing MySelectedIndex into form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public int MySelectedIndex { get; set; } = -1;

        public C_MyCombobox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
