/*
 * Handles any command that is not a select: the lowercased source becomes one VyStrom. Running it
 * publishes the position, clears the target cell, then evaluates the tree with no data row and
 * discards the result.
 */
using System.Data;

using NativeExcel;

namespace reporter {
    public class PrikazSimple: Prikaz {
        public VyStrom strom;
        public PrikazSimple(string source, string spos, int srow, int scol, IWorksheet pSheet, DataSet pDataSet) : base(source, spos, srow, scol, pSheet, pDataSet)  {
            strom = new VyStrom(srcLower,vlakno);
            ok = true;
            if (!strom.ok) {
                ok = false;
                chyba = strom.chyba;
            }
        }

        public override void vykonaj() {
            base.vykonaj();

            sheet.Cells[pos].Value = "";
            strom.vyhodnot(null);
        }


    }
}
