// Stand-in for the ThoughtWorks.QRCode library (QRCodeEncoder), which no package source serves.
// Written from agenda2's callers (QRTest.cs): the encode mode, error correction level, version and
// module size are set, Encode(text) returns the code as a Bitmap, and a text that does not fit the
// chosen version (or has characters the chosen mode can't carry) throws, so the caller can retry
// with other settings. The code itself is made by the NuGet package QRCoder.
using System;
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
	public class QRCodeEncoder
	{
		public enum ENCODE_MODE
		{
			ALPHA_NUMERIC,
			NUMERIC,
			BYTE
		}

		public enum ERROR_CORRECTION
		{
			L,
			M,
			Q,
			H
		}

		// znaky, ktore prenesie alfanumericky mod QR kodu
		private const string ALFANUMERICKE = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

		private ENCODE_MODE m_mode = ENCODE_MODE.BYTE;
		private ERROR_CORRECTION m_ecc = ERROR_CORRECTION.M;
		private int m_version = 7;
		private int m_scale = 4;

		public ENCODE_MODE QRCodeEncodeMode
		{
			get { return m_mode; }
			set { m_mode = value; }
		}

		public ERROR_CORRECTION QRCodeErrorCorrect
		{
			get { return m_ecc; }
			set { m_ecc = value; }
		}

		/// <summary>
		/// Verzia (velkost) kodu 1 az 40; 0 necha vybrat najmensiu, do ktorej sa text zmesti.
		/// </summary>
		public int QRCodeVersion
		{
			get { return m_version; }
			set
			{
				if (value < 0 || value > 40)
					throw new ArgumentOutOfRangeException("value", "QR verzia musi byt 0 az 40");
				m_version = value;
			}
		}

		/// <summary>
		/// Pocet bodov obrazka na jeden modul kodu.
		/// </summary>
		public int QRCodeScale
		{
			get { return m_scale; }
			set
			{
				if (value < 1)
					throw new ArgumentOutOfRangeException("value", "QR mierka musi byt aspon 1");
				m_scale = value;
			}
		}

		/// <summary>
		/// Zakoduje text do QR kodu (cierne moduly na bielom, bez okraja).
		/// </summary>
		public Bitmap Encode(string content)
		{
			if (content == null)
				throw new ArgumentNullException("content");
			SkontrolujMod(content);

			QRCodeGenerator.ECCLevel ecc;
			switch (m_ecc)
			{
				case ERROR_CORRECTION.L: ecc = QRCodeGenerator.ECCLevel.L; break;
				case ERROR_CORRECTION.Q: ecc = QRCodeGenerator.ECCLevel.Q; break;
				case ERROR_CORRECTION.H: ecc = QRCodeGenerator.ECCLevel.H; break;
				default: ecc = QRCodeGenerator.ECCLevel.M; break;
			}

			using (QRCodeGenerator gen = new QRCodeGenerator())
			using (QRCodeData data = gen.CreateQrCode(content, ecc, false, false, QRCodeGenerator.EciMode.Default, m_version == 0 ? -1 : m_version))
			using (QRCoder.QRCode kod = new QRCoder.QRCode(data))
			{
				return kod.GetGraphic(m_scale, Color.Black, Color.White, false);
			}
		}

		private void SkontrolujMod(string content)
		{
			foreach (char c in content)
			{
				if (m_mode == ENCODE_MODE.ALPHA_NUMERIC && ALFANUMERICKE.IndexOf(c) < 0)
					throw new ArgumentException("Znak '" + c + "' sa neda zakodovat v alfanumerickom mode QR kodu.");
				if (m_mode == ENCODE_MODE.NUMERIC && (c < '0' || c > '9'))
					throw new ArgumentException("Znak '" + c + "' sa neda zakodovat v numerickom mode QR kodu.");
			}
		}
	}
}
