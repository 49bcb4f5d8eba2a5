// Stand-in for DevExpress.XtraCharts.Wizard.ChartWizard (DevExpress WinForms suite): a plain dialog
// that sets the chart's view type, series member, argument member and value members.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraCharts.Wizard
{
    public partial class ChartWizard : Form
    {
        readonly ChartControl chart;
        readonly ComboBox viewType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        readonly ComboBox series = new ComboBox { Dock = DockStyle.Fill };
        readonly ComboBox argument = new ComboBox { Dock = DockStyle.Fill };
        readonly TextBox values = new TextBox { Dock = DockStyle.Fill };

        public ChartWizard(ChartControl chart)
        {
            this.chart = chart;
            Text = "Chart Wizard";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(400, 170);

            viewType.Items.AddRange(Enum.GetNames(typeof(ViewType)));
            viewType.SelectedItem = chart.SeriesTemplate.ViewType.ToString();
            series.Items.Add("");
            foreach (PropertyDescriptor field in ListBindingHelper.GetListItemProperties(chart.DataSource))
            {
                series.Items.Add(field.Name);
                argument.Items.Add(field.Name);
            }
            series.Text = chart.SeriesDataMember;
            argument.Text = chart.SeriesTemplate.ArgumentDataMember;
            values.Text = string.Join(", ", chart.SeriesTemplate.ValueDataMembers);

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, "View type:", viewType);
            AddRow(table, "Series field:", series);
            AddRow(table, "Argument field:", argument);
            AddRow(table, "Value fields (comma separated):", values);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Apply();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
            Controls.Add(buttons);
        }

        static void AddRow(TableLayoutPanel table, string caption, Control editor)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(editor);
        }

        /// <summary>
        /// Only the view type and the data members are applied; the appearance, titles, legend and
        /// diagram settings that the DevExpress wizard pages also edit stay unchanged.
        /// </summary>
        void Apply()
        {
            chart.SeriesTemplate.ViewType = (ViewType)Enum.Parse(typeof(ViewType), (string)viewType.SelectedItem);
            chart.SeriesDataMember = series.Text.Trim() == "" ? null : series.Text.Trim();
            chart.SeriesTemplate.ArgumentDataMember = argument.Text.Trim() == "" ? null : argument.Text.Trim();
            chart.SeriesTemplate.ValueDataMembers.Clear();
            foreach (string member in values.Text.Split(','))
                if (member.Trim() != "") chart.SeriesTemplate.ValueDataMembers.Add(member.Trim());
            chart.Invalidate(true);
        }
    }
}
