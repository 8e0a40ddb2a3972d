using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using NorroVio;

namespace Overseer
{
	public partial class DemoDataWizard : DevExpress.XtraEditors.XtraForm
	{
		public class SampleResource
		{
			private OverseerLib.Resource _resource;
			public bool RequiresCredentials
			{
				get;
				private set;
			}

			public bool Create
			{
				get;
				set;
			}

			public string Type
			{
				get
				{
					return _resource.Type.GetDescription();
				}
			}

			public string Description
			{
				get
				{
					return _resource.Name;
				}
			}

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="pResource">A concrete Resource object</param>
			/// <param name="pRequiresCredentials">Indicates if this resource requires credentials to create.</param>
			public SampleResource(OverseerLib.Resource pResource, bool pRequiresCredentials)
			{
				CoreConstructor(pResource, pRequiresCredentials, true);
			}

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="pResource">A concrete Resource object</param>
			/// <param name="pRequiresCredentials">Indicates if this resource requires credentials to create.</param>
			public SampleResource(OverseerLib.Resource pResource, bool pRequiresCredentials, bool pDefault)
			{
				CoreConstructor(pResource, pRequiresCredentials, pDefault);
			}

			private void CoreConstructor(OverseerLib.Resource pResource, bool pRequiresCredentials, bool pDefault)
			{
				Create = pDefault;
				RequiresCredentials = pRequiresCredentials;
				_resource = pResource;
			}

			/// <summary>
			/// Saves a new resource and links it with an existing data fully hydrated resource (with credentials).
			/// </summary>
			/// <param name="pGroup">The notification group to link with.</param>
			/// <param name="pSchedule">The scheduleto link with.</param>
			/// <param name="pCredential">The credential to link with.</param>
			/// <param name="pCustomText">The custom text to link with.</param>
			public void Save(OverseerLib.NotificationGroup pGroup, OverseerLib.Schedule pSchedule, 
				OverseerLib.Credential pCredential, OverseerLib.CustomText pCustomText)
			{
				_resource.NotificationGroupID = pGroup.ID;
				_resource.ScheduleID = pSchedule.ID;
				_resource.CustomTextID = pCustomText.ID;

				if (this.RequiresCredentials)
				{
					System.Reflection.PropertyInfo prop = _resource.GetType().GetProperty("PasswordID");

					if (null != prop)
					{
						prop.SetValue(_resource, pCredential.ID, null);
					}
				}

				_resource.Save();
			}
		}

		public DemoDataWizard()
		{
			InitializeComponent();
		}

		private List<SampleResource> SampleResources = new List<SampleResource>();

		private void DemoDataWizard_Load(object sender, EventArgs e)
		{
			CreateSampleData();
			grdResources.DataSource = SampleResources;
		}

		private void CreateSampleData()
		{
			SampleResources.Add(new SampleResource(new OverseerLib.ResourceHTTP() { Name = "Microsoft's Website", URL = "http://www.microsoft.com/" }, false));
			SampleResources.Add(new SampleResource(new OverseerLib.ResourceHTTP() { Name = "Google's Website", URL = "http://www.google.com/" }, false));
			SampleResources.Add(new SampleResource(new OverseerLib.ResourcePing() { Name = "Yahoo", Host = "www.yahoo.com" }, false));

			//Add local gateway(s)
			foreach (NetworkInterface netInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				foreach (var address in netInterface.GetIPProperties().GatewayAddresses)
				{
					string ipAddress = address.Address.ToString().Trim();
					if ("0.0.0.0" != ipAddress &&
						ipAddress.Length > 0)
					{
						SampleResources.Add(new SampleResource(new OverseerLib.ResourcePing() { Name = "Local Gateway", Host = ipAddress }, false));
					}
				}
			}

			//If the server service is running, add a server service resource.
			if (ServiceIsInstalledAndRunning(Environment.MachineName, "lanmanserver"))
			{
				SampleResources.Add(new SampleResource(new OverseerLib.ResourceService()
				{
					Name = string.Format("Server Service on {0}", Environment.MachineName),
					MachineName = Environment.MachineName,
					ServiceName = "lanmanserver",
				}, true));
			}

			//If the workstation service is running, add a workstation service resource.
			if (ServiceIsInstalledAndRunning(Environment.MachineName, "lanmanworkstation"))
			{
				SampleResources.Add(new SampleResource(new OverseerLib.ResourceService()
				{
					Name = string.Format("Workstation Service on {0}", Environment.MachineName),
					MachineName = Environment.MachineName,
					ServiceName = "lanmanworkstation",
				}, true));
			}

			//If the world wide web publishing service is running, add a web service resource.
			if (ServiceIsInstalledAndRunning(Environment.MachineName, "W3SVC"))
			{
				SampleResources.Add(new SampleResource(new OverseerLib.ResourceService()
				{
					Name = string.Format("World Wide Web Service on {0}", Environment.MachineName),
					MachineName = Environment.MachineName,
					ServiceName = "W3SVC",
				}, true));
			}

			//Add any fixed drives
			foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
			{
				switch(drive.DriveType)
				{
					case System.IO.DriveType.Fixed:
						SampleResources.Add(new SampleResource(new OverseerLib.ResourceDiskSpace()
						{
							Name = string.Format("Local {0} drive", drive.Name),
							Path = drive.Name,
						}, false));
						SampleResources.Add(new SampleResource(new OverseerLib.ResourceDiskSpace()
						{
							Name = string.Format("{0} drive on {1} via the network", drive.Name, Environment.MachineName),
							Path = string.Format(@"\\{0}\{1}$", Environment.MachineName, drive.Name.Substring(0,1)),
						}, true));
						break;
					default:
						break;
				}
				
			}

			SampleResources.Add(new SampleResource(new OverseerLib.ResourceEventLog()
			{
				Name = string.Format("Application Log on {0}", Environment.MachineName),
				LogName = "Application",
				MachineName = Environment.MachineName,
				EventFilters = GetEventFilters("Application"),
			}, true));

			SampleResources.Add(new SampleResource(new OverseerLib.ResourceEventLog()
			{
				Name = string.Format("System Log on {0}", Environment.MachineName),
				LogName = "System",
				MachineName = Environment.MachineName,
				EventFilters = GetEventFilters("System"),
			}, true));

			SampleResources.Add(new SampleResource(new OverseerLib.ResourceProcessMonitor()
			{
				Name = "Notepad.exe",
				FailIf = OverseerLib.ResourceProcessMonitor.FailType.IsNotRunning,
				ProcessName = "notepad",
			}, true));

		}

