/*
 * Holds a fixed catalogue of nine marker types, each with an ID, a label and an image, built once
 * on first access through Najdi or GetVcelickaTypy. Each constructor call loads the picture and
 * registers the instance in a shared list and an ID lookup table. Smaller 16 and 32 pixel
 * thumbnails and a grayscale 16 pixel variant are derived from that picture on demand and cached.
 */
using System;
using System.Collections;
using System.Drawing;

using MainTools;

namespace agenda2
{
	public class VcelickaTyp
	{
        private int    m_id;
        private string m_text;

        private Image  m_image;
        private Image  m_thumb16;
        private Image  m_thumb32;
        private Image  m_thumb16grayscale;

        /// <summary>
        /// Null until Init runs, so its null check also marks whether the catalogue has been built.
        /// </summary>
        private static ArrayList m_vcelickaTypy;      // static inicializacia svojho zoznamu
        private static Hashtable m_vcelickaID2Typ;    // static inicializacia svojho zoznamu

        // -----------------------------------------------------

        /// <summary>
        ///  constructor
        /// </summary>
        public VcelickaTyp(int id, string text)
        {
            m_id = id;
            m_text = text;

            // For ID 3 the file name is "vc_3.png"; on failure the error is logged and m_image
            // stays null, so every thumbnail property returns null.
            try
			{
				m_image = Tools.LoadBitmap("vc_" + m_id + ".png");
			}
			catch (Exception ex)
			{
				MainTools.Tools.EvidujRunLog(ex.ToString());
			}

            // Needs Init to have created both collections first; a repeated ID makes Hashtable.Add
            // throw.
            m_vcelickaTypy.Add(this);
            m_vcelickaID2Typ.Add(id, this);
        }

        /// <summary>
        /// priprav zoznam vcelicky
        /// </summary>
        private static void Init()
        {
            if (m_vcelickaTypy != null) return;

            m_vcelickaTypy = new ArrayList();
            m_vcelickaID2Typ = new Hashtable();

            new VcelickaTyp(1, "Včelička");
            new VcelickaTyp(2, "Prasiatko");
            new VcelickaTyp(3, "Hviezdička");
            new VcelickaTyp(4, "Úsmev");
            new VcelickaTyp(5, "Smútok");
            new VcelickaTyp(6, "Plus");
            new VcelickaTyp(7, "Peniaze");
            new VcelickaTyp(8, "Lopta");
            new VcelickaTyp(9, "Čerešnička");
            
        }

        public int ID
        {
            get { return m_id; }
        }

        public string Text
        {
            get { return m_text; }
        }

        public Image Image
        {
            get { return m_image; }
        }


        public Image Thumb32
        {
            get
            {
                if (m_thumb32 != null) return m_thumb32;

                // A missing image is not cached, so each call checks again and returns null.
                if (m_image == null) return null;

                m_thumb32 = MainTools.Tools.GetThumbnail(m_image, 32);

                return m_thumb32;
            }
        }


        public static VcelickaTyp Najdi(int id)
        {
            Init();
            // An unknown ID gives null, since the Hashtable indexer returns null for a missing
            // key.
            return (VcelickaTyp)m_vcelickaID2Typ[id];
        }

        public Image Thumb16
        {
            get
            {
                if (m_thumb16 != null) return m_thumb16;

                if (m_image == null) return null;

                m_thumb16 = MainTools.Tools.GetThumbnail(m_image, 16);

                return m_thumb16;
            }
        }

        public Image Thumb16grayscale
        {
            get
            {
                if (m_thumb16grayscale != null) return m_thumb16grayscale;
                Image img = Thumb16;
                if (img == null) return null;

                // Works on a new Bitmap made from the cached thumbnail, not on the thumbnail
                // itself.
                m_thumb16grayscale = MainTools.Tools.ConvertToGrayscale(new Bitmap(img), 0.5);
                return m_thumb16grayscale;
            }
        }

        public static ArrayList GetVcelickaTypy()
        {
            Init();
            // Hands out the shared list itself, so changes made by a caller alter the catalogue.
            return m_vcelickaTypy;
        }
	}
}
