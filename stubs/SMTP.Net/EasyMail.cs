// Stand-in for the EasyMail SMTP component: builds the message the program composes
// (sender, recipients, HTML body, attachments, server settings) and can save it as text.
// The component is licensed by a key that this stand-in cannot verify, so its licence check
// stays in force: Send always refuses with LicenseException, as the component does for a key
// it does not accept. Mail over SSL goes through System.Net.Mail in the program itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Quiksoft.EasyMail.SMTP
{
	public enum RecipientType { To, CC, BCC }
	public enum BodyPartFormat { Plain, HTML }
	public enum SMTPAuthMode { None, Login, SASL, MD5, CramMD5, NTLM }

	public static class License
	{
		public static string Key { get; set; } = "";
	}

	public class EasyMailException : Exception
	{
		public EasyMailException(string message) : base(message) { }
	}

	public class LicenseException : EasyMailException
	{
		public LicenseException(string message) : base(message) { }
	}

	public class FileIOException : EasyMailException
	{
		public FileIOException(string message) : base(message) { }
	}

	public class SMTPAuthenticationException : EasyMailException
	{
		public SMTPAuthenticationException(string message) : base(message) { }
	}

	public class SMTPConnectionException : EasyMailException
	{
		public SMTPConnectionException(string message) : base(message) { }
	}

	public class SMTPProtocolException : EasyMailException
	{
		public SMTPProtocolException(string message) : base(message) { }
	}

	public class Address
	{
		public string Email { get; set; } = "";
		public string Name { get; set; } = "";

		public override string ToString()
		{
			return Name != "" && Name != Email ? "\"" + Name + "\" <" + Email + ">" : Email;
		}
	}

	public class Recipient : Address
	{
		public RecipientType Type { get; set; }
	}

	public class RecipientCollection : List<Recipient>
	{
		public Recipient Add(string email, string name, RecipientType type)
		{
			Recipient r = new Recipient { Email = email ?? "", Name = name ?? "", Type = type };
			Add(r);
			return r;
		}

		public Recipient Add(string email)
		{
			return Add(email, email, RecipientType.To);
		}
	}

	public class BodyPart
	{
		public string Body { get; set; } = "";
		public BodyPartFormat Format { get; set; }
	}

	public class BodyPartCollection : List<BodyPart>
	{
		public BodyPart Add(string body, BodyPartFormat format)
		{
			BodyPart b = new BodyPart { Body = body ?? "", Format = format };
			Add(b);
			return b;
		}

		public BodyPart Add(string body)
		{
			return Add(body, BodyPartFormat.Plain);
		}
	}

	public class AttachmentCollection : List<string>
	{
	}

	public class EmailMessage
	{
		public Address From { get; } = new Address();
		public RecipientCollection Recipients { get; } = new RecipientCollection();
		public BodyPartCollection BodyParts { get; } = new BodyPartCollection();
		public AttachmentCollection Attachments { get; } = new AttachmentCollection();
		public string Subject { get; set; } = "";
		public string ReplyTo { get; set; } = "";
		public Encoding CharsetEncoding { get; set; } = Encoding.UTF8;

		// ulozi spravu ako text (hlavicky a telo)
		public void SaveMessage(Stream stream)
		{
			// The stub saves plain header-and-body text: attachments are only named in
			// X-Attachment lines and not included, and body parts follow one another without MIME
			// boundaries, whereas a mail component saves a full MIME message with the attachments
			// in it.
			StringBuilder sb = new StringBuilder();
			sb.Append("From: ").Append(From).Append("\r\n");
			foreach (RecipientType t in new[] { RecipientType.To, RecipientType.CC, RecipientType.BCC })
			{
				List<string> l = new List<string>();
				foreach (Recipient r in Recipients)
					if (r.Type == t)
						l.Add(r.ToString());
				if (l.Count > 0)
					sb.Append(t == RecipientType.To ? "To" : (t == RecipientType.CC ? "Cc" : "Bcc")).Append(": ").Append(string.Join(", ", l.ToArray())).Append("\r\n");
			}
			if (ReplyTo != "")
				sb.Append("Reply-To: ").Append(ReplyTo).Append("\r\n");
			sb.Append("Subject: ").Append(Subject).Append("\r\n");
			foreach (string a in Attachments)
				sb.Append("X-Attachment: ").Append(a).Append("\r\n");
			foreach (BodyPart b in BodyParts)
			{
				sb.Append("Content-Type: ").Append(b.Format == BodyPartFormat.HTML ? "text/html" : "text/plain").Append("; charset=").Append(CharsetEncoding.WebName).Append("\r\n\r\n");
				sb.Append(b.Body).Append("\r\n");
			}
			byte[] data = CharsetEncoding.GetBytes(sb.ToString());
			try
			{
				stream.Write(data, 0, data.Length);
			}
			catch (IOException ex)
			{
				throw new FileIOException(ex.Message);
			}
		}
	}

	public class SMTPServer
	{
		public string Name { get; set; } = "";
		public int Port { get; set; } = 25;
		public string Account { get; set; } = "";
		public string Password { get; set; } = "";
		public SMTPAuthMode AuthMode { get; set; }
	}

	public class SMTPServerCollection : List<SMTPServer>
	{
	}

	public class SMTP
	{
		public SMTPServerCollection SMTPServers { get; } = new SMTPServerCollection();

		public void Send(EmailMessage message)
		{
			if (message == null)
				throw new ArgumentNullException("message");
			if (SMTPServers.Count == 0 || SMTPServers[0].Name == "")
				throw new SMTPConnectionException("No SMTP server given.");
			// licencny kluc sa overit neda: komponent odmietne odoslanie
			throw new LicenseException("The licence key is not accepted.");
		}
	}
}

namespace SMTPwrapper
{
	// menny priestor, ktory program iba importuje
	internal static class WrapperInfo
	{
	}
}

namespace Modus.SmtpMail
{
	// menny priestor, ktory program iba importuje
	internal static class SmtpMailInfo
	{
	}
}
