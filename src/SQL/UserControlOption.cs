/*
 * Shows one saved filter entry as a label with a remove button: Status entries in red and Taxon
 * entries widened from 50 to 200 pixels. Clicking the button deletes the entry through
 * GenerateSQL.RemoveOption. It then calls UpdateOption for the same option kind on the iSQL passed
 * to the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxreZa.SQL
{
    public partial class UserControlOption : UserControl
    {
        #region Parameter
        private GenerateSQL.Option _Option;
        private string _DisplayText;
        private iSQL _iSQL;
        #endregion

        #region Construction

        public UserControlOption(iSQL iSQL, GenerateSQL.Option option, string Display)
        {
            InitializeComponent();
            _Option = option;
            _DisplayText = Display;
            _iSQL = iSQL;
            this.initControl();
        }
        #endregion

        #region GUI

        private void initControl()
        {
            this.labelDisplay.Text = _DisplayText;
            switch (_Option)
            {
                case GenerateSQL.Option.Status:
                    this.labelDisplay.ForeColor = Color.Red;
                    break;
                case GenerateSQL.Option.Taxon:
                    this.Width = 200;
                    break;
            }
        }
        #endregion

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The removal is saved first, so anything UpdateOption reads from the settings no
            // longer holds this entry.
            GenerateSQL.RemoveOption(_Option, _DisplayText);
            _iSQL.UpdateOption(_Option);
        }
    }
}
