/*
 * Tests for the data browser classes. A minimal controller supplies the field list and key column,
 * and an object-list handler uses it to turn an item list into a filtered DataTable. A subclass
 * resizes and closes each browser once it is shown, which shows whether the next Manage call
 * reopens at the closing size. The last test saves a form's bounds under a settings node and loads
 * them into a new form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NorroVio;
using PelviTra;
using Xunit;

namespace Overseer.Tests.PelviTraTests
{
	public class BrowserTests
	{
		public class Item : DataEditableItem
		{
			public int ID { get; set; }
			public string Name { get; set; }
			public DateTime Created { get; set; }
		}

		/// <summary>
		/// Registers two searchable fields, Name and Created (shown as a date-time), and makes ID
		/// the key column; the data and lookup methods are empty because the handler test passes
		/// its list directly.
		/// </summary>
		public class ItemController : DataBrowserExController
		{
			public override void AddFields(List<DataBrowserEx.DataBrowserExField> pFieldList)
			{
				pFieldList.Add(new DataBrowserEx.DataBrowserExField("Name", "Name"));
				pFieldList.Add(new DataBrowserEx.DataBrowserExField("Created", "Created", -1, DevExpress.Utils.FormatType.DateTime));
			}
			public override string CanDelete(int pKeyValue) { return ""; }
			public override DataEditableItem CreateNewDataItem() { return new Item(); }
			public override DataTable GetData(GetDataParams pParams) { return null; }
			public override DataEditableItem GetDataItemByKey(int pKeyValue) { return null; }
			public override void SetSettings(DataBrowserExSettings pSettings) { pSettings.KeyFieldName = "ID"; }
		}

		[Fact]
		public void ListHandlerKeepsTheItemsMatchingTheSearch()
		{
			ItemController controller = new ItemController();
			// Settings and Fields are filled here, before the handler is built from this
			// controller.
			controller.SetSettings(controller.Settings);
			controller.AddFields(controller.Fields);
			DataEditableItemList<Item> list = new DataEditableItemList<Item>();
			list.Add(new Item { ID = 1, Name = "Alpha", Created = new DateTime(2020, 3, 1, 10, 0, 0) });
			list.Add(new Item { ID = 2, Name = "Beta", Created = new DateTime(2020, 3, 5) });
			list.Add(new Item { ID = 3, Name = "alphabet", Created = new DateTime(2020, 4, 1) });
			DataBrowserExObjectListHandler<DataEditableItemList<Item>, Item> handler = new DataBrowserExObjectListHandler<DataEditableItemList<Item>, Item>(controller);

			// "ALP" matches both "Alpha" and "alphabet", so matching ignores case; Beta is left
			// out and list order is kept, making the first two rows IDs 1 and 3.
			DataTable byName = handler.GetDataTable(list, new GetDataParams { SearchFieldName = "Name", SearchFieldValue = "ALP" });
			Assert.Equal(new object[] { 1, 3 }, new object[] { byName.Rows[0]["ID"], byName.Rows[1]["ID"] });
			Assert.Equal("alphabet", byName.Rows[1]["Name"]);

			// From 1 Mar to 5 Mar keeps Alpha (10:00 on 1 Mar) and Beta (midnight on 5 Mar), so
			// both ends count; alphabet in April is dropped.
			DataTable byDate = handler.GetDataTable(list, new GetDataParams { SearchFieldName = "Created", SearchFieldDatetimeStart = new DateTime(2020, 3, 1), SearchFieldDatetimeEnd = new DateTime(2020, 3, 5) });
			Assert.Equal(2, byDate.Rows.Count);
			// Empty parameters apply no filter, so all three items remain.
			Assert.Equal(3, handler.GetDataTable(list, new GetDataParams()).Rows.Count);
		}

		/// <summary>Each browser it shows grows by 30 x 20 and closes once shown.</summary>
		public class ResizingItemController : ItemController
		{
			/// <summary>
			/// Size at the moment the browser was shown, before it grows.
			/// </summary>
			public Size Shown;
			public override DataTable GetData(GetDataParams pParams) { return new DataTable { Columns = { "ID", "Name", "Created" } }; }
			protected override DataBrowserEx GetDataBrowser()
			{
				DataBrowserEx browser = base.GetDataBrowser();
				browser.Shown += (sender, e) => { Shown = browser.Size; browser.Size += new Size(30, 20); browser.Close(); };
				return browser;
			}
		}

		[Fact]
		public void BrowserReopensAtTheSizeItWasClosedWith()
		{
			ResizingItemController controller = new ResizingItemController();
			controller.Manage();
			// If the first browser opened at 400 x 300, it closed at 430 x 320, and that is the
			// size the second one must show.
			Size closed = controller.Shown + new Size(30, 20);
			controller.Manage();
			Assert.Equal(closed, controller.Shown);
		}

		[Fact]
		public void FormLayoutIsSavedAndRestored()
		{
			RAL node = new RAL("PelviTraTests", "FormLayout", true).GetSubKeyNode("WindowPos");
			using (Form saved = new Form { Bounds = new Rectangle(40, 50, 420, 330) })
				FormLayoutManager.SaveSizeAndPosition(node, saved);
			using (Form restored = new Form())
			{
				FormLayoutManager.LoadSizeAndPosition(node, restored);
				Assert.Equal(new Rectangle(40, 50, 420, 330), restored.Bounds);
				// Manual start position keeps the loaded bounds from being replaced by the default
				// placement.
				Assert.Equal(FormStartPosition.Manual, restored.StartPosition);
			}
		}
	}
}
