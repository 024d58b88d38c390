/*
 * Turns one text command for one worksheet cell into an object that can run later. createPrikaz
 * looks at the source text and builds either a PrikazSelect or a PrikazSimple. The constructor
 * stores the target position, sheet and DataSet. It also derives a vlakno slot from the sheet
 * index. The base vykonaj publishes the current position and sheet into Premenne under that slot,
 * and subclasses call it before evaluating anything.
 */
using System;
using System.Data;
using System.Collections;

using NativeExcel;


namespace reporter {
    public class Prikaz {
        public bool ok;
        public string chyba;
        public ArrayList stlpce;
        public string tabulka;
        public int row;
        public int col;
        public string pos;
        public IWorksheet sheet;
        public int sheetIndex;
        public DataSet dataSet;

        public string src;
        public string srcLower;

        public bool ibaSelected;

        public int vlakno;

        public static Prikaz createPrikaz(string source, string spos, int srow, int scol, IWorksheet pSheet, DataSet pDataSet) {
            // Only text that starts with "select" in any case counts, so leading whitespace sends
            // the command to PrikazSimple.
            if (source.ToLower().IndexOf("select") == 0) {
                return new PrikazSelect(source, spos, srow, scol, pSheet, pDataSet);
            } else {
                return new PrikazSimple(source, spos, srow, scol, pSheet, pDataSet);
            }
        }
        public Prikaz(string source, string spos, int srow, int scol, IWorksheet pSheet, DataSet pDataSet) {
            row = srow;
            col = scol;
            pos = spos;
            dataSet = pDataSet;
            sheet = pSheet;

            src = source;
            srcLower = source.ToLower();

            stlpce = new ArrayList();
            tabulka = "";
            ok = true;
            chyba = "";

            // Sheets whose one-based index gives the same remainder share a slot; e.g. with
            // executeThreadCount 2, sheets 1 and 3 both get 0.
            vlakno = (sheet.Index - 1) % Reporter.executeThreadCount;
        }

        public virtual void vykonaj() {
            Premenne.nastavPremennu("currentCol", col, vlakno);
            Premenne.nastavPremennu("currentRow", row, vlakno);
            Premenne.nastavPremennu("currentPos", pos, vlakno);
            Premenne.nastavPremennu("currentSheet", sheet, vlakno);
        }
    }
}