		/// <summary>
		/// Get's event filters for a log type.  If log type not found, none are returned.
		/// </summary>
		/// <param name="pLogType"></param>
		/// <returns></returns>
		private List<OverseerLib.EventFilter> GetEventFilters(string pLogType)
		{
			List<OverseerLib.EventFilter> filters = new List<OverseerLib.EventFilter>();
			OverseerLib.EventFilter newFilter;

			switch (pLogType)
			{
				case "Application":
					//If this log has events that aren't errors, it would create a lot of gauges
					//  With no Fail clause on the resource, the fail clause assumes any fail_if on filter is true: In this case, Errors.
					newFilter = new OverseerLib.EventFilter();
					newFilter.Include = OverseerLib.EventFilter.IncludeExclude.Include;
					newFilter.Warnings = false;
					newFilter.Informational = false;
					newFilter.SuccessAudit = false;
					newFilter.FailureAudit = false;
					filters.Add(newFilter);
					break;
				case "System":
					//If this log has events that aren't errors, it would create a lot of gauges
					//  With no Fail clause on the resource, the fail clause assumes any fail_if on filter is true: In this case, Errors.
					newFilter = new OverseerLib.EventFilter();
					newFilter.Include = OverseerLib.EventFilter.IncludeExclude.Include;
					newFilter.Warnings = false;
					newFilter.Informational = false;
					newFilter.SuccessAudit = false;
					newFilter.FailureAudit = false;
					filters.Add(newFilter);
					//System can be noisy, so we exclude all print jobs.
					newFilter = new OverseerLib.EventFilter();
					newFilter.Source = "Print";
					//This filter causes any event from print to not count towards the total number of errors/warnings
					//This won't effect events that don't match the criteria, for those we use the fail clause on the resource
					newFilter.Include = OverseerLib.EventFilter.IncludeExclude.Exclude;
					//Print jobs that are success/failed audits are not excluded
					newFilter.SuccessAudit = false;
					newFilter.FailureAudit = false;
					filters.Add(newFilter);
					break;
				case "Security":
					//We assume a successful or failure audit of the Security log is an error.
					//  With no Fail clause on the resource, the fail clause assumes any fail_if on filter is true: In this case, success and failure audit.
					newFilter = new OverseerLib.EventFilter();
					newFilter.Include = OverseerLib.EventFilter.IncludeExclude.Include;
					newFilter.Errors = false;
					newFilter.Warnings = false;
					newFilter.Informational = false;
					newFilter.SuccessAudit = true;
					newFilter.FailureAudit = true;
					filters.Add(newFilter);
					break;
			}

			return filters;
		}

		private bool ServiceIsInstalledAndRunning(string pMachineName, string pServiceName)
		{
			foreach (System.ServiceProcess.ServiceController controller in System.ServiceProcess.ServiceController.GetServices(pMachineName))
			{
				if (controller.ServiceName.ToUpper().Trim() == pServiceName.ToUpper().Trim())
				{
					return System.ServiceProcess.ServiceControllerStatus.Running == controller.Status;
				}
			}

			return false;
		}

		private void pgSelectResources_PageCommit(object sender, EventArgs e)
		{
			try
			{
				//This will return a list of 1 for each - since they were just created by the client.
				OverseerLib.NotificationGroup group = OverseerLib.List_NotificationGroups.GetList().ToArray()[0];
				OverseerLib.Schedule schedule = OverseerLib.List_Schedules.GetList().ToArray()[0];
				OverseerLib.Credential credential = OverseerLib.List_Credentials.GetList().ToArray()[0];
				OverseerLib.CustomText customText = OverseerLib.List_CustomTexts.GetList().ToArray()[0];

				foreach (SampleResource sampleResource in SampleResources)
				{
					if (sampleResource.Create)
					{
						sampleResource.Save(group, schedule, credential, customText);
					}
				}
			}
			catch (Exception ex)
			{
				OverseerLib.OverseerLog.Write("Error creating demo data:{0}", ex.ToString());
			}
		}
	}

}
