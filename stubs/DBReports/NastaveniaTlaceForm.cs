// Stand-in for the print settings of the DBReports control's form view ("Options"): the printer and
// the shift of the printed page (for printing onto pre-printed forms), used by its next prints.
namespace DBReportsStub
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	internal class NastaveniaTlaceForm : Form
	{
		private readonly ComboBox comboTlaciaren = new ComboBox();
		private readonly NumericUpDown numPosunX = new NumericUpDown();
		private readonly NumericUpDown numPosunY = new NumericUpDown();

		public NastaveniaTlaceForm(string tlaciaren, decimal posunX, decimal posunY)
		{
			Text = "Nastavenia tlače";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 170);

			Controls.Add(new Label { Text = "Tlačiareň:", Location = new Point(12, 15), AutoSize = true });
			comboTlaciaren.Name = "comboTlaciaren";
			comboTlaciaren.DropDownStyle = ComboBoxStyle.DropDownList;
			comboTlaciaren.SetBounds(130, 12, 218, 21);
			foreach (string t in PrinterSettings.InstalledPrinters)
				comboTlaciaren.Items.Add(t);
			comboTlaciaren.SelectedItem = tlaciaren;
			Controls.Add(comboTlaciaren);

			Controls.Add(new Label { Text = "Posun vpravo (mm):", Location = new Point(12, 50), AutoSize = true });
			numPosunX.Name = "numPosunX";
			Controls.Add(Cislo(numPosunX, 47, posunX));
			Controls.Add(new Label { Text = "Posun nadol (mm):", Location = new Point(12, 85), AutoSize = true });
			numPosunY.Name = "numPosunY";
			Controls.Add(Cislo(numPosunY, 82, posunY));

			Button ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
			ok.SetBounds(182, 130, 80, 26);
			Button zrus = new Button { Name = "btnCancel", Text = "Zrušiť", DialogResult = DialogResult.Cancel };
			zrus.SetBounds(268, 130, 80, 26);
			Controls.Add(ok);
			Controls.Add(zrus);
			AcceptButton = ok;
			CancelButton = zrus;
		}

		private static NumericUpDown Cislo(NumericUpDown n, int y, decimal hodnota)
		{
			n.SetBounds(130, y, 80, 21);
			n.Minimum = -50;
			n.Maximum = 50;
			n.DecimalPlaces = 1;
			n.Value = hodnota;
			return n;
		}

		public string Tlaciaren { get { return comboTlaciaren.SelectedItem as string; } }
		public decimal PosunX { get { return numPosunX.Value; } }
		public decimal PosunY { get { return numPosunY.Value; } }
	}
}
