/*
 * Shows two rows, a 2 mV signal and no input signal, each with a combo cell offering empty, Pass
 * or Fail. The selected row sets Amplitude, and saving, loading and clearing go to shared table
 * helpers.
 */
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_YY_0782_51_106_5 : UserControl, ITestSettingViewer
	{
		public TestSettingViewer_YY_0782_51_106_5()
		{
			this.InitializeComponent();
			this.dataGridView.Rows.Add(new object[]
			{
				"2 mV"
			});
			this.dataGridView.Rows.Add(new object[]
			{
				"不输入信号"
			});
		}

		public int Amplitude
		{
			get
			{
				// Row 0, "2 mV", gives 2, and any other row gives 0. CurrentCell is read without a
				// null check, so a cell must be current.
				if (this.dataGridView.CurrentCell.RowIndex == 0)
				{
					return 2;
				}
				return 0;
			}
		}

		public void RecalculateLayout()
		{
			int height = this.dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow row in this.dataGridView.Rows)
			{
				height += row.Height;
			}
			// The header plus both rows plus 2, so a 25-pixel header and two 24-pixel rows give
			// 75.
			this.Height = height + 2;
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			return this.SaveTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot, null);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			return this.LoadTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot);
		}

		public void ClearAll()
		{
			this.dataGridView.ClearTestResultTable1();
		}

		public void CheckLicense()
		{
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}
	}
}
