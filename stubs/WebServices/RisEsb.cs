// Stand-in for the RIS ESB (ESBService.BRESBExtern): SynRequest, AsyRequest and AsyGetResponse carry a
// B2B request of a given type as base64 XML and answer base64 XML. Requires the token pair of a RIS
// sign-in in the cookies. The B2B types agenda2 sends:
//   UC-RegZam-B2B-011  employees of a school (B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkoly),
//                      asynchronous: answered from the register when the result is fetched
//   UC-RegZam-B2B-004  specific properties of employees (B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ),
//                      written into the register
// Any other type is answered ReqTypeErr, XML that does not parse ReqValidationErr.
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using ESBService;
using ris;

namespace WebServices
{
	public class RisEsb
	{
		public const string Ns = "http://lorbenia/2011/11/ris/esb";
		public const string TypZoznamZamestnancov = "UC-RegZam-B2B-011";
		public const string TypSpecifickeVlastnosti = "UC-RegZam-B2B-004";

		RisLogin m_login;
		RisRegister m_register;
		// RegistryID -> asynchronous request waiting for its result, and the result once it was fetched
		Dictionary<string, RequestParameter> m_cakajuce = new Dictionary<string, RequestParameter>();
		Dictionary<string, ResponseParameter> m_vybavene = new Dictionary<string, ResponseParameter>();

		public RisEsb(RisLogin login, RisRegister register)
		{
			m_login = login;
			m_register = register;
		}

		public Response Handle(Request req)
		{
			XmlElement op = Soap.Operation(req);
			if (op == null)
				return Soap.Fault("Client", "Chýba SOAP správa.");
			string login = m_login.TokenLogin(req.Http);
			if (login == null)
				return Soap.Fault("Client", "Prístup zamietnutý: chýba platné prihlásenie do RIS (TokenId, TokenCheck).");

			ResponseParameter rp = new ResponseParameter();
			rp.StateSpecified = true;
			switch (op.LocalName)
			{
				case "SynRequest":
				{
					RequestParameter p = Soap.ObjectParam<RequestParameter>(op, "requestParameter", Ns);
					Vybav(p, rp);
					return Soap.Result("SynRequest", Ns, rp);
				}
				case "AsyRequest":
				{
					RequestParameter p = Soap.ObjectParam<RequestParameter>(op, "requestParameter", Ns);
					string chyba;
					RequestState stav = Over(p, out chyba);
					if (stav == RequestState.ReqReceived)
					{
						rp.RegistryID = Guid.NewGuid().ToString();
						lock (m_cakajuce)
							m_cakajuce[rp.RegistryID] = p;
					}
					else
						rp.ResponseBase64 = Base64(chyba);
					rp.State = stav;
					return Soap.Result("AsyRequest", Ns, rp);
				}
				case "AsyGetResponse":
				{
					string id = Soap.StringParam(op, "registryID");
					RequestParameter p = null;
					lock (m_cakajuce)
					{
						// a result already delivered is answered again the same
						ResponseParameter hotova;
						if (id != null && m_vybavene.TryGetValue(id, out hotova))
							return Soap.Result("AsyGetResponse", Ns, hotova);
						if (id != null && m_cakajuce.TryGetValue(id, out p))
							m_cakajuce.Remove(id);
					}
					rp.RegistryID = id;
					if (p == null)
					{
						rp.State = RequestState.ResponseDenied;
						rp.ResponseBase64 = Base64("Požiadavka " + id + " nie je evidovaná.");
					}
					else
					{
						Vybav(p, rp);
						lock (m_cakajuce)
							m_vybavene[id] = rp;
					}
					return Soap.Result("AsyGetResponse", Ns, rp);
				}
				default:
					return Soap.Fault("Client", "Neznáma operácia " + op.LocalName + ".");
			}
		}

		/// <summary>
		/// ReqReceived when the type is known and its XML reads, else the error state and its text.
		/// </summary>
		RequestState Over(RequestParameter p, out string chyba)
		{
			chyba = null;
			if (p == null || String.IsNullOrEmpty(p.RequestType))
			{
				chyba = "Chýba typ požiadavky.";
				return RequestState.ReqTypeErr;
			}
			if (p.RequestType != TypZoznamZamestnancov && p.RequestType != TypSpecifickeVlastnosti)
			{
				chyba = "Neznámy typ požiadavky " + p.RequestType + ".";
				return RequestState.ReqTypeErr;
			}
			try
			{
				string xml = Xml(p);
				if (p.RequestType == TypZoznamZamestnancov)
					Soap.Deserialize<B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkoly>(xml);
				else
					Soap.Deserialize<B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ>(xml);
			}
			catch (Exception ex)
			{
				chyba = "Požiadavka " + p.RequestType + " nezodpovedá schéme: " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message);
				return RequestState.ReqValidationErr;
			}
			return RequestState.ReqReceived;
		}

