/*
 * Tests the DX property exchange helpers: false copies a property from the item into the controls,
 * and true copies the control values back. Dropdown items are matched by their integer value. A
 * time dropdown splits a seconds count into a unit and an amount.
 */
using System;
using DevExpress.XtraEditors;
using NorroVio;
using PelviTra;
using Xunit;

namespace Overseer.Tests.PelviTraTests
{
	public class PropertyExchangeTests
	{
		/// <summary>
		/// These values match the dropdown item values 0 and 1.
		/// </summary>
		public enum Kind { Email = 0, SMS = 1 }

		public class Item : DataEditableItem
		{
			public string Name { get; set; }
			public Kind Type { get; set; }
			public int Val { get; set; }
		}

		[Fact]
		public void PropertiesGoIntoControlsAndBack()
		{
			Item item = new Item { Name = "first", Type = Kind.SMS };
			TextEdit txt = new TextEdit();
			ComboBoxEdit ddl = new ComboBoxEdit();
			ddl.Properties.Items.Add(new DropdownItem("Email", 0));
			ddl.Properties.Items.Add(new DropdownItem("SMS", 1));

			DXPropertyExchange.DX_StringTextEdit(false, txt, "Name", item);
			// SMS is 1, which selects the item with value 1 at index 1.
			DXPropertyExchange.DX_IntDropdown(false, ddl, "Type", item);
			Assert.Equal("first", txt.Text);
			Assert.Equal(1, ddl.SelectedIndex);

			txt.Text = "second";
			ddl.SelectedIndex = 0;
			DXPropertyExchange.DX_StringTextEdit(true, txt, "Name", item);
			DXPropertyExchange.DX_IntDropdown(true, ddl, "Type", item);
			Assert.Equal("second", item.Name);
			Assert.Equal(Kind.Email, item.Type);
		}

		[Fact]
		public void TimeDropdownKeepsSecondsOrNegativeCounts()
		{
			Item item = new Item();
			SpinEdit spn = new SpinEdit();
			ComboBoxEdit ddl = new ComboBoxEdit();
			ddl.Properties.Items.Add(new DropdownItem("Seconds", 0));
			ddl.Properties.Items.Add(new DropdownItem("Minutes", 1));
			ddl.Properties.Items.Add(new DropdownItem("Hours", 2));
			ddl.Properties.Items.Add(new DropdownItem("Failures", -1));

			// Each case is stored value, expected unit, expected amount: 7200 s is 2 hours, 300 s
			// is 5 minutes, 90 s stays as 90 seconds, and -3 is 3 under Failures.
			foreach (int[] c in new[] { new[] { 7200, 2, 2 }, new[] { 300, 1, 5 }, new[] { 90, 0, 90 }, new[] { -3, -1, 3 } })
			{
				item.Val = c[0];
				DXPropertyExchange.DX_TimeDropdown(false, spn, ddl, "Val", item);
				Assert.Equal(c[1], ((DropdownItem)ddl.SelectedItem).Value);
				Assert.Equal(c[2], Convert.ToInt32(spn.EditValue));
				// Clearing Val proves the value written back comes from the controls alone.
				item.Val = 0;
				DXPropertyExchange.DX_TimeDropdown(true, spn, ddl, "Val", item);
				Assert.Equal(c[0], item.Val);
			}
		}
	}
}
