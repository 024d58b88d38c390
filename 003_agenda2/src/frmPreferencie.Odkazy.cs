/*
 * Event handlers of the preferences form. Most link labels call Tools.UkazStrankuPomocSkolyOrg
 * with a relative help path, and each handler differs only in that path. One checkbox shows or
 * hides the attendance group. Another checkbox asks for confirmation before it may stay ticked.
 */
using System;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Summary description for frmPreferencie.
	/// </summary>
	public partial class frmPreferencie : System.Windows.Forms.Form
	{
		private void linkHelpTlacitMenoUcitelRiaditel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/zaklady-nastavenia#nastavenia-suhlas");
		}


		private void linkHelpVysvedceniaAutomatika_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/vysviedcenia-automatika");
		}

		private void linkHlavicka_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/nastavenia/#nastavenia-hlavicka");
		}

		private void linkUvodnyPohlad_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/rychly-start/zakitavame-priecinky/uvodny-pohlad");
		}

		private void linkPomocZnamkyBodyPercenta_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/hodnotenie-znamky/znamky-body-percenta/");
		}

		private void checkPouzivaSaPrax_CheckedChanged(object sender, System.EventArgs e)
		{
			// The group's visibility simply mirrors the checkbox on every change, with no
			// initialization guard.
			groupDochadzkaTeoriaPraxSpolu.Visible = checkPouzivaSaPrax.Checked;
		}

		private void linkTeoriaPrax_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/dochadzka/prax/");
		}


		private void linkPomocKlient_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/klientske-nastavenia/");
		}

		private void linkSkupiny_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/skupiny/");
		}

		private void linkPomocQR_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Tools.UkazStrankuPomocSkolyOrg("/prirucka/hodnotenie/zadavanie-znamok/#qr-citacka");
		}

		private void checkZnamkovaniePovolitAgendaPriebezne_CheckedChanged(object sender, System.EventArgs e)
		{
			// Returns without any prompt until m_bInitialized is true, so only changes after that
			// point reach the confirmation.
			if (!m_bInitialized)
				return;
			// Only ticking the box is confirmed; unticking it passes without a question.
			if (checkZnamkovaniePovolitAgendaPriebezne.Checked)
			{
				// The question box is Yes/No/Cancel with the second button as default, so pressing
				// Enter chooses No and unticks the box.
				DialogResult dr = evberaMessageBox.Show(this,
					"Priebežne zadávané známky odporúčame zadávať prostredníctvom internetovej žiackej knižky. " +
					"Získate množstvo výhod, ktoré zadávanie cez program evbeRaAgenda neposkytuje:\r\n" +
					"\r\n" +
					" * možnosť zadávať známky nielen do mesiacov, ale aj do dní, polroku, ...\r\n" +
					" * možnosť používať kategórie hodnotení\r\n" +
					" * možnosť vytvárať vlastné skupiny žiakov pre hodnotenia\r\n" +
					" * možnosť okamžitej notifikácie učiteľa / žiaka / rodiča\r\n" +
					"\r\n" +
					"Chcete napriek tomu povoliť zadávanie priebežných známok aj prostredníctvom programu evbeRaAgenda, pre ktoré sa tieto výhody nebudú dať uplatniť?",
					"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				// No, Cancel or closing the box all untick it. Setting Checked to false raises
				// CheckedChanged again, but that pass skips the prompt because Checked is now
				// false.
				if (dr != DialogResult.Yes)
					checkZnamkovaniePovolitAgendaPriebezne.Checked = false;
			}
		}
	}
}