		void Vybav(RequestParameter p, ResponseParameter rp)
		{
			string chyba;
			rp.State = Over(p, out chyba);
			if (rp.State != RequestState.ReqReceived)
			{
				rp.ResponseBase64 = Base64(chyba);
				return;
			}
			string xml = Xml(p);
			string odpoved;
			if (p.RequestType == TypZoznamZamestnancov)
				odpoved = Soap.Serialize(ZoznamZamestnancov(Soap.Deserialize<B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkoly>(xml)));
			else
				odpoved = Soap.Serialize(SpecifickeVlastnosti(Soap.Deserialize<B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ>(xml)));
			rp.State = RequestState.ResponseDelivered;
			rp.ResponseBase64 = Base64(odpoved);
		}

		B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResponse ZoznamZamestnancov(B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkoly rq)
		{
			List<BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out> vystup = new List<BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out>();
			BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In[] vstup = (rq.b2bIn != null && rq.b2bIn.BusinessDataIn != null) ? rq.b2bIn.BusinessDataIn.BusinessDataInRecords : null;
			if (vstup != null)
				foreach (BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_In r in vstup)
				{
					if (r == null)
						continue;
					BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out o = new BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out();
					o.RecordId = r.RecordId;
					o.KodSaSZ = r.KodSaSZ;
					o.Zamestnanci = m_register.Zamestnanci(r.KodSaSZ);
					o.Description = "Počet zamestnancov školy " + r.KodSaSZ + ": " + o.Zamestnanci.Length;
					Spracovane(o);
					vystup.Add(o);
				}
			B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out res = new B2B_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out();
			res.BusinessDataOut = new BusinessData_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out();
			res.BusinessDataOut.BusinessDataOutRecords = vystup.ToArray();
			res.TransEnvOut = Obal(rq.b2bIn != null ? rq.b2bIn.TransEnvIn : null, vystup.Count == 0 ? "Požiadavka neobsahuje žiadny záznam." : "Spracované.");
			B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResponse resp = new B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResponse();
			resp.B2BPublikaciaExportUdajovRegistraZamestnancovPreISSkolyResult = res;
			return resp;
		}

		B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResponse SpecifickeVlastnosti(B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZ rq)
		{
			List<BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out> vystup = new List<BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out>();
			List<string> chyby = new List<string>();
			BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In[] vstup = (rq.b2bIn != null && rq.b2bIn.BusinessDataIn != null) ? rq.b2bIn.BusinessDataIn.BusinessDataInRecords : null;
			if (vstup == null || vstup.Length == 0)
				chyby.Add("Požiadavka neobsahuje žiadny záznam.");
			else
				foreach (BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_In r in vstup)
				{
					if (r == null)
						continue;
					string chyba = m_register.Aktualizuj(r);
					if (chyba != null)
					{
						chyby.Add(chyba);
						continue;
					}
					BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out o = new BusinessDataRecord_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out();
					o.RecordId = r.RecordId;
					o.EduId = r.EduId;
					o.Description = "Špecifické vlastnosti zamestnanca " + r.EduId + " sú zaevidované.";
					o.State = 1;
					o.StateSpecified = true;
					o.ProcessingCode = 0;
					o.ProcessingCodeSpecified = true;
					vystup.Add(o);
				}
			B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out res = new B2B_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out();
			res.BusinessDataOut = new BusinessData_ZaevidovanieAAktualizaciaSpecifickaVlastnostPZaNPZ_Out();
			res.BusinessDataOut.BusinessDataOutRecords = vystup.ToArray();
			res.TransEnvOut = Obal(rq.b2bIn != null ? rq.b2bIn.TransEnvIn : null, chyby.Count == 0 ? "Spracované." : String.Join(" ", chyby.ToArray()));
			if (chyby.Count > 0)
			{
				res.TransEnvOut.Result = 1;
				res.TransEnvOut.ProcessingCode = 1;
			}
			B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResponse resp = new B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResponse();
			resp.B2BZaevidovanieAAktualizaciaSpecifickejVlastnostiPZaNPZResult = res;
			return resp;
		}

		static void Spracovane(BusinessDataRecord_PublikaciaExportUdajovRegistraZamestnancovPreISSkoly_Out o)
		{
			o.State = 1;
			o.StateSpecified = true;
			o.ProcessingCode = 0;
			o.ProcessingCodeSpecified = true;
		}

		static TransEnvOut Obal(TransEnvIn vstup, string popis)
		{
			TransEnvOut t = new TransEnvOut();
			if (vstup != null)
			{
				t.ClientCallId = vstup.ClientCallId;
				t.ClientTransactionDate = vstup.ClientTransactionDate;
				t.ClientTransactionDateSpecified = vstup.ClientTransactionDateSpecified;
			}
			t.ServerCallId = Guid.NewGuid().ToString();
			t.ServerTransactionDate = DateTime.Now;
			t.ServerTransactionDateSpecified = true;
			t.Description = popis;
			t.Result = 0;
			t.ResultSpecified = true;
			t.ProcessingCode = 0;
			t.ProcessingCodeSpecified = true;
			return t;
		}

		static string Xml(RequestParameter p)
		{
			return Encoding.UTF8.GetString(Convert.FromBase64String(p.RequestParametersBase64 ?? ""));
		}

		static string Base64(string text)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
		}
	}
}
