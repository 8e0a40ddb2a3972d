/*
 * Sends one e-mail through the SMTP relay the application's settings name (SMTP_RELAY_SERVER,
 * SMTP_RELAY_SERVER_PORT (25 when empty), SMTP_RELAY_SECURE, SMTP_RELAY_USERNAME/PASSWORD), from
 * EMAIL_FROM_NAME <EMAIL_FROM_ADDRESS>. When the relay fails and USE_DELIVERY_AGENT is set, the
 * built-in delivery agent hands the mail to the recipient's domain's mail server instead: its MX
 * records by preference, else the domain itself, on port 25. Failures are thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading;
using DnsClient;
using NorroVio;

namespace BRASATECGeneral
{
	public class CoreEmailSender
	{
		public void SendEmail(string pToAddress, string pToName, string pSubject, string pBody)
		{
			AppSettings settings = BRASATECApp.Instance.Settings;
			using (MailMessage msg = new MailMessage(new MailAddress(settings.GetSetting("EMAIL_FROM_ADDRESS"), settings.GetSetting("EMAIL_FROM_NAME")), new MailAddress(pToAddress, pToName)))
			{
				msg.Subject = pSubject;
				msg.Body = pBody;
				int iPort;
				if (!int.TryParse(settings.GetSetting("SMTP_RELAY_SERVER_PORT"), out iPort))
				{
					iPort = 25;
				}
				using (SmtpClient client = new SmtpClient(settings.GetSetting("SMTP_RELAY_SERVER"), iPort))
				{
					client.EnableSsl = settings.GetSettingBool("SMTP_RELAY_SECURE");
					if (settings.GetSetting("SMTP_RELAY_USERNAME").Length > 0)
					{
						client.Credentials = new NetworkCredential(settings.GetSetting("SMTP_RELAY_USERNAME"), settings.GetSetting("SMTP_RELAY_PASSWORD"));
					}
					try
					{
						client.Send(msg);
					}
					catch (Exception ex)
					{
						if (ex is ThreadAbortException || !settings.GetSettingBool("USE_DELIVERY_AGENT"))
						{
							throw;
						}
						Log.Write("Relay server failed ({0}); delivering directly", ex.Message);
						DeliverDirectly(msg, new MailAddress(pToAddress).Host);
					}
				}
			}
		}

		private static void DeliverDirectly(MailMessage pMsg, string pDomain)
		{
			List<string> lstHosts = new List<string>();
			try
			{
				lstHosts.AddRange(new LookupClient().Query(pDomain, QueryType.MX).Answers.MxRecords().OrderBy(mx => mx.Preference).Select(mx => mx.Exchange.Value.TrimEnd('.')));
			}
			catch (Exception ex)
			{
				Log.Write("MX lookup of {0} failed: {1}", pDomain, ex.Message);
			}
			if (0 == lstHosts.Count)
			{
				lstHosts.Add(pDomain);
			}
			Exception lastError = null;
			foreach (string strHost in lstHosts)
			{
				try
				{
					using (SmtpClient client = new SmtpClient(strHost, 25))
					{
						client.Send(pMsg);
					}
					Log.Write("Delivered to {0} through {1}", pMsg.To, strHost);
					return;
				}
				catch (SmtpException ex)
				{
					Log.Write("Delivery through {0} failed: {1}", strHost, ex.Message);
					lastError = ex;
				}
			}
			throw lastError;
		}
	}
}
