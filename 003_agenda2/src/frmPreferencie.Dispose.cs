/*
 * Releases the preferences form's resources when it is disposed. On an explicit dispose, it first
 * detaches the form's own handlers from the LinkClicked, CheckedChanged and Click events of its
 * controls, then disposes the designer's component container, and finally hands off to the Form
 * base class. The detaching runs before anything is disposed, while every control field still
 * refers to a live control. When disposing is false, only the base class runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace agenda2
{
    public partial class frmPreferencie : System.Windows.Forms.Form
    {


        #region Windows Form Designer generated code

        /// <summary>
        /// Follows the standard dispose pattern: true means a caller is disposing explicitly and
        /// managed objects may be touched; false means only the base cleanup should run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members such as controls and the container are touched only in this branch,
            // because on the false path they may already have been collected.
            if (disposing)
            {
                // Each removal builds a new delegate for the same target and method, which
                // compares equal to the one that was attached, so that one is removed; if it was
                // never attached, the event is left unchanged.
                this.linkPopisZnamkovanie.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopisZnamkovanie_LinkClicked);
                this.linkPopisPriemery.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPopisPriemery_LinkClicked);
                this.linkPomocTlacPolrok.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocTlacPolrok_LinkClicked);
                this.linkPomocInventarCena.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocInventarCena_LinkClicked);
                this.linkPomocProxy.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocProxy_LinkClicked);
                this.linkPomocHTTPS.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocHTTPS_LinkClicked);
                this.linkHelpOslobodenyNeabsolvoval.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpOslobodenyNeabsolvoval_LinkClicked);
                this.linkHelpVysvedcenieObcianstvo.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpVysvedcenieObcianstvo_LinkClicked);
                this.linkHelpDochadzka16.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpDochadzka16_LinkClicked);
                this.linkHelpVysvedceniePredmetVelkePismeno.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpVysvedceniePredmetVelkePismeno_LinkClicked);
                this.linkHelpVysvedcenieSpravanieSlovneSlovom.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpVysvedcenieSpravanieSlovneSlovom_LinkClicked);
                this.linkPomocMultiSkola.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocMultiSkola_LinkClicked);
                this.linkHelpTlacitMenoUcitelRiaditel.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpTlacitMenoUcitelRiaditel_LinkClicked);
                this.linkHelpVysvedceniaAutomatika.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpVysvedceniaAutomatika_LinkClicked);
                this.linkUvodnyPohlad.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUvodnyPohlad_LinkClicked);
                this.linkHlavicka.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHlavicka_LinkClicked);
                this.linkPomocZnamkyBodyPercenta.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocZnamkyBodyPercenta_LinkClicked);
                this.linkPomocKlient.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomocKlient_LinkClicked);
                // The checkbox handlers come after the link handlers; the order among these
                // removals does not matter, since each one touches only its own control's event.
                this.checkObaPolroky.CheckedChanged -= new System.EventHandler(this.checkObaPolroky_CheckedChanged);
                this.checkPouzivaSaPrax.CheckedChanged -= new System.EventHandler(this.checkPouzivaSaPrax_CheckedChanged);
                this.checkVyskrtavatDolozku.CheckedChanged -= new System.EventHandler(this.checkVyskrtavatDolozku_CheckedChanged);
                this.checkProspelSpomlckami.CheckedChanged -= new System.EventHandler(this.checkProspelSpomlckami_CheckedChanged);
                // Both grading-permission checkboxes share one handler, so it has to be removed
                // from each control separately.
                this.checkZnamkovaniePovolitBody.CheckedChanged -= new System.EventHandler(this.znamkovaniePovolitTyp_CheckedChanged);
                this.checkZnamkovaniePovolitZnamky.CheckedChanged -= new System.EventHandler(this.znamkovaniePovolitTyp_CheckedChanged);
                // Likewise, the two preference radio buttons share a single handler, and each
                // subscription is detached on its own.
                this.radioZnamkovanieBody.CheckedChanged -= new System.EventHandler(this.znamkovanieUsprednostnenie_CheckedChanged);
                this.radioZnamkovanieZnamky.CheckedChanged -= new System.EventHandler(this.znamkovanieUsprednostnenie_CheckedChanged);
                // Three radio buttons feed the same print-option handler; every one of them must
                // be detached for none of them to keep a reference to the form.
                this.radioTlacPolrokVyskrtajVsetkoNaraz.CheckedChanged -= new System.EventHandler(this.checkTlacPolrokCheckChanged);
                this.radioTlacPolrokPredmetVsetkyNazvy.CheckedChanged -= new System.EventHandler(this.checkTlacPolrokCheckChanged);
                this.radioTlacPolrokPredmetNormalne.CheckedChanged -= new System.EventHandler(this.checkTlacPolrokCheckChanged);
                // The three classification checkboxes share checkKlasifikacia_CheckedChanged.
                this.checkKlasifikaciaPriemerZnamok.CheckedChanged -= new System.EventHandler(this.checkKlasifikacia_CheckedChanged);
                this.checkKlasifikaciaPriemerProspechov.CheckedChanged -= new System.EventHandler(this.checkKlasifikacia_CheckedChanged);
                this.checkKlasifikaciaPriemerPriemerovPredmetov.CheckedChanged -= new System.EventHandler(this.checkKlasifikacia_CheckedChanged);
                // The class-level classification radios use a separate shared handler from the
                // checkboxes above.
                this.radioKlasifikaciaTriedyPriemerZnamok.CheckedChanged -= new System.EventHandler(this.klasifikaciaTried_CheckedChanged);
                this.radioKlasifikaciaTriedyPriemerPriemerovPredmetov.CheckedChanged -= new System.EventHandler(this.klasifikaciaTried_CheckedChanged);
                this.radioKlasifikaciaTriedyPriemerProspechov.CheckedChanged -= new System.EventHandler(this.klasifikaciaTried_CheckedChanged);
                // Both date radio buttons route to radioRegisterDatum_CheckedChanged.
                this.radioRegisterDatumPredvoleny.CheckedChanged -= new System.EventHandler(this.radioRegisterDatum_CheckedChanged);
                this.radioRegisterDatumDnes.CheckedChanged -= new System.EventHandler(this.radioRegisterDatum_CheckedChanged);
                // The proxy checkboxes each have their own handler, unlike the shared groups.
                this.checkProxyServer.CheckedChanged -= new System.EventHandler(this.checkProxyServer_CheckedChanged);
                this.checkProxyAutentifikacia.CheckedChanged -= new System.EventHandler(this.checkProxyAutentifikacia_CheckedChanged);
                // Both font-colour buttons use one Click handler, so it is removed once per
                // button.
                this.btnFontColorProperty.Click -= new System.EventHandler(this.btnFontColor_Click);
                this.btnFontColorStatic.Click -= new System.EventHandler(this.btnFontColor_Click);
                // Three checkboxes share the header handler, while the language checkbox below has
                // its own.
                this.checkMaturitaDodatokHlavicka.CheckedChanged -= new System.EventHandler(this.checkMaturitaDodatokHlavicka_CheckedChanged);
                this.checkMaturitaDodatokHodinyCelkovo.CheckedChanged -= new System.EventHandler(this.checkMaturitaDodatokHlavicka_CheckedChanged);
                this.checkMaturitaDodatokHodinyTyzdenne.CheckedChanged -= new System.EventHandler(this.checkMaturitaDodatokHlavicka_CheckedChanged);
                this.checkMaturitaDodatokVyucovaciJazyk.CheckedChanged -= new System.EventHandler(this.checkMaturitaDodatokVyucovaciJazyk_CheckedChanged);

                // components is null when the designer never created a container, so the check
                // avoids a NullReferenceException.
                if (components != null)
                {
                    // Disposing the container disposes the components it holds; this happens after
                    // the handlers are gone.
                    components.Dispose();
                }
            }
            // Runs on both paths so that Form can release its window handle and child controls.
            base.Dispose(disposing);
        }
        #endregion
    }
}
