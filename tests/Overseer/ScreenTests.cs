/*
 * Drives the console's editing forms and settings panels from code. Records are saved to the
 * shared database, a form is opened on them, and its controls are found by name and set as a user
 * would. The test then checks the record or the database for what the form wrote back. Most forms
 * copy control values into their record through UpdateData(true), while dialogs commit on their OK
 * button; private form state is read by reflection where no property exposes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OverseerLib;
using OverseerLib.Notifications;
using OverseerLib.Resources;
using Overseer.ResourceSettings;
using Overseer.Tests.OverseerLibTests;
using PelviTra;
using Xunit;

namespace Overseer.Tests.OverseerTests
{
	/// <summary>
	/// The console's record editors and pickers, driven as a user would (they need a display: Xvfb).
	/// </summary>
	[Collection("OverseerApp")]
	public class ScreenTests
	{
		/// <summary>
		/// The fixture parameter only makes xUnit build the shared application before these tests
		/// run.
		/// </summary>
		public ScreenTests(OverseerFixture pFixture)
		{
		}

		/// <summary>
		/// Searches all nested controls and takes the first with that name; a missing control ends
		/// in an IndexOutOfRangeException rather than null.
		/// </summary>
		private static T Find<T>(Control pParent, string pName) where T : Control
		{
			return (T)pParent.Controls.Find(pName, true)[0];
		}

		[Fact]
		public void NotificationGroupEditor_SavesTheCheckedNotifications()
		{
			// GUIDs keep these notification names unique among the records that runs sharing the
			// database leave behind.
			NotificationEmail alice = new NotificationEmail() { Name = "Alice " + Guid.NewGuid(), EmailAddress = "alice@example.com" };
			NotificationEmail bob = new NotificationEmail() { Name = "Bob " + Guid.NewGuid(), EmailAddress = "bob@example.com" };
			alice.Save();
			bob.Save();
			NotificationGroup group = new NotificationGroup(null) { Name = "On call" };
			group.NotificationIDs.Add(alice.ID);
			group.Save();

			using (EditNotificationGroup form = new EditNotificationGroup(NotificationGroup.GetByID(group.ID)))
			{
				CheckedListBoxControl list = Find<CheckedListBoxControl>(form, "lstNotifications");
				foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in list.Items)
				{
					int iID = ((DropdownItem)item.Value).Value;
					// Only the first address starts checked; the loop then swaps the selection so
					// that only the second one is checked.
					Assert.Equal(iID == alice.ID, CheckState.Checked == item.CheckState);
					item.CheckState = iID == bob.ID ? CheckState.Checked : CheckState.Unchecked;
				}
				// UpdateData(true) copies the checkbox states into the group before Save writes
				// it.
				form.UpdateData(true);
				form.Save();
			}
			// Re-reading by ID shows the stored list now holds only the second notification.
			Assert.Equal(new int[] { bob.ID }, NotificationGroup.GetByID(group.ID).NotificationIDs.ToArray());
		}

		[Fact]
		public void PasswordInUse_IsNotDeleted()
		{
			Credential used = new Credential() { Name = "Domain admin", Username = @"CORP\admin", Password = "secret" };
			Credential unused = new Credential() { Name = "Spare", Username = "spare", Password = "x" };
			used.Save();
			unused.Save();
			new ResourcePing() { Name = "dc", Host = "127.0.0.1", PasswordID = used.ID, Disabled = true }.Save();

			EditPasswordsController controller = new EditPasswordsController();
			// CanDelete returns an empty string when the password may be deleted and a non-empty
			// message otherwise; the ping resource's PasswordID puts the first one in use.
			Assert.NotEqual("", controller.CanDelete(used.ID));
			Assert.Equal("", controller.CanDelete(unused.ID));
		}

		[Fact]
		public void ResourceActionEditor_StoresTheChosenActionAndTrigger()
		{
			OverseerAction restart = new OverseerAction() { Name = "Restart " + Guid.NewGuid(), Program = "/bin/true" };
			restart.Save();
			ResourceAction resourceAction = new ResourceAction();

			using (EditResourceAction form = new EditResourceAction(resourceAction))
			{
				form.Show();
				ComboBoxEdit ddlAction = Find<ComboBoxEdit>(form, "ddlAction");
				ComboBoxEdit ddlTrigger = Find<ComboBoxEdit>(form, "ddlTrigger");
				// A new ResourceAction starts with no action chosen in the picker.
				Assert.Equal(-1, ddlAction.SelectedIndex);
				// As with the other pickers, the item is found by ID through a DropdownItem with
				// an empty text.
				ddlAction.SelectedIndex = ddlAction.Properties.Items.IndexOf(new DropdownItem("", restart.ID));
				ddlTrigger.SelectedIndex = ddlTrigger.Properties.Items.IndexOf(new DropdownItem("", (int)ActionTriggerType.EveryFailure));
				// Clicking OK sets DialogResult and writes the choices into the ResourceAction
				// passed to the constructor.
				Find<SimpleButton>(form, "btnOK").PerformClick();
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			Assert.Equal(restart.ID, resourceAction.ActionID);
			Assert.Equal(ActionTriggerType.EveryFailure, resourceAction.Trigger);
			// The dialog fills ActionName from the chosen action's record as well as its ID.
			Assert.Equal(restart.Name, resourceAction.ActionName);
		}

		[Fact]
		public void FTPPanel_ShowsAndStoresTheFTPSettings()
		{
			ResourceFTP ftp = (ResourceFTP)ResourceList.New(ResourceType.FTP);
			ftp.URL = "ftp://127.0.0.1/pub/";
			ftp.FailIf = ResourceFTP.FailType.FileCountLessThan;
			ftp.FileCount = 5;

			using (FTPSettings panel = (FTPSettings)ResourceTypeHelper.GetSettings(ResourceType.FTP))
			{
				// Init binds the panel to the FTP resource; UpdateData(false) then copies the
				// resource's values into the controls, and UpdateData(true) later copies them
				// back.
				panel.Init(new CommonSettings(), ftp, false, "");
				panel.UpdateData(false);
				Assert.Equal("ftp://127.0.0.1/pub/", panel.txtURL.Text);
				// The spin editor holds a decimal, so its value is converted before comparing.
				Assert.Equal(5m, Convert.ToDecimal(panel.spnFileCount.EditValue));

				panel.txtURL.Text = "ftp://127.0.0.1/incoming/";
				panel.spnFileCount.EditValue = 12m;
				// Setting the index from the enum relies on the combo's entries following the
				// FailType values in order.
				Find<ComboBoxEdit>(panel, "ddlFailIf").SelectedIndex = (int)ResourceFTP.FailType.FileCountGreaterThan;
				panel.UpdateData(true);
			}
			Assert.Equal("ftp://127.0.0.1/incoming/", ftp.URL);
			Assert.Equal(12, ftp.FileCount);
			Assert.Equal(ResourceFTP.FailType.FileCountGreaterThan, ftp.FailIf);
		}

		[Fact]
		public void DiscoveryWizard_TypedComputersSkipTheHostSelection_AndAreAllSelected()
		{
			using (DiscoveryWizard form = new DiscoveryWizard())
			{
				DevExpress.XtraWizard.WizardControl wizard = Find<DevExpress.XtraWizard.WizardControl>(form, "wizardDiscovery");
				// The first step leads to the page with the manual computer list.
				wizard.SetNextPage();
				Find<MemoEdit>(form, "txtManualComputerList").Text = "127.0.0.1\r\nlocalhost";
				// With computers typed in, the next step goes straight to the resource type page,
				// with no host selection page between.
				wizard.SetNextPage();
				Assert.Equal("pgResourceTypes", wizard.SelectedPage.Name);
				// The typed hosts are held in the private _Hosts list, read here by reflection;
				// each is marked selected, in the order typed.
				DiscoveryHostList hosts = (DiscoveryHostList)typeof(DiscoveryWizard).GetField("_Hosts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				Assert.Equal(new string[] { "127.0.0.1", "localhost" }, hosts.FindAll(h => h.Selected).ConvertAll(h => h.HostName).ToArray());
			}
		}

		[Fact]
		public void CustomTextEditor_ShowsThePagesOfTheTextsKind()
		{
			// A Normal text shows the failure page and hides the event log page; choosing the
			// EventLog type swaps them at once, and UpdateData(true) stores the new type in the
			// text.
			CustomText text = CustomText.CreateDefault(CustomText.CustomTextType.Normal);
			using (EditCustomText form = new EditCustomText(text))
			{
				DevExpress.XtraTab.XtraTabPage pgFailure = Find<DevExpress.XtraTab.XtraTabPage>(form, "pgFailure");
				DevExpress.XtraTab.XtraTabPage pgEventLog = Find<DevExpress.XtraTab.XtraTabPage>(form, "pgEventLog");
				Assert.True(pgFailure.PageVisible);
				Assert.False(pgEventLog.PageVisible);

				Find<ComboBoxEdit>(form, "ddlType").SelectedIndex = (int)CustomText.CustomTextType.EventLog;
				Assert.False(pgFailure.PageVisible);
				Assert.True(pgEventLog.PageVisible);
				form.UpdateData(true);
			}
			Assert.Equal(CustomText.CustomTextType.EventLog, text.Type);
		}
	}
}
