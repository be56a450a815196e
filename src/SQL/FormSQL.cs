/*
 * Shows three editable filter lists and turns them, with a project number and a timings switch,
 * into an export query. Each list is read from and written to the stored settings through
 * GenerateSQL, and every change rebuilds its whole panel with UpdateOption, which entry controls
 * also call back through iSQL after a removal. The Generate button passes the current inputs to
 * GenerateSQL.SqlExportQuery and shows the text it returns.
 */
using System;
using System.Windows.Forms;

namespace IxreZa.SQL
{
    /// <summary>
    /// The main window: hosts the three filter lists and shows the export query for one project.
    /// </summary>
    public partial class FormSQL : Form, iSQL
    {
        #region Construction

        /// <summary>
        /// Fills the three lists from the saved settings.
        /// </summary>
        public FormSQL()
        {
            InitializeComponent();
            // Each panel starts from the stored list, so entries saved in an earlier run appear at
            // once.
            this.UpdateOption(GenerateSQL.Option.Taxon);
            this.UpdateOption(GenerateSQL.Option.Status);
            this.UpdateOption(GenerateSQL.Option.TK);
        }
        #endregion

        #region iSQL

        /// <summary>
        /// Builds the panel of this option again, one UserControlOption for each entry.
        /// </summary>
        public void UpdateOption(GenerateSQL.Option option)
        {
            FlowLayoutPanel panel = this.panelForOption(option);
            // Clearing first means a rebuild never shows an entry twice; the form passes itself to
            // each entry as the iSQL to call back.
            panel.Controls.Clear();
            foreach (string entry in GenerateSQL.OptionList(option))
                panel.Controls.Add(new UserControlOption(this, option, entry));
        }
        #endregion

        #region Options

        private FlowLayoutPanel panelForOption(GenerateSQL.Option option)
        {
            switch (option)
            {
                case GenerateSQL.Option.Status:
                    return this.flowLayoutPanelStati;
                case GenerateSQL.Option.Taxon:
                    return this.flowLayoutPanelTaxa;
                // Any value other than Status or Taxon falls to the TK panel.
                default:
                    return this.flowLayoutPanelTKs;
            }
        }

        /// <summary>
        /// An empty text adds nothing.
        /// </summary>
        private void addOption(GenerateSQL.Option option, TextBox textBox)
        {
            // Only a zero-length text is skipped; a text of spaces is passed on, and the box keeps
            // its text after adding.
            if (textBox.Text.Length == 0)
                return;
            GenerateSQL.AddOption(option, textBox.Text);
            this.UpdateOption(option);
        }

        private void buttonAddTaxon_Click(object sender, EventArgs e)
        {
            this.addOption(GenerateSQL.Option.Taxon, this.textBoxTaxon);
        }

        private void buttonAddStatus_Click(object sender, EventArgs e)
        {
            this.addOption(GenerateSQL.Option.Status, this.textBoxStatus);
        }

        private void buttonAddTK_Click(object sender, EventArgs e)
        {
            this.addOption(GenerateSQL.Option.TK, this.textBoxTK);
        }
        #endregion

        #region SQL

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            // The cast to int cannot overflow, since the control's maximum is int.MaxValue.
            this.textBoxQuery.Text = GenerateSQL.SqlExportQuery((int)this.numericUpDownProjectID.Value, this.checkBoxOptimize.Checked);
        }
        #endregion
    }
}
