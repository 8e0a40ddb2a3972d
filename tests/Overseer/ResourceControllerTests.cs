using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using OverseerLib;
using Overseer.ResourceSettings;
using Overseer.Tests.OverseerLibTests;
using NorroVio;
using Xunit;

namespace Overseer.Tests.OverseerTests
{
	[Collection("OverseerApp")]
	public class ResourceControllerTests
	{
		public ResourceControllerTests(OverseerFixture pFixture)
		{
		}

		[Fact]
		public void NewResource_OfEachType_IsSavedThroughItsEditor()
		{
			// the environmental monitor the Sensatronics panel reads its groups from
			string strDevice = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/EM1Device/em1device.py"));
			int iPort = OverseerFixture.FreePort();
			Process device = Process.Start(new ProcessStartInfo("/usr/bin/python3", String.Format("{0} {1} \"Server Room=72.5,40\"", strDevice, iPort)) { UseShellExecute = false });
			// a dialog left open (e.g. by data that does not validate) is closed, so the test fails instead of hanging
			System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 20000 };
			watchdog.Tick += (sender, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
			try
			{
				for (int i = 0; i < 50 && !Connects(iPort); i++)
				{
					Thread.Sleep(100);
				}
				ResourceController controller = new ResourceController();
				int iChanges = 0;
				controller.ResourcesChanged += (sender, e) => { iChanges++; };
				int iGroupID = List_ResourceGroups.GetList()[0].ID;

				foreach (ResourceType type in ResourceTypeHelper.AlphabeticalList)
				{
					string strName = "New " + type.GetDescription();
					// as the user does once the editor is open: fill in its fields, press Save
					EventHandler fill = null;
					fill = (sender, e) =>
					{
						EditResource frm = Application.OpenForms.OfType<EditResource>().FirstOrDefault();
						if (null == frm || !frm.Visible)
						{
							return;
						}
						Application.Idle -= fill;
						frm.Controls.Find("txtName", true)[0].Text = strName;
						if (frm.Settings is EM1Settings)
						{
							frm.Settings.Controls.Find("txtEM1Address", true)[0].Text = "127.0.0.1:" + iPort;
							frm.Settings.RefreshButtons();
						}
						FillRequired(frm.Settings, frm.Settings.dxValidationProvider1);
						((Button)frm.Controls.Find("cmdSave", true)[0]).PerformClick();
					};
					Application.Idle += fill;
					watchdog.Start();
					controller.NewResource(type, iGroupID);
					watchdog.Stop();

					Resource saved = ResourceList.GetList(iGroupID, type).Cast<Resource>().FirstOrDefault(r => r.Name == strName);
					Assert.True(null != saved, strName);
					Assert.Equal(type, saved.Type);
				}
				Assert.Equal(ResourceTypeHelper.AlphabeticalList.Count, iChanges);
			}
			finally
			{
				watchdog.Dispose();
				device.Kill();
				device.WaitForExit();
				// the event-log panel asked the (absent) service for its logs: drop the client channel that made
				foreach (IChannel channel in ChannelServices.RegisteredChannels)
				{
					ChannelServices.UnregisterChannel(channel);
				}
			}
		}

		/// <summary>
		/// Every empty required field of a settings panel gets a value: text a host name, a list its first entry.
		/// </summary>
		private static void FillRequired(Control pParent, DXValidationProvider pProvider)
		{
			foreach (Control c in pParent.Controls)
			{
				if (null != pProvider.GetValidationRule(c))
				{
					if (c is ComboBoxEdit && ((ComboBoxEdit)c).SelectedIndex < 0)
					{
						((ComboBoxEdit)c).SelectedIndex = 0;
					}
					else if (c is TextEdit && "" == c.Text)
					{
						c.Text = "127.0.0.1";
					}
				}
				FillRequired(c, pProvider);
			}
		}

		private static bool Connects(int pPort)
		{
			try
			{
				using (TcpClient client = new TcpClient("127.0.0.1", pPort))
				{
					return true;
				}
			}
			catch (SocketException)
			{
				return false;
			}
		}
	}
}
