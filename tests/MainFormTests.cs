/*
 * Runs MainForm the way Main shows it and steps it through the wizard by clicking the wizard's own
 * buttons, then checks the controls, the summary text and the written .vmx file. xUnit makes a new
 * instance for each test, so each test gets a fresh form and its own random temporary folder,
 * which Dispose deletes. The helpers find controls by name anywhere in the form and wizard buttons
 * by their caption. Parallel runs are turned off for the whole assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CristiPotlog.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VMXWizard.Tests
{
	/// <summary>
	/// Drives MainForm, shown as Main shows it, through its controls and the wizard's buttons.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// Used as the machine name, and so as the folder and the file name: the .vmx is read from
		/// folder/name/name.vmx.
		/// </summary>
		private const string name = "Linux 2.4 Kernel";
		private MainForm form = new MainForm();
		private string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public MainFormTests()
		{
			// Showing the form raises Load, and through it the wizard's OnLoad, which selects page
			// 0. The field below must be set after this, or Load would overwrite it.
			form.Show();
			// The machine's base folder, set on Load, points at a temporary folder.
			typeof(MainForm).GetField("vmxLocation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, folder);
		}

		public void Dispose()
		{
			form.Dispose();
			if(Directory.Exists(folder))
			{
				Directory.Delete(folder, true);
			}
		}

		private T Get<T>(string controlName) where T : Control
		{
			// Passing true searches nested controls too. If no control has that name, the [0]
			// throws.
			return (T)form.Controls.Find(controlName, true)[0];
		}

		private Wizard wizard
		{
			get { return Get<Wizard>("wiz_newVmx"); }
		}

		private Button button(string text)
		{
			// Captions change with the page: on the last page Next reads "Finish", so a lookup of
			// "Next >" fails there.
			return wizard.Controls.OfType<Button>().First(b => b.Text == text);
		}

		private void click(string text, int times = 1)
		{
			for(int i = 0; i < times; i++)
			{
				// PerformClick raises Click only when the button can be selected, so a click on a
				// disabled Next does nothing.
				button(text).PerformClick();
			}
		}

		private string pageTag
		{
			// Holds the Tag string that MainForm gave the current page; the tests compare it with
			// values such as "1" or "7".
			get { return (string)wizard.SelectedPage.Tag; }
		}

		/// <summary>
		/// Goes from the welcome page to the OS page, chooses Linux and the memory, then goes on
		/// to the disk page.
		/// </summary>
		private void chooseLinux(int memory)
		{
			click("Next >");
			Get<RadioButton>("rb_osLinux").Checked = true;
			Get<NumericUpDown>("updn_memSize").Value = memory;
			click("Next >");
		}

		private string[] vmxLines()
		{
			string[] lines = File.ReadAllLines(Path.Combine(folder, name, name + ".vmx"));
			// Takes the trimmed text before '=' on each line and asserts that no key appears
			// twice, so writing the file again cannot duplicate entries.
			string[] keys = lines.Select(l => l.Split('=')[0].Trim()).ToArray();
			Assert.Equal(keys.Length, keys.Distinct().Count());
			return lines;
		}

		private static string value(string[] lines, string key)
		{
			// Expects lines of the form key = value. Single throws if the key is missing or
			// repeated. For "memsize = \"256\"", the key is 7 characters, plus 3 for " = ", so the
			// substring starts at 10 and gives "\"256\"".
			return lines.Single(l => l.StartsWith(key + " = ")).Substring(key.Length + 3);
		}

		[Fact]
		public void WalkToSummaryNamesTheMachineAfterItsOSAndListsTheChoices()
		{
			chooseLinux(256);
			// From the disk page, three clicks reach the page with the machine-name box.
			click("Next >", 3);
			TextBox machineName = Get<TextBox>("tb_nameMachine");
			// A name containing '/' must leave Next disabled.
			machineName.Text = "Test/Dev";
			Assert.False(button("Next >").Enabled);
			machineName.Text = name;
			click("Next >");

			Assert.Equal("6", pageTag);
			Assert.Equal(name, Get<TextBox>("tb_nameMachine").Text);
			Assert.EndsWith(@"\" + name, Get<TextBox>("tb_nameLocation").Text);
			string summary = Get<Label>("lab_summary").Text;
			Assert.Contains("Operating System: " + name, summary);
			Assert.Contains("Machine Memory: 256", summary);
			Assert.Contains("Hard Drive: New (5000 Megabytes)", summary);
			Assert.Contains("CD-ROM Drive: System Drive", summary);
			Assert.Contains("Network Device 0: VM Network 0 (Bridged)", summary);
			Assert.DoesNotContain("Network Device 1", summary);
			Assert.DoesNotContain("Network Device 2", summary);
		}

		[Fact]
		public void ExistingDiskOrIsoImageWithNoFileLeavesNextOffAndBackWorks()
		{
			chooseLinux(128);
			Get<RadioButton>("rb_diskExisting").Checked = true;
			Assert.False(button("Next >").Enabled);
			click("< Back");
			Assert.Equal("1", pageTag);

			click("Next >");
			Get<RadioButton>("rb_diskNew").Checked = true;
			click("Next >");
			Get<RadioButton>("rb_cdISO").Checked = true;
			Assert.False(button("Next >").Enabled);
			click("< Back");
			Assert.Equal("2", pageTag);
		}

		[Fact]
		public void CancelClosesTheForm()
		{
			click("Next >");
			click("Cancel");
			Assert.True(form.IsDisposed);
		}

		/// <summary>
		/// Runs once with the launch box cleared and once with it checked.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void FinishPageWritesTheVmxAgainOnReturnAndFinishCloses(bool launch)
		{
			chooseLinux(256);
			Get<TextBox>("tb_diskLocation").Text = "/vms/disk.vmdk";
			Get<RadioButton>("rb_diskExisting").Checked = true;
			click("Next >");
			Get<TextBox>("tb_cdISOLocation").Text = "/isos/install.iso";
			Get<RadioButton>("rb_cdISO").Checked = true;
			click("Next >");
			Get<CheckBox>("cb_eth1").Checked = true;
			// Index 8 in this list shows up as "VMnet8" in the file.
			Get<ComboBox>("cmbo_netSelEth1").SelectedIndex = 8;
			click("Next >", 3);

			Assert.Equal("7", pageTag);
			string[] lines = vmxLines();
			Assert.Equal("\"256\"", value(lines, "memsize"));
			Assert.Equal("\"other24xlinux\"", value(lines, "guestOS"));
			Assert.Equal("\"/vms/disk.vmdk\"", value(lines, "ide0:0.fileName"));
			Assert.Equal("\"cdrom-image\"", value(lines, "ide1:0.deviceType"));
			Assert.Equal("\"/isos/install.iso\"", value(lines, "ide1:0.filename"));
			Assert.Equal("\"VMnet0\"", value(lines, "ethernet0.vnet"));
			Assert.Equal("\"VMnet8\"", value(lines, "ethernet1.vnet"));
			Assert.Equal("\"" + name + "\"", value(lines, "displayName"));
			Assert.Equal("\"" + name + ".nvram\"", value(lines, "nvram"));
			Assert.DoesNotContain(lines, l => l.StartsWith("ethernet2"));
			Assert.DoesNotContain("[SECTION]", lines);
			// An existing disk was chosen, so no .vmdk may be created.
			Assert.Empty(Directory.GetFiles(Path.Combine(folder, name), "*.vmdk"));

			click("< Back");
			Get<NumericUpDown>("updn_memSize").Value = 512;
			click("Next >");
			string[] again = vmxLines();
			// An equal line count shows that returning to the last page replaced the values rather
			// than appending to them.
			Assert.Equal(lines.Length, again.Length);
			Assert.Equal("\"512\"", value(again, "memsize"));

			Get<CheckBox>("cb_finishLaunch").Checked = launch;
			click("Finish");
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void NewDiskIsMadeByQemuImgWhereTheVmxNamesIt()
		{
			chooseLinux(128);
			Get<NumericUpDown>("updn_diskSize").Value = 500;
			// Five clicks move from the disk page to the last page.
			click("Next >", 5);

			string vmdk = Path.Combine(folder, name, name + ".vmdk");
			string info = "";
			// Polls up to 100 times at 100 ms intervals, about ten seconds in all, until the file
			// exists and qemu-img reports it as vmdk.
			for(int i = 0; i < 100 && !info.Contains("\"format\": \"vmdk\""); i++)
			{
				Thread.Sleep(100);
				if(File.Exists(vmdk))
				{
					Process qemu = Process.Start(new ProcessStartInfo("qemu-img", "info --output=json \"" + vmdk + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
					info = qemu.StandardOutput.ReadToEnd();
					qemu.WaitForExit();
				}
			}
			Assert.Contains("\"format\": \"vmdk\"", info);
			// 500 MB × 1048576 bytes per MB = 524288000 bytes.
			Assert.Contains("\"virtual-size\": 524288000", info);
			// Backslashes are replaced so that the path in the .vmx compares equal with the path
			// built by Path.Combine.
			Assert.Equal("\"" + vmdk + "\"", value(vmxLines(), "ide0:0.fileName").Replace('\\', '/'));
		}
	}
}
