/*
 * Sends one e-mail through the SMTP relay the application's settings name (SMTP_RELAY_SERVER,
 * SMTP_RELAY_SERVER_PORT (25 when empty), SMTP_RELAY_SECURE, SMTP_RELAY_USERNAME/PASSWORD), from
 * EMAIL_FROM_NAME <EMAIL_FROM_ADDRESS>. Failures are thrown to the caller.
 */
using System;
using System.Net;
using System.Net.Mail;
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
					client.Send(msg);
				}
			}
		}
	}
}
