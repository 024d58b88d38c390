/*
 * Supplies PDFsharp with TrueType font data on Mono by indexing .ttf files from system and home
 * font folders and answering its font lookups from that index. Nastav must run before the first
 * font is created. It installs the resolver at most once, only under Mono, only when no resolver
 * is set yet, and only if at least one file was indexed. ResolveTypeface turns a family and style
 * into an index key. It falls back to a DejaVu family chosen from hints in the family name, and
 * then to any indexed file. GetFont then reads the file behind that key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;

namespace agenda2
{
	/// <summary>
	/// Pisma pre PDF export pod Mono: PDFsharp tam nema systemove pisma, preto pred prvym XFont
	/// nastavime vlastny resolver, ktory cita .ttf subory (DejaVu a ostatne v /usr/share/fonts).
	/// Na Windows ostava resolver PDFsharpu.
	/// </summary>
	class PDFexportFonty : IFontResolver
	{
		/// <summary>
		/// Set before the other checks, so later calls return at once even when no resolver was
		/// installed.
		/// </summary>
		private static bool m_nastavene = false;
		private static readonly object m_zamok = new object();

		// meno suboru bez pripony (male pismena) -> cesta
		private readonly Dictionary<string, string> m_subory = new Dictionary<string, string>();

		public static void Nastav()
		{
			lock (m_zamok)
			{
				if (m_nastavene) return;
				m_nastavene = true;
				if (Type.GetType("Mono.Runtime") == null) return;
				if (GlobalFontSettings.FontResolver != null) return;

				PDFexportFonty r = new PDFexportFonty();
				// The DejaVu folder is scanned first, so its files win when the same name appears
				// again in the broader scans.
				r.NacitajAdresar("/usr/share/fonts/truetype/dejavu");
				r.NacitajAdresar("/usr/share/fonts");
				r.NacitajAdresar(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".fonts"));
				if (r.m_subory.Count > 0)
				{
					GlobalFontSettings.FontResolver = r;
				}
			}
		}

		private void NacitajAdresar(string adresar)
		{
			try
			{
				if (!Directory.Exists(adresar)) return;
				foreach (string f in Directory.GetFiles(adresar, "*.ttf", SearchOption.AllDirectories))
				{
					string meno = Path.GetFileNameWithoutExtension(f).ToLower();
					// The first path found for a name keeps it, and later duplicates are ignored.
					if (!m_subory.ContainsKey(meno)) m_subory.Add(meno, f);
				}
			}
			catch (Exception)
			{
				// neprístupný adresár preskočíme
			}
		}

		public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
		{
			string rodina = (familyName ?? "").Replace(" ", "").ToLower();
			// For example, bold plus italic gives "bolditalic", and neither gives "".
			string rez = isBold ? (isItalic ? "bolditalic" : "bold") : (isItalic ? "italic" : "");

			// najprv pismo rovnakeho mena, napr. "DejaVu Sans" + bold -> dejavusans-bold
			string najdene = Najdi(rodina, rez);
			if (najdene == null)
			{
				string nahrada = "dejavusans";
				if (rodina.Contains("mono") || rodina.Contains("courier") || rodina.Contains("consol"))
					nahrada = "dejavusansmono";
				else if (rodina.Contains("times") || rodina.Contains("serif") || rodina.Contains("georgia")
					|| rodina.Contains("garamond") || rodina.Contains("book") || rodina.Contains("zapf"))
					nahrada = "dejavuserif";
				najdene = Najdi(nahrada, rez);
			}
			if (najdene == null)
			{
				// aspon nejake pismo
				foreach (string k in m_subory.Keys)
				{
					// Takes whichever key the dictionary enumeration yields first.
					najdene = k;
					break;
				}
			}
			if (najdene == null) return null;

			bool maBold = najdene.Contains("bold");
			bool maItalic = najdene.Contains("italic") || najdene.Contains("oblique");
			// Any style that the chosen file lacks is simulated. For example, a bold request
			// resolved to "dejavusans" has no "bold" in its key, so simulated bold is requested.
			return new FontResolverInfo(najdene, isBold && !maBold, isItalic && !maItalic);
		}

		private string Najdi(string rodina, string rez)
		{
			List<string> kandidati = new List<string>();
			if (rez == "")
			{
				kandidati.Add(rodina);
				kandidati.Add(rodina + "-regular");
				kandidati.Add(rodina + "-book");
			}
			else
			{
				kandidati.Add(rodina + "-" + rez);
				kandidati.Add(rodina + rez);
				if (rez == "italic") kandidati.Add(rodina + "-oblique");
				if (rez == "bolditalic") kandidati.Add(rodina + "-boldoblique");
				// rez dopocita PDFsharp simulaciou
				kandidati.Add(rodina);
				kandidati.Add(rodina + "-regular");
			}
			foreach (string k in kandidati)
			{
				if (m_subory.ContainsKey(k)) return k;
			}
			return null;
		}

		public byte[] GetFont(string faceName)
		{
			string f;
			// faceName is the key returned by ResolveTypeface. An unknown or null name yields
			// null.
			if (faceName != null && m_subory.TryGetValue(faceName, out f))
			{
				return File.ReadAllBytes(f);
			}
			return null;
		}
	}
}
