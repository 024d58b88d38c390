/*
 * Collects codes reported by the device manager's DeviceEvent into a queue and hands them out one
 * at a time. Init keeps one instance in the form's m_citacka field, building it on the first call
 * and calling ReInit on the device manager on later calls. Each event appends a CitackaKod stamped
 * with the current time. PopKod drains the queue from the front and returns the first code that is
 * at most ten seconds old and, if a device is given, comes from that device. Dispose detaches the
 * handler and clears m_citacka, so the next Init builds a fresh instance.
 */
using System;
using System.Collections;
using MainTools;

namespace agenda2
{
    public class Citacka
    {
        MainForm m_Form;
        obrivex.DeviceManager m_dm = null;

		ArrayList m_kody = new ArrayList();

		public Citacka(MainForm aForm)
		{
			m_Form = aForm;

            m_dm = new obrivex.DeviceManager(m_Form);
            m_dm.DeviceEvent += new obrivex.DeviceEventHandler(m_dm_DeviceEvent);
		}

        public void Dispose()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            m_dm.DeviceEvent -= new obrivex.DeviceEventHandler(m_dm_DeviceEvent);

            m_Form.m_citacka = null;
        }
        public static bool Init(MainForm m_Form)
        {
            try
            {
                if (m_Form.m_citacka == null)
                {
                    Tools.EvidujRunLog("Citacka::Init first time");
                    Citacka citacka = new Citacka(m_Form);
                    m_Form.m_citacka = citacka;
                }
                else
                {
                    Tools.EvidujRunLog("Citacka::Init reinit");
                    // Any exception from construction or ReInit is logged and reported as false
                    // rather than thrown.
                    m_Form.m_citacka.m_dm.ReInit();
                }
				return true;
            }
            catch (Exception e)
            {
				Tools.EvidujCrash(e);
				return false;
            }
        }
		
        private void m_dm_DeviceEvent(obrivex.DeviceEventArgs e)
        {
            CitackaKod citackaKod = new CitackaKod();
            citackaKod.kod = e.IDKod;
            citackaKod.device = e.Info;
            citackaKod.cas = DateTime.Now;
            m_kody.Add(citackaKod);
        }

        public void ClearKody()
        {
            m_kody.Clear();
        }
		public string PopKod()
		{
			return PopKod(null);
		}
        public string PopKod(string ibaDevice)
        {
            if (m_kody == null || m_kody.Count == 0)
                return null;
            while (m_kody.Count > 0)
            {
                CitackaKod citackaKod = (CitackaKod)m_kody[0];
                // Each entry is removed before it is checked, so stale codes and codes from other
                // devices are discarded, not kept for a later call. Example: entries A (12 s old),
                // B (3 s), A (1 s); PopKod("A") drops the first two and returns the third.
                m_kody.RemoveAt(0);
                if (DateTime.Now.Subtract(citackaKod.cas).TotalSeconds <= 10)
                    if (ibaDevice == null ||
                        citackaKod.device == ibaDevice)
                        return citackaKod.kod;
            }
            return null;
        }
	}

	public class CitackaKod
	{
		public string kod;
		public DateTime cas;
		public string device;

		public CitackaKod()
		{
		}
	}
}
