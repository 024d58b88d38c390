// SOAP 1.1 document/literal wrapped messages as the SoapHttpClientProtocol proxies of agenda2 send and
// expect them (LogInService, ESBService.BRESBExtern).
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace WebServices
{
	public static class Soap
	{
		public const string EnvNs = "http://schemas.xmlsoap.org/soap/envelope/";

		/// <summary>
		/// The operation element inside soap:Body (the wrapper named after the method).
		/// </summary>
		public static XmlElement Operation(Request req)
		{
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = false;
			doc.LoadXml(req.BodyText.TrimStart('\uFEFF'));
			XmlNamespaceManager nm = new XmlNamespaceManager(doc.NameTable);
			nm.AddNamespace("s", EnvNs);
			XmlElement body = doc.SelectSingleNode("/s:Envelope/s:Body", nm) as XmlElement;
			if (body == null)
				return null;
			foreach (XmlNode n in body.ChildNodes)
				if (n is XmlElement)
					return (XmlElement)n;
			return null;
		}

		public static XmlElement Child(XmlElement parent, string localName)
		{
			foreach (XmlNode n in parent.ChildNodes)
				if (n is XmlElement && n.LocalName == localName)
					return (XmlElement)n;
			return null;
		}

		/// <summary>
		/// Text of a string parameter; null for a missing or xsi:nil element.
		/// </summary>
		public static string StringParam(XmlElement op, string name)
		{
			XmlElement e = Child(op, name);
			if (e == null || e.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true")
				return null;
			return e.InnerText;
		}

		public static T ObjectParam<T>(XmlElement op, string name, string ns)
		{
			XmlElement e = Child(op, name);
			if (e == null)
				return default(T);
			XmlSerializer ser = new XmlSerializer(typeof(T), new XmlRootAttribute(name) { Namespace = ns });
			return (T)ser.Deserialize(new XmlNodeReader(e));
		}

		/// <summary>
		/// methodResponse wrapper holding the result serialized as methodResult.
		/// </summary>
		public static Response Result<T>(string method, string ns, T result)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings set = new XmlWriterSettings();
			set.OmitXmlDeclaration = true;
			set.Encoding = Encoding.UTF8;
			using (XmlWriter w = XmlWriter.Create(sb, set))
			{
				w.WriteStartElement("s", "Envelope", EnvNs);
				w.WriteStartElement("s", "Body", EnvNs);
				w.WriteStartElement(method + "Response", ns);
				if (result != null)
				{
					XmlSerializer ser = new XmlSerializer(typeof(T), new XmlRootAttribute(method + "Result") { Namespace = ns });
					XmlSerializerNamespaces xn = new XmlSerializerNamespaces();
					xn.Add("", ns);
					ser.Serialize(w, result, xn);
				}
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndElement();
			}
			return Xml(sb.ToString(), 200);
		}

		/// <summary>
		/// A SOAP fault; the proxy throws a SoapException carrying the text.
		/// </summary>
		public static Response Fault(string code, string text)
		{
			string xml = "<s:Envelope xmlns:s=\"" + EnvNs + "\"><s:Body><s:Fault><faultcode>s:" + code + "</faultcode><faultstring xml:lang=\"sk-SK\">"
				+ System.Security.SecurityElement.Escape(text) + "</faultstring></s:Fault></s:Body></s:Envelope>";
			return Xml(xml, 500);
		}

		static Response Xml(string xml, int status)
		{
			Response r = new Response();
			r.Status = status;
			r.ContentType = "text/xml; charset=utf-8";
			r.Body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
			return r;
		}

		/// <summary>
		/// Object to XML text the way the program's XmlSerializer reads it back.
		/// </summary>
		public static string Serialize<T>(T o)
		{
			XmlSerializer ser = new XmlSerializer(typeof(T));
			MemoryStream ms = new MemoryStream();
			using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings() { Encoding = new UTF8Encoding(false) }))
				ser.Serialize(w, o);
			return Encoding.UTF8.GetString(ms.ToArray());
		}

		/// <summary>
		/// XML text (whatever encoding its declaration names) to an object.
		/// </summary>
		public static T Deserialize<T>(string xml)
		{
			XmlSerializer ser = new XmlSerializer(typeof(T));
			return (T)ser.Deserialize(new StringReader(xml.TrimStart('\uFEFF', ' ', '\0', '\t', '\r', '\n')));
		}
	}
}
