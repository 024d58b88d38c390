/*
 * Orders string-array rows by element 2, with "UCITEL" ahead of every other value, then by element
 * 0 and element 1 when element 2 is equal.
 */
using System;
using System.Collections;
using Janus.Windows.GridEX;

namespace agenda2 {
	class RiadokCmp : IComparer {
		public int Compare(object x, object y) {
			string[] a = (string[])x;
			string[] b = (string[])y;

			if (a[2] != b[2]) {
				if (a[2] == "UCITEL") return -1;
				if (b[2] == "UCITEL") return 1;
				return a[2].CompareTo(b[2]);
			} else {			
				int c = a[0].CompareTo(b[0]);
				if (c != 0) return c;
				return a[1].CompareTo(b[1]);
			}
		}
	}
}
