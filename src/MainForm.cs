/*
 * A single form runs a page-by-page wizard that collects a virtual machine's guest OS, memory,
 * disk, CD-ROM, network cards, name and folder. It then writes these settings as quoted key =
 * value lines to a .vmx file. On load, the form fills two in-memory data sets, one of OS choices
 * and one of networks, and binds them to combo boxes. Page switches are routed through each page's
 * numeric Tag. Arriving at the Name, Summary and Finished pages (Tags 5, 6 and 7) refreshes the
 * folder, rebuilds the summary text, or writes the files. Writing may also run qemu-img to create
 * a new .vmdk disk. When the wizard finishes, the form can open the new .vmx through its file
 * association.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CristiPotlog.Controls;
using System.IO;
using System.Diagnostics;
using AMS.Profile;

namespace VMXWizard
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pan_diskNew;
		private System.Windows.Forms.Label lab_diskSize;
		private System.Windows.Forms.Panel pan_diskExisting;
		private System.Windows.Forms.Label lab_osVersion;
		private System.Windows.Forms.TextBox tb_nameMachine;
		private System.Windows.Forms.ComboBox cmbo_osVersion;
		private CristiPotlog.Controls.WizardPage wizpage_finish;
		private System.Windows.Forms.Label lab_diskLocation;
		private System.Windows.Forms.Button bttn_diskBrowse;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lab_osType;
		private CristiPotlog.Controls.WizardPage wizpage_welcome;
		private System.Windows.Forms.Panel pan_cdISO;
		private System.Windows.Forms.CheckBox cb_eth1;
		private System.Windows.Forms.CheckBox cb_eth2;
		private System.Windows.Forms.TextBox tb_cdISOLocation;
		private System.Windows.Forms.RadioButton rb_osWindows;
		private System.Windows.Forms.TextBox tb_nameLocation;
		private System.Windows.Forms.Label lab_cdLocation;
		private System.Windows.Forms.Label lab_summary;
		private CristiPotlog.Controls.WizardPage wizpage_name;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox cb_eth0;
		private System.Windows.Forms.RadioButton rb_diskNew;
		private System.Windows.Forms.RadioButton rb_osLinux;
		private CristiPotlog.Controls.WizardPage wizpage_create;
		private System.Windows.Forms.Button btn_nameLocationBrowse;
		private System.Windows.Forms.RadioButton rb_cdDevice;
		private System.Windows.Forms.Button btn_cdISOBrowse;
		private System.Windows.Forms.Label lab_NameLocation;
		private System.Windows.Forms.Label lab_nameMachine;
		private System.Windows.Forms.Panel pan_cdDevice;
		private CristiPotlog.Controls.WizardPage wizpage_disk;
		private System.Windows.Forms.TextBox tb_diskLocation;
		private System.Windows.Forms.CheckBox cb_finishLaunch;
		private System.Windows.Forms.GroupBox gb_eth0;
		private System.Windows.Forms.RadioButton rb_cdISO;
		private System.Windows.Forms.RadioButton rb_diskExisting;
		private System.Windows.Forms.RadioButton rb_osOther;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.GroupBox gp_eth1;
		private System.Windows.Forms.GroupBox gp_eth2;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.PictureBox pictureBox7;
		private CristiPotlog.Controls.Wizard wiz_newVmx;
		private System.Windows.Forms.PictureBox pictureBox1;
		private CristiPotlog.Controls.WizardPage wizpage_cdrom;
		private System.Windows.Forms.PictureBox pictureBox3;
		private CristiPotlog.Controls.WizardPage wizpage_network;
		private System.Windows.Forms.NumericUpDown updn_memSize;
		private System.Windows.Forms.NumericUpDown updn_diskSize;
		private System.Windows.Forms.ComboBox cmbo_netSelEth1;
		private System.Windows.Forms.ComboBox cmbo_netSelEth0;
		private System.Windows.Forms.ComboBox cmbo_netSelEth2;
		private CristiPotlog.Controls.WizardPage wizpage_os;
		private System.Data.DataSet osData;
		private System.Data.DataSet netData;
		/// <summary>
		/// Base folder for new machines; set on load and replaced by the folder browser, it is
		/// combined with the machine name in nameLocationUpdate to give the machine's own folder.
		/// </summary>
		private string vmxLocation;
	
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(new MainForm());



		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.wizpage_os = new CristiPotlog.Controls.WizardPage();
			this.cmbo_netSelEth2 = new System.Windows.Forms.ComboBox();
			this.cmbo_netSelEth0 = new System.Windows.Forms.ComboBox();
			this.cmbo_netSelEth1 = new System.Windows.Forms.ComboBox();
			this.updn_diskSize = new System.Windows.Forms.NumericUpDown();
			this.updn_memSize = new System.Windows.Forms.NumericUpDown();
			this.wizpage_network = new CristiPotlog.Controls.WizardPage();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.wizpage_cdrom = new CristiPotlog.Controls.WizardPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.wiz_newVmx = new CristiPotlog.Controls.Wizard();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.gp_eth2 = new System.Windows.Forms.GroupBox();
			this.gp_eth1 = new System.Windows.Forms.GroupBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.rb_osOther = new System.Windows.Forms.RadioButton();
			this.rb_diskExisting = new System.Windows.Forms.RadioButton();
			this.rb_cdISO = new System.Windows.Forms.RadioButton();
			this.gb_eth0 = new System.Windows.Forms.GroupBox();
			this.cb_finishLaunch = new System.Windows.Forms.CheckBox();
			this.tb_diskLocation = new System.Windows.Forms.TextBox();
			this.wizpage_disk = new CristiPotlog.Controls.WizardPage();
			this.pan_cdDevice = new System.Windows.Forms.Panel();
			this.lab_nameMachine = new System.Windows.Forms.Label();
			this.lab_NameLocation = new System.Windows.Forms.Label();
			this.btn_cdISOBrowse = new System.Windows.Forms.Button();
			this.rb_cdDevice = new System.Windows.Forms.RadioButton();
			this.btn_nameLocationBrowse = new System.Windows.Forms.Button();
			this.wizpage_create = new CristiPotlog.Controls.WizardPage();
			this.rb_osLinux = new System.Windows.Forms.RadioButton();
			this.rb_diskNew = new System.Windows.Forms.RadioButton();
			this.cb_eth0 = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.wizpage_name = new CristiPotlog.Controls.WizardPage();
			this.lab_summary = new System.Windows.Forms.Label();
			this.lab_cdLocation = new System.Windows.Forms.Label();
			this.tb_nameLocation = new System.Windows.Forms.TextBox();
			this.rb_osWindows = new System.Windows.Forms.RadioButton();
			this.tb_cdISOLocation = new System.Windows.Forms.TextBox();
			this.cb_eth2 = new System.Windows.Forms.CheckBox();
			this.cb_eth1 = new System.Windows.Forms.CheckBox();
			this.pan_cdISO = new System.Windows.Forms.Panel();
			this.wizpage_welcome = new CristiPotlog.Controls.WizardPage();
			this.lab_osType = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.bttn_diskBrowse = new System.Windows.Forms.Button();
			this.lab_diskLocation = new System.Windows.Forms.Label();
			this.wizpage_finish = new CristiPotlog.Controls.WizardPage();
			this.cmbo_osVersion = new System.Windows.Forms.ComboBox();
			this.tb_nameMachine = new System.Windows.Forms.TextBox();
			this.lab_osVersion = new System.Windows.Forms.Label();
			this.pan_diskExisting = new System.Windows.Forms.Panel();
			this.lab_diskSize = new System.Windows.Forms.Label();
			this.pan_diskNew = new System.Windows.Forms.Panel();
			this.wizpage_os.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.updn_diskSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.updn_memSize)).BeginInit();
			this.wizpage_network.SuspendLayout();
			this.wizpage_cdrom.SuspendLayout();
			this.wiz_newVmx.SuspendLayout();
			this.gp_eth2.SuspendLayout();
			this.gp_eth1.SuspendLayout();
			this.gb_eth0.SuspendLayout();
			this.wizpage_disk.SuspendLayout();
			this.wizpage_create.SuspendLayout();
			this.wizpage_name.SuspendLayout();
			this.pan_cdISO.SuspendLayout();
			this.wizpage_welcome.SuspendLayout();
			this.wizpage_finish.SuspendLayout();
			this.pan_diskExisting.SuspendLayout();
			this.pan_diskNew.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizpage_os
			// 
			this.wizpage_os.BackColor = System.Drawing.SystemColors.Control;
			this.wizpage_os.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.pictureBox6,
																					 this.label2,
																					 this.updn_memSize,
																					 this.lab_osVersion,
																					 this.lab_osType,
																					 this.rb_osOther,
																					 this.rb_osLinux,
																					 this.rb_osWindows,
																					 this.cmbo_osVersion});
			this.wizpage_os.Description = "Select the type and version of operating system and the amount of memory the mac" +
				"hine will use.";
			this.wizpage_os.Location = new System.Drawing.Point(0, 0);
			this.wizpage_os.Name = "wizpage_os";
			this.wizpage_os.Size = new System.Drawing.Size(604, 284);
			this.wizpage_os.TabIndex = 10;
			this.wizpage_os.Tag = "1";
			this.wizpage_os.Title = "Operating System and Memory";
			// 
			// cmbo_netSelEth2
			// 
			this.cmbo_netSelEth2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbo_netSelEth2.Enabled = false;
			this.cmbo_netSelEth2.Location = new System.Drawing.Point(276, 24);
			this.cmbo_netSelEth2.Name = "cmbo_netSelEth2";
			this.cmbo_netSelEth2.Size = new System.Drawing.Size(164, 20);
			this.cmbo_netSelEth2.TabIndex = 2;
			// 
			// cmbo_netSelEth0
			// 
			this.cmbo_netSelEth0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbo_netSelEth0.Location = new System.Drawing.Point(272, 24);
			this.cmbo_netSelEth0.Name = "cmbo_netSelEth0";
			this.cmbo_netSelEth0.Size = new System.Drawing.Size(164, 20);
			this.cmbo_netSelEth0.TabIndex = 1;
			// 
			// cmbo_netSelEth1
			// 
			this.cmbo_netSelEth1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbo_netSelEth1.Enabled = false;
			this.cmbo_netSelEth1.Location = new System.Drawing.Point(272, 24);
			this.cmbo_netSelEth1.Name = "cmbo_netSelEth1";
			this.cmbo_netSelEth1.Size = new System.Drawing.Size(164, 20);
			this.cmbo_netSelEth1.TabIndex = 2;
			// 
			// updn_diskSize
			// 
			this.updn_diskSize.Increment = new System.Decimal(new int[] {
																			500,
																			0,
																			0,
																			0});
			this.updn_diskSize.Location = new System.Drawing.Point(140, 9);
			this.updn_diskSize.Maximum = new System.Decimal(new int[] {
																		  100000,
																		  0,
																		  0,
																		  0});
			this.updn_diskSize.Minimum = new System.Decimal(new int[] {
																		  10,
																		  0,
																		  0,
																		  0});
			this.updn_diskSize.Name = "updn_diskSize";
			this.updn_diskSize.Size = new System.Drawing.Size(56, 21);
			this.updn_diskSize.TabIndex = 1;
			this.updn_diskSize.Value = new System.Decimal(new int[] {
																		5000,
																		0,
																		0,
																		0});
			// 
			// updn_memSize
			// 
			this.updn_memSize.Increment = new System.Decimal(new int[] {
																		   64,
																		   0,
																		   0,
																		   0});
			this.updn_memSize.Location = new System.Drawing.Point(372, 85);
			this.updn_memSize.Maximum = new System.Decimal(new int[] {
																		 2000,
																		 0,
																		 0,
																		 0});
			this.updn_memSize.Minimum = new System.Decimal(new int[] {
																		 16,
																		 0,
																		 0,
																		 0});
			this.updn_memSize.Name = "updn_memSize";
			this.updn_memSize.Size = new System.Drawing.Size(80, 21);
			this.updn_memSize.TabIndex = 7;
			this.updn_memSize.Value = new System.Decimal(new int[] {
																	   128,
																	   0,
																	   0,
																	   0});
			// 
			// wizpage_network
			// 
			this.wizpage_network.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.pictureBox5,
																						  this.gp_eth1,
																						  this.gb_eth0,
																						  this.gp_eth2});
			this.wizpage_network.Description = "Enable the ethernet devices that you require.";
			this.wizpage_network.Location = new System.Drawing.Point(0, 0);
			this.wizpage_network.Name = "wizpage_network";
			this.wizpage_network.Size = new System.Drawing.Size(428, 193);
			this.wizpage_network.TabIndex = 13;
			this.wizpage_network.Tag = "4";
			this.wizpage_network.Title = "Network Options";
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.White;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(0, 0);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(166, 288);
			this.pictureBox3.TabIndex = 2;
			this.pictureBox3.TabStop = false;
			// 
			// wizpage_cdrom
			// 
			this.wizpage_cdrom.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.pictureBox4,
																						this.rb_cdISO,
																						this.rb_cdDevice,
																						this.pan_cdDevice,
																						this.pan_cdISO});
			this.wizpage_cdrom.Description = "You can either use a CD-ROM drive or use an ISO image.";
			this.wizpage_cdrom.Location = new System.Drawing.Point(0, 0);
			this.wizpage_cdrom.Name = "wizpage_cdrom";
			this.wizpage_cdrom.Size = new System.Drawing.Size(604, 284);
			this.wizpage_cdrom.TabIndex = 12;
			this.wizpage_cdrom.Tag = "3";
			this.wizpage_cdrom.Title = "CD-ROM Options";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(548, 7);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 45);
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			// 
			// wiz_newVmx
			// 
			this.wiz_newVmx.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.wizpage_os,
																					 this.wizpage_disk,
																					 this.wizpage_cdrom,
																					 this.wizpage_welcome,
																					 this.wizpage_finish,
																					 this.wizpage_create,
																					 this.wizpage_name,
																					 this.wizpage_network});
			this.wiz_newVmx.Location = new System.Drawing.Point(0, 0);
			this.wiz_newVmx.Name = "wiz_newVmx";
			this.wiz_newVmx.Pages.AddRange(new CristiPotlog.Controls.WizardPage[] {
																					  this.wizpage_welcome,
																					  this.wizpage_os,
																					  this.wizpage_disk,
																					  this.wizpage_cdrom,
																					  this.wizpage_network,
																					  this.wizpage_name,
																					  this.wizpage_create,
																					  this.wizpage_finish});
			this.wiz_newVmx.Size = new System.Drawing.Size(604, 332);
			this.wiz_newVmx.TabIndex = 0;
			this.wiz_newVmx.Tag = "";
			this.wiz_newVmx.BeforeSwitchPages += new CristiPotlog.Controls.Wizard.BeforeSwitchPagesEventHandler(this.wiz_newBeforeSwitchPages);
			this.wiz_newVmx.AfterSwitchPages += new CristiPotlog.Controls.Wizard.AfterSwitchPagesEventHandler(this.wiz_newAfterSwitchPages);
			this.wiz_newVmx.Finish += new System.EventHandler(this.Wiz_newVmxFinish);
			// 
			// pictureBox7
			// 
			this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
			this.pictureBox7.Location = new System.Drawing.Point(548, 7);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(48, 45);
			this.pictureBox7.TabIndex = 12;
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(548, 7);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(48, 45);
			this.pictureBox6.TabIndex = 12;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(548, 7);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(48, 45);
			this.pictureBox5.TabIndex = 12;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(548, 7);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(48, 45);
			this.pictureBox4.TabIndex = 15;
			this.pictureBox4.TabStop = false;
			// 
			// gp_eth2
			// 
			this.gp_eth2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cmbo_netSelEth2,
																				  this.cb_eth2});
			this.gp_eth2.Location = new System.Drawing.Point(10, 214);
			this.gp_eth2.Name = "gp_eth2";
			this.gp_eth2.Size = new System.Drawing.Size(452, 51);
			this.gp_eth2.TabIndex = 1;
			this.gp_eth2.TabStop = false;
			this.gp_eth2.Text = "Ethernet 2";
			// 
			// gp_eth1
			// 
			this.gp_eth1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cmbo_netSelEth1,
																				  this.cb_eth1});
			this.gp_eth1.Location = new System.Drawing.Point(12, 139);
			this.gp_eth1.Name = "gp_eth1";
			this.gp_eth1.Size = new System.Drawing.Size(450, 51);
			this.gp_eth1.TabIndex = 1;
			this.gp_eth1.TabStop = false;
			this.gp_eth1.Text = "Ethernet 1";
			// 
			// pictureBox8
			// 
			this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
			this.pictureBox8.Location = new System.Drawing.Point(548, 7);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(48, 45);
			this.pictureBox8.TabIndex = 12;
			this.pictureBox8.TabStop = false;
			// 
			// rb_osOther
			// 
			this.rb_osOther.Location = new System.Drawing.Point(40, 122);
			this.rb_osOther.Name = "rb_osOther";
			this.rb_osOther.Size = new System.Drawing.Size(104, 18);
			this.rb_osOther.TabIndex = 4;
			this.rb_osOther.Text = "Other";
			this.rb_osOther.CheckedChanged += new System.EventHandler(this.Rb_osOtherCheckedChanged);
			// 
			// rb_diskExisting
			// 
			this.rb_diskExisting.Location = new System.Drawing.Point(10, 170);
			this.rb_diskExisting.Name = "rb_diskExisting";
			this.rb_diskExisting.Size = new System.Drawing.Size(104, 21);
			this.rb_diskExisting.TabIndex = 9;
			this.rb_diskExisting.Text = "Existing";
			this.rb_diskExisting.CheckedChanged += new System.EventHandler(this.Rb_diskExistingCheckedChanged);
			// 
			// rb_cdISO
			// 
			this.rb_cdISO.Location = new System.Drawing.Point(8, 167);
			this.rb_cdISO.Name = "rb_cdISO";
			this.rb_cdISO.Size = new System.Drawing.Size(104, 21);
			this.rb_cdISO.TabIndex = 14;
			this.rb_cdISO.Text = "Use ISO Image";
			this.rb_cdISO.CheckedChanged += new System.EventHandler(this.Rb_cdISOCheckedChanged);
			// 
			// gb_eth0
			// 
			this.gb_eth0.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.cmbo_netSelEth0,
																				  this.cb_eth0});
			this.gb_eth0.Location = new System.Drawing.Point(12, 62);
			this.gb_eth0.Name = "gb_eth0";
			this.gb_eth0.Size = new System.Drawing.Size(450, 52);
			this.gb_eth0.TabIndex = 0;
			this.gb_eth0.TabStop = false;
			this.gb_eth0.Text = "Ethernet 0";
			// 
			// cb_finishLaunch
			// 
			this.cb_finishLaunch.BackColor = System.Drawing.Color.White;
			this.cb_finishLaunch.Checked = true;
			this.cb_finishLaunch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_finishLaunch.Location = new System.Drawing.Point(180, 130);
			this.cb_finishLaunch.Name = "cb_finishLaunch";
			this.cb_finishLaunch.Size = new System.Drawing.Size(164, 22);
			this.cb_finishLaunch.TabIndex = 2;
			this.cb_finishLaunch.Text = "Launch Created Machine";
			// 
			// tb_diskLocation
			// 
			this.tb_diskLocation.BackColor = System.Drawing.SystemColors.Control;
			this.tb_diskLocation.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.tb_diskLocation.Location = new System.Drawing.Point(64, 10);
			this.tb_diskLocation.Name = "tb_diskLocation";
			this.tb_diskLocation.ReadOnly = true;
			this.tb_diskLocation.Size = new System.Drawing.Size(446, 21);
			this.tb_diskLocation.TabIndex = 10;
			this.tb_diskLocation.Text = "";
			// 
			// wizpage_disk
			// 
			this.wizpage_disk.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.pictureBox1,
																					   this.rb_diskNew,
																					   this.rb_diskExisting,
																					   this.pan_diskNew,
																					   this.pan_diskExisting});
			this.wizpage_disk.Description = "Here you can create a virtual hard disk for your machine or specify an existing " +
				"one.";
			this.wizpage_disk.Location = new System.Drawing.Point(0, 0);
			this.wizpage_disk.Name = "wizpage_disk";
			this.wizpage_disk.Size = new System.Drawing.Size(604, 284);
			this.wizpage_disk.TabIndex = 11;
			this.wizpage_disk.Tag = "2";
			this.wizpage_disk.Title = "Virtual Disk Setup";
			// 
			// pan_cdDevice
			// 
			this.pan_cdDevice.Location = new System.Drawing.Point(8, 97);
			this.pan_cdDevice.Name = "pan_cdDevice";
			this.pan_cdDevice.Size = new System.Drawing.Size(488, 35);
			this.pan_cdDevice.TabIndex = 12;
			// 
			// lab_nameMachine
			// 
			this.lab_nameMachine.Location = new System.Drawing.Point(4, 82);
			this.lab_nameMachine.Name = "lab_nameMachine";
			this.lab_nameMachine.Size = new System.Drawing.Size(88, 15);
			this.lab_nameMachine.TabIndex = 7;
			this.lab_nameMachine.Text = "Machine Name:";
			// 
			// lab_NameLocation
			// 
			this.lab_NameLocation.Location = new System.Drawing.Point(4, 119);
			this.lab_NameLocation.Name = "lab_NameLocation";
			this.lab_NameLocation.Size = new System.Drawing.Size(96, 14);
			this.lab_NameLocation.TabIndex = 9;
			this.lab_NameLocation.Text = "Machine Location:";
			// 
			// btn_cdISOBrowse
			// 
			this.btn_cdISOBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_cdISOBrowse.Location = new System.Drawing.Point(512, 11);
			this.btn_cdISOBrowse.Name = "btn_cdISOBrowse";
			this.btn_cdISOBrowse.Size = new System.Drawing.Size(75, 19);
			this.btn_cdISOBrowse.TabIndex = 8;
			this.btn_cdISOBrowse.Text = "Browse...";
			this.btn_cdISOBrowse.Click += new System.EventHandler(this.Btn_cdISOBrowseClick);
			// 
			// rb_cdDevice
			// 
			this.rb_cdDevice.Checked = true;
			this.rb_cdDevice.Location = new System.Drawing.Point(8, 72);
			this.rb_cdDevice.Name = "rb_cdDevice";
			this.rb_cdDevice.Size = new System.Drawing.Size(202, 21);
			this.rb_cdDevice.TabIndex = 13;
			this.rb_cdDevice.TabStop = true;
			this.rb_cdDevice.Text = "Use CD-ROM Device (Auto Detect)";
			this.rb_cdDevice.CheckedChanged += new System.EventHandler(this.Rb_cdDeviceCheckedChanged);
			// 
			// btn_nameLocationBrowse
			// 
			this.btn_nameLocationBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_nameLocationBrowse.Location = new System.Drawing.Point(516, 111);
			this.btn_nameLocationBrowse.Name = "btn_nameLocationBrowse";
			this.btn_nameLocationBrowse.Size = new System.Drawing.Size(75, 21);
			this.btn_nameLocationBrowse.TabIndex = 10;
			this.btn_nameLocationBrowse.Text = "Browse";
			this.btn_nameLocationBrowse.Click += new System.EventHandler(this.Btn_nameLocationBrowseClick);
			// 
			// wizpage_create
			// 
			this.wizpage_create.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.pictureBox8,
																						 this.lab_summary});
			this.wizpage_create.Description = "Below are the details of your new machine. Review the options and click next to" +
				" create the machine.";
			this.wizpage_create.Location = new System.Drawing.Point(0, 0);
			this.wizpage_create.Name = "wizpage_create";
			this.wizpage_create.Size = new System.Drawing.Size(428, 193);
			this.wizpage_create.TabIndex = 15;
			this.wizpage_create.Tag = "6";
			this.wizpage_create.Title = "Summary";
			// 
			// rb_osLinux
			// 
			this.rb_osLinux.Location = new System.Drawing.Point(40, 102);
			this.rb_osLinux.Name = "rb_osLinux";
			this.rb_osLinux.Size = new System.Drawing.Size(104, 20);
			this.rb_osLinux.TabIndex = 3;
			this.rb_osLinux.Text = "Linux";
			this.rb_osLinux.CheckedChanged += new System.EventHandler(this.Rb_osLinuxCheckedChanged);
			// 
			// rb_diskNew
			// 
			this.rb_diskNew.Checked = true;
			this.rb_diskNew.Location = new System.Drawing.Point(8, 69);
			this.rb_diskNew.Name = "rb_diskNew";
			this.rb_diskNew.Size = new System.Drawing.Size(104, 21);
			this.rb_diskNew.TabIndex = 10;
			this.rb_diskNew.TabStop = true;
			this.rb_diskNew.Text = "New Disk";
			this.rb_diskNew.CheckedChanged += new System.EventHandler(this.Rb_diskNewCheckedChanged);
			// 
			// cb_eth0
			// 
			this.cb_eth0.Checked = true;
			this.cb_eth0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_eth0.Location = new System.Drawing.Point(8, 20);
			this.cb_eth0.Name = "cb_eth0";
			this.cb_eth0.Size = new System.Drawing.Size(104, 22);
			this.cb_eth0.TabIndex = 0;
			this.cb_eth0.Text = "Enabled";
			this.cb_eth0.CheckedChanged += new System.EventHandler(this.Cb_eth0CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(372, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(176, 15);
			this.label2.TabIndex = 8;
			this.label2.Text = "Memory to allocate  (Megabytes):";
			// 
			// wizpage_name
			// 
			this.wizpage_name.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.pictureBox7,
																					   this.btn_nameLocationBrowse,
																					   this.lab_NameLocation,
																					   this.tb_nameLocation,
																					   this.lab_nameMachine,
																					   this.tb_nameMachine});
			this.wizpage_name.Description = "Enter a name and specify a location for your virtual machine.";
			this.wizpage_name.Location = new System.Drawing.Point(0, 0);
			this.wizpage_name.Name = "wizpage_name";
			this.wizpage_name.Size = new System.Drawing.Size(428, 193);
			this.wizpage_name.TabIndex = 16;
			this.wizpage_name.Tag = "5";
			this.wizpage_name.Title = "Machine Name";
			// 
			// lab_summary
			// 
			this.lab_summary.BackColor = System.Drawing.Color.White;
			this.lab_summary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_summary.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lab_summary.Location = new System.Drawing.Point(0, 59);
			this.lab_summary.Name = "lab_summary";
			this.lab_summary.Size = new System.Drawing.Size(604, 231);
			this.lab_summary.TabIndex = 8;
			// 
			// lab_cdLocation
			// 
			this.lab_cdLocation.Location = new System.Drawing.Point(8, 13);
			this.lab_cdLocation.Name = "lab_cdLocation";
			this.lab_cdLocation.Size = new System.Drawing.Size(56, 16);
			this.lab_cdLocation.TabIndex = 9;
			this.lab_cdLocation.Text = "Location:";
			// 
			// tb_nameLocation
			// 
			this.tb_nameLocation.BackColor = System.Drawing.SystemColors.Control;
			this.tb_nameLocation.Cursor = System.Windows.Forms.Cursors.Default;
			this.tb_nameLocation.Location = new System.Drawing.Point(100, 111);
			this.tb_nameLocation.Name = "tb_nameLocation";
			this.tb_nameLocation.ReadOnly = true;
			this.tb_nameLocation.Size = new System.Drawing.Size(412, 21);
			this.tb_nameLocation.TabIndex = 8;
			this.tb_nameLocation.Text = "";
			// 
			// rb_osWindows
			// 
			this.rb_osWindows.Checked = true;
			this.rb_osWindows.Location = new System.Drawing.Point(40, 84);
			this.rb_osWindows.Name = "rb_osWindows";
			this.rb_osWindows.Size = new System.Drawing.Size(104, 18);
			this.rb_osWindows.TabIndex = 2;
			this.rb_osWindows.TabStop = true;
			this.rb_osWindows.Text = "Windows";
			this.rb_osWindows.CheckedChanged += new System.EventHandler(this.Rb_osWindowsCheckedChanged);
			// 
			// tb_cdISOLocation
			// 
			this.tb_cdISOLocation.BackColor = System.Drawing.SystemColors.Control;
			this.tb_cdISOLocation.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.tb_cdISOLocation.Location = new System.Drawing.Point(64, 10);
			this.tb_cdISOLocation.Name = "tb_cdISOLocation";
			this.tb_cdISOLocation.ReadOnly = true;
			this.tb_cdISOLocation.Size = new System.Drawing.Size(440, 21);
			this.tb_cdISOLocation.TabIndex = 10;
			this.tb_cdISOLocation.Text = "";
			// 
			// cb_eth2
			// 
			this.cb_eth2.Location = new System.Drawing.Point(8, 18);
			this.cb_eth2.Name = "cb_eth2";
			this.cb_eth2.Size = new System.Drawing.Size(104, 20);
			this.cb_eth2.TabIndex = 1;
			this.cb_eth2.Text = "Enabled";
			this.cb_eth2.CheckedChanged += new System.EventHandler(this.Cb_eth2CheckedChanged);
			// 
			// cb_eth1
			// 
			this.cb_eth1.Location = new System.Drawing.Point(8, 18);
			this.cb_eth1.Name = "cb_eth1";
			this.cb_eth1.Size = new System.Drawing.Size(104, 20);
			this.cb_eth1.TabIndex = 1;
			this.cb_eth1.Text = "Enabled";
			this.cb_eth1.CheckedChanged += new System.EventHandler(this.Cb_eth1CheckedChanged);
			// 
			// pan_cdISO
			// 
			this.pan_cdISO.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tb_cdISOLocation,
																					this.lab_cdLocation,
																					this.btn_cdISOBrowse});
			this.pan_cdISO.Enabled = false;
			this.pan_cdISO.Location = new System.Drawing.Point(10, 195);
			this.pan_cdISO.Name = "pan_cdISO";
			this.pan_cdISO.Size = new System.Drawing.Size(590, 38);
			this.pan_cdISO.TabIndex = 10;
			// 
			// wizpage_welcome
			// 
			this.wizpage_welcome.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.pictureBox3});
			this.wizpage_welcome.Description = "The following wizard will take you through the necessary steps to build a virtua" +
				"l machine. It will also give you the opportunity to create a virtual hard disk.";
			this.wizpage_welcome.Location = new System.Drawing.Point(0, 0);
			this.wizpage_welcome.Name = "wizpage_welcome";
			this.wizpage_welcome.Size = new System.Drawing.Size(604, 264);
			this.wizpage_welcome.Style = CristiPotlog.Controls.WizardPageStyle.Welcome;
			this.wizpage_welcome.TabIndex = 17;
			this.wizpage_welcome.Title = "Welcome to the VMX Wizard ";
			// 
			// lab_osType
			// 
			this.lab_osType.Location = new System.Drawing.Point(40, 64);
			this.lab_osType.Name = "lab_osType";
			this.lab_osType.Size = new System.Drawing.Size(100, 19);
			this.lab_osType.TabIndex = 5;
			this.lab_osType.Text = "Type:";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.White;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(166, 288);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			// 
			// bttn_diskBrowse
			// 
			this.bttn_diskBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bttn_diskBrowse.Location = new System.Drawing.Point(512, 11);
			this.bttn_diskBrowse.Name = "bttn_diskBrowse";
			this.bttn_diskBrowse.Size = new System.Drawing.Size(75, 19);
			this.bttn_diskBrowse.TabIndex = 8;
			this.bttn_diskBrowse.Text = "Browse...";
			this.bttn_diskBrowse.Click += new System.EventHandler(this.Bttn_diskBrowseClick);
			// 
			// lab_diskLocation
			// 
			this.lab_diskLocation.Location = new System.Drawing.Point(8, 13);
			this.lab_diskLocation.Name = "lab_diskLocation";
			this.lab_diskLocation.Size = new System.Drawing.Size(56, 16);
			this.lab_diskLocation.TabIndex = 9;
			this.lab_diskLocation.Text = "Location:";
			// 
			// wizpage_finish
			// 
			this.wizpage_finish.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.cb_finishLaunch,
																						 this.pictureBox2});
			this.wizpage_finish.Description = "Your new virtual machine has been created.";
			this.wizpage_finish.Location = new System.Drawing.Point(0, 0);
			this.wizpage_finish.Name = "wizpage_finish";
			this.wizpage_finish.Size = new System.Drawing.Size(604, 288);
			this.wizpage_finish.Style = CristiPotlog.Controls.WizardPageStyle.Finished;
			this.wizpage_finish.TabIndex = 14;
			this.wizpage_finish.Tag = "7";
			this.wizpage_finish.Title = "Finished";
			// 
			// cmbo_osVersion
			// 
			this.cmbo_osVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbo_osVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cmbo_osVersion.Location = new System.Drawing.Point(160, 84);
			this.cmbo_osVersion.Name = "cmbo_osVersion";
			this.cmbo_osVersion.Size = new System.Drawing.Size(192, 21);
			this.cmbo_osVersion.TabIndex = 1;
			// 
			// tb_nameMachine
			// 
			this.tb_nameMachine.Location = new System.Drawing.Point(100, 74);
			this.tb_nameMachine.Name = "tb_nameMachine";
			this.tb_nameMachine.Size = new System.Drawing.Size(196, 21);
			this.tb_nameMachine.TabIndex = 6;
			this.tb_nameMachine.Text = "";
			this.tb_nameMachine.TextChanged += new System.EventHandler(this.Tb_nameMachineTextChanged);
			// 
			// lab_osVersion
			// 
			this.lab_osVersion.Location = new System.Drawing.Point(160, 65);
			this.lab_osVersion.Name = "lab_osVersion";
			this.lab_osVersion.Size = new System.Drawing.Size(100, 19);
			this.lab_osVersion.TabIndex = 6;
			this.lab_osVersion.Text = "Version:";
			// 
			// pan_diskExisting
			// 
			this.pan_diskExisting.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.tb_diskLocation,
																						   this.lab_diskLocation,
																						   this.bttn_diskBrowse});
			this.pan_diskExisting.Enabled = false;
			this.pan_diskExisting.Location = new System.Drawing.Point(10, 195);
			this.pan_diskExisting.Name = "pan_diskExisting";
			this.pan_diskExisting.Size = new System.Drawing.Size(590, 65);
			this.pan_diskExisting.TabIndex = 4;
			// 
			// lab_diskSize
			// 
			this.lab_diskSize.Location = new System.Drawing.Point(12, 13);
			this.lab_diskSize.Name = "lab_diskSize";
			this.lab_diskSize.Size = new System.Drawing.Size(128, 12);
			this.lab_diskSize.TabIndex = 2;
			this.lab_diskSize.Text = "Disk Size in MegaBytes:";
			// 
			// pan_diskNew
			// 
			this.pan_diskNew.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lab_diskSize,
																					  this.updn_diskSize});
			this.pan_diskNew.Location = new System.Drawing.Point(8, 90);
			this.pan_diskNew.Name = "pan_diskNew";
			this.pan_diskNew.Size = new System.Drawing.Size(212, 35);
			this.pan_diskNew.TabIndex = 8;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(604, 332);
			this.ControlBox = false;
			this.Controls.Add(this.wiz_newVmx);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "New VMX...";
			this.Load += new System.EventHandler(this.VMXWizardLoad);
			this.wizpage_os.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.updn_diskSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.updn_memSize)).EndInit();
			this.wizpage_network.ResumeLayout(false);
			this.wizpage_cdrom.ResumeLayout(false);
			this.wiz_newVmx.ResumeLayout(false);
			this.gp_eth2.ResumeLayout(false);
			this.gp_eth1.ResumeLayout(false);
			this.gb_eth0.ResumeLayout(false);
			this.wizpage_disk.ResumeLayout(false);
			this.wizpage_create.ResumeLayout(false);
			this.wizpage_name.ResumeLayout(false);
			this.pan_cdISO.ResumeLayout(false);
			this.wizpage_welcome.ResumeLayout(false);
			this.wizpage_finish.ResumeLayout(false);
			this.pan_diskExisting.ResumeLayout(false);
			this.pan_diskNew.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Called before the current wizard page is changed. When leaving the OS page, the machine name is set to the selected operating system.
		/// </summary>

		private void beforePageChange()
		{
			// The pages carry string Tags "1" to "7"; the welcome page has none, and
			// Convert.ToInt32 of a null object gives 0, which matches no case.
			int selectedPageTag = Convert.ToInt32(this.wiz_newVmx.SelectedPage.Tag);

			switch(selectedPageTag)
			{
				case 1: //Select OS Page
					// When leaving the OS page, the machine name is set to the version's display
					// text, unless the user has typed a name of their own.
					if(!this.tb_nameMachine.Modified)
					{
						// Modified is set only by user edits, so revisiting this page keeps
						// re-copying the version text until the user types a name; the assignment
						// also raises TextChanged, which refreshes the location.
						this.tb_nameMachine.Text = cmbo_osVersion.Text;
					}
					break;
				case 2: //Disk Page

					break;
				case 3: //CD Page
					break;

				case 4: //Network page
					break;
				

			}


		}

		
		/// <summary>
		/// Called after the current wizard page has been changed.
		/// </summary>

		private void afterPageChange()
		{
			// Here SelectedPage is the page just shown, so each arrival at pages 5, 6 or 7 redoes
			// its work; arriving at 7 writes the files.
			int selectedPageTag = Convert.ToInt32(wiz_newVmx.SelectedPage.Tag);

			switch(selectedPageTag)
			{
				case 5: //Name page
					nameLocationUpdate();
					break;

				case 6: //Summary Page
					buildSummary();
					break;
				case 7: //Finished Page
					buildFile();
					break;
						
			}


		}

		/// <summary>
		/// Returns the value of the OS
		/// </summary>
		/// <returns></returns>

		private string vmxid_OS()
		{
			// ValueMember is "vmxID", so this returns the id column (for example "winxppro")
			// rather than the shown name; it relies on an item being selected.
			return cmbo_osVersion.SelectedValue.ToString();

		}

		private string vmxid_Disk()
		{
			
			if(rb_diskNew.Checked)
			{
				// tb_nameLocation already ends in the machine name, so location "C:\Docs\My
				// VMs\XP" and name "XP" give "C:\Docs\My VMs\XP\XP.vmdk".
				return tb_nameLocation.Text + @"\" + tb_nameMachine.Text + @".vmdk";
			}
			else
			{
				return tb_diskLocation.Text;
			}
		}

		private string DiskSize()
		{
			// Size in megabytes; the spinner keeps it between 10 and 100000, stepping by 500 from
			// a default of 5000.
			return updn_diskSize.Value.ToString();
		}

		private string vmxid_CD()
		{
			return tb_cdISOLocation.Text;
		}

		/// <summary>
		/// Maps the CD choice to the same two deviceType strings that buildFile writes.
		/// </summary>
		private string vmxid_CDtype()
		{
			if(rb_cdDevice.Checked)
			{
				return "cdrom-raw";
			}
			else
			{
				return "cdrom-image";
			}
		}

		private string vmxid_Net0()
		{
			// Each network combo has its own BindingContext, so the three SelectedValue reads are
			// independent even though they share one table.
			return cmbo_netSelEth0.SelectedValue.ToString();
			
		}
		private string vmxid_Net1()
		{
			return cmbo_netSelEth1.SelectedValue.ToString();

		}
		private string vmxid_Net2()
		{

			return cmbo_netSelEth2.SelectedValue.ToString();
		}
		private string vmxid_Name()
		{
			return tb_nameMachine.Text;
		}
		private string vmxid_Memsize()
		{
			return updn_memSize.Value.ToString();
		}


		/// <summary>
		/// Report the changes is the settings she will be applied when the wizard is finished.
		/// </summary>
		private void buildSummary()
		{
			string os, mem, disk, cd, net, location, diskFilename, summary;
			// net starts as null. If no card is checked, the concatenation below treats it as
			// empty and the network section shows nothing.
			net = null;

			// Every section string begins with a newline, and the join below adds another, so
			// sections appear separated by a blank line in the label.
			os = "\nOperating System: " + cmbo_osVersion.Text;
			mem = "\nMachine Memory: " + vmxid_Memsize() + " Meagbytes";

			if (this.rb_diskNew.Checked)
			{ 
				disk = "\nHard Drive: New (" +  DiskSize() + " Megabytes)";
			}
			else
			{
				disk = "\nHard Drive: Existing virutal disk file";
			}

			

			if(this.rb_cdDevice.Checked)
			{
				cd = "\nCD-ROM Drive: System Drive (Auto Detect)";
			}
			else
			{
				cd = "\nCD-ROM Drive: ISO Image (" + tb_cdISOLocation.Text + ")";
			}


			// Cards are appended in order 0, 1, 2, skipping unchecked ones, so the lines show the
			// device numbers rather than a count.
			if(cb_eth0.Checked)
			{
				net = net + "\nNetwork Device 0: " + cmbo_netSelEth0.Text;
			}

			if(cb_eth1.Checked)
			{
				net = net + "\nNetwork Device 1: " + cmbo_netSelEth1.Text;
			}

			if(cb_eth2.Checked)
			{
				net = net + "\nNetwork Device 2: " + cmbo_netSelEth2.Text;
			}

			

			

			location = "\nMachine Location: " + tb_nameLocation.Text;

			diskFilename = "\nVirtual Disk Location: " + vmxid_Disk();

            // diskFilename follows disk with no extra newline, so the size line and the path line
            // stay together.
            summary = "Machine Name: " + tb_nameMachine.Text + "\n" + os  +   "\n" + mem +   "\n" + disk + diskFilename + "\n" + cd + "\n" + net + "\n" + location ;

			lab_summary.Text = summary ;

		}
		/// <summary>
		/// Builds the option file (vmx) at the selected location, also built the disk file if required. Called when the
		/// finished page is shown.
		/// </summary>
		/// <returns></returns>
		private void buildFile()
		{
		
			//create the path if it does not exist
			string  newDirectory = tb_nameLocation.Text;
			// DirectoryInfo.Create builds any missing parent folders as well, for example the
			// default "My VMs" folder on first use.
			DirectoryInfo newDirPath = new  DirectoryInfo(newDirectory);

			if(!newDirPath.Exists)
			{
				newDirPath.Create();

			}

			// The file name comes straight from the machine name. An empty name gives a file
			// called ".vmx"; the name page lets no character through that a file name can't take.
			string path = newDirectory + @"\" + tb_nameMachine.Text + ".vmx";
			FileInfo myFile = new FileInfo(path);

			// Before the Ini writes, fixFileOpen puts a "[SECTION]" line at the top of an existing
			// file, so its earlier keys sit under the same section the writes below use.
			if(myFile.Exists)
			{

				this.fixFileOpen(path);
			}

			AMS.Profile.Ini Ini = new AMS.Profile.Ini(path);

			// Every value is wrapped in double quotes, so memory 128 is written as memsize =
			// "128".
			string q = @"""";

			// All keys go under the section "SECTION", whose header line fixFileClose strips at
			// the end, leaving plain key = value lines.
			Ini.SetValue("SECTION",@"config.version", q + "8" + q);
			Ini.SetValue("SECTION",@"virtualHW.version", q + "4" + q);
			Ini.SetValue("SECTION",@"floppy0.present", q + "false" + q);
			Ini.SetValue("SECTION",@"memsize", q + vmxid_Memsize() + q);
			Ini.SetValue("SECTION",@"ide0:0.present", q + "TRUE" + q);
			// The first IDE slot holds the disk path from vmxid_Disk: the new .vmdk inside the
			// machine folder, or the existing file the user picked.
			Ini.SetValue("SECTION",@"ide0:0.fileName", q + vmxid_Disk() + q);
			Ini.SetValue("SECTION",@"ide1:0.present", q + "TRUE"  + q);

			// The second IDE slot is the CD-ROM: a raw device with filename "auto detect", or an
			// image whose filename is the chosen ISO path.
			if(this.rb_cdDevice.Checked)
			{
				Ini.SetValue("SECTION",@"ide1:0.filename", q + "auto detect" + q);
				Ini.SetValue("SECTION",@"ide1:0.deviceType", q + "cdrom-raw" + q);
			}
			else
			{
				Ini.SetValue("SECTION",@"ide1:0.filename", q + vmxid_CD() + q);
				Ini.SetValue("SECTION",@"ide1:0.deviceType", q + "cdrom-image" + q);
			}

			// Each checked card gets three keys: present, connectionType "custom", and the VMnet
			// id picked in its combo; unchecked cards write none.
			if(cb_eth0.Checked)
			{
				Ini.SetValue("SECTION",@"ethernet0.present", q + "TRUE" + q);
				Ini.SetValue("SECTION",@"ethernet0.connectionType", q + "custom"  + q);
				Ini.SetValue("SECTION",@"ethernet0.vnet", q + vmxid_Net0() + q);
			}

			if(cb_eth1.Checked)
			{
				Ini.SetValue("SECTION",@"ethernet1.present", q + "TRUE" + q);
				Ini.SetValue("SECTION",@"ethernet1.connectionType", q + "custom"  + q);
				Ini.SetValue("SECTION",@"ethernet1.vnet", q + vmxid_Net1()+ q);

			}

			if(cb_eth2.Checked)
			{
				Ini.SetValue("SECTION",@"ethernet2.present", q + "TRUE" + q);
				Ini.SetValue("SECTION",@"ethernet2.connectionType", q + "custom"  + q);
				Ini.SetValue("SECTION",@"ethernet2.vnet", q + vmxid_Net2() + q);
			}

			Ini.SetValue("SECTION",@"usb.present", q + "TRUE" + q);
			Ini.SetValue("SECTION",@"sound.present", q + "TRUE" + q);
			Ini.SetValue("SECTION",@"sound.virtualDev", q +"es1371" + q);
			Ini.SetValue("SECTION",@"displayName", q + vmxid_Name()+ q);
			Ini.SetValue("SECTION",@"guestOS", q  + vmxid_OS()  + q);
			// The nvram file is named after the machine, for example "XP.nvram".
			Ini.SetValue("SECTION",@"nvram", q + vmxid_Name() + ".nvram" + q);
			// This must come after the last SetValue, so that the section header is removed from
			// the final file.
			this.fixFileClose(path);

			//create the disk image
			if(rb_diskNew.Checked)
			{
				// The disk is created after the .vmx is written, at the same path the file's
				// ide0:0.fileName points to.
				buildDiskImage();

			}
		}

		/// <summary>
		/// Launches qemu-img to created the virtual disks for the machine.
		/// </summary>
		private void buildDiskImage()
		{
			string q = @"""";

			Process proc = new Process ();
			// Runs with the application folder as its working directory and a hidden window.
			proc.StartInfo.FileName = "qemu-img.exe";
			proc.StartInfo.WorkingDirectory = Application.StartupPath;

			// Quotes are stripped from the path before it is wrapped in new ones, giving for
			// example: create -f vmdk "C:\Docs\My VMs\XP\XP.vmdk" 5000M.
			proc.StartInfo.Arguments =  " create -f vmdk " + q + vmxid_Disk().Replace(q, "") + q + " " + this.DiskSize() + "M";
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			// The finish page waits for the image, and a failure of the tool is reported.
			proc.Start (); 
			// WaitForExit blocks the form's thread until the tool ends; a disk of many megabytes
			// can keep the window unresponsive for that time.
			proc.WaitForExit();
			if(proc.ExitCode != 0)
			{
				MessageBox.Show(this, "qemu-img could not create the virtual disk " + vmxid_Disk());
			}
			

		}


		/// <summary>
		/// Fixes up the vmx file, removing un-usable code
		/// </summary>
		/// <param name="path"></param>
		private void fixFileClose(string path)
		{

			//load the file into an array, write each element to file

           ArrayList myArr = new ArrayList();
			// Reads every line of the file into a list and then rewrites the file from that list.
			StreamReader inputReader = new  StreamReader(path);
			String inputString = "";

			while ((inputString = inputReader.ReadLine()) != null)
				myArr.Add(inputString);

			inputReader.Close();
			// ArrayList.Remove drops only the first line that reads exactly "[SECTION]"; if there
			// is none, the lines are written back unchanged.
			myArr.Remove("[SECTION]");

			IEnumerator myEnumerator = myArr.GetEnumerator();

			// A StreamWriter on an existing path overwrites the file rather than appending to it.
			StreamWriter outputWriter = new  StreamWriter(path);
			while (myEnumerator.MoveNext())
				outputWriter.WriteLine(myEnumerator.Current.ToString());

			outputWriter.Close();


		}

		private void fixFileOpen(string path)
		{

			//load the file into an array, write each element to file

			ArrayList myArr = new ArrayList();
			StreamReader inputReader = new  StreamReader(path);
			String inputString = "";

			while ((inputString = inputReader.ReadLine()) != null)
				myArr.Add(inputString);

			inputReader.Close();
			// Puts the section header first, so that all the earlier key lines belong to it; this
			// is the mirror of fixFileClose.
			myArr.Insert(0,"[SECTION]");

			IEnumerator myEnumerator = myArr.GetEnumerator();

			StreamWriter outputWriter = new  StreamWriter(path);
			while (myEnumerator.MoveNext())
				outputWriter.WriteLine(myEnumerator.Current.ToString());

			outputWriter.Close();


		}

		/// <summary>
		/// Load up the list of operating systems that can be used.
		/// The list is dynamical generated.
		/// </summary>
		private void loadOSList()
		{
			// Builds one table per OS family with identical displayName and vmxID columns; the
			// table names must match the names updateOsCombo looks up.
			osData = new DataSet();

			DataTable osWin = osData.Tables.Add("Windows");
			DataTable osLinux = osData.Tables.Add("Linux");
			DataTable osOther = osData.Tables.Add("Other");

			osWin.Columns.Add("displayName");
			osWin.Columns.Add("vmxID");

			osLinux.Columns.Add("displayName");
			osLinux.Columns.Add("vmxID");

			osOther.Columns.Add("displayName");
			osOther.Columns.Add("vmxID");
            

			
			// Each family currently holds one row, so the version combo shows a single entry for
			// whichever type is chosen.
			addOSData("Windows","Windows XP Pro","winxppro");
			addOSData("Linux", "Linux 2.4 Kernel","other24xlinux");
			addOSData("Other","Other OS","other");


			

		}

		/// <summary>
		/// Adds OS information to the OS data set.
		/// </summary>
		/// <param name="osTable"></param>
		/// <param name="osName"></param>
		/// <param name="vmxID"></param>
		private void addOSData(string osTable, string osName, string vmxID)
		{
			
			// osTable must name one of the three tables; for any other name the Tables lookup
			// finds nothing and the row cannot be created.
			DataRow osRow = this.osData.Tables[osTable].NewRow();
			osRow["displayName"] = osName;
			osRow["vmxID"] = vmxID;
			this.osData.Tables[osTable].Rows.Add(osRow);
		}

		/// <summary>
		/// Updates the OS combo box with information from the os Data set.
		/// </summary>
		private void updateOsCombo()
		{
			// CheckedChanged fires for both the button being cleared and the one being set, so
			// this runs twice per switch and binds the same table both times.
			if(rb_osWindows.Checked)
			{
				cmbo_osVersion.DataSource = this.osData.Tables["Windows"];
			}

			if(rb_osLinux.Checked)
			{
				this.cmbo_osVersion.DataSource = this.osData.Tables["Linux"];
			}
			if(rb_osOther.Checked)
			{
				this.cmbo_osVersion.DataSource = this.osData.Tables["Other"];
			}

			// Binding a new table resets the selection to its first row, so switching the OS type
			// also replaces the version shown.
			cmbo_osVersion.DisplayMember = "displayName";
			cmbo_osVersion.ValueMember = "vmxID";

		}

		/// <summary>
		/// Generates and loads vmware network information to dataset 
		/// </summary>
		private void loadNetList()
		{
			// Ten rows, VMnet0 to VMnet9, with 0, 1 and 8 labelled bridged, host only and NAT.
			netData = new DataSet();

			DataTable netTable = netData.Tables.Add("Networks");

			netTable.Columns.Add("displayName");
			netTable.Columns.Add("vmxID");


			addNetData("VM Network 0 (Bridged)","VMnet0");
			addNetData("VM Network 1 (Host Only)","VMnet1");
			addNetData("VM Network 2","VMnet2");
			addNetData("VM Network 3","VMnet3");
			addNetData("VM Network 4","VMnet4");
			addNetData("VM Network 5","VMnet5");
			addNetData("VM Network 6","VMnet6");
			addNetData("VM Network 7","VMnet7");
			addNetData("VM Network 8 (NAT)","VMnet8");
			addNetData("VM Network 9","VMnet9");

		}

		private void addNetData(string netName, string vmxID)
		{

			DataRow netRow = this.netData.Tables["Networks"].NewRow();
			netRow["displayName"] = netName;
			netRow["vmxID"] = vmxID;
			this.netData.Tables["Networks"].Rows.Add(netRow);
		}
		

		/// <summary>
		/// Updates the network combo boxes with the information from the network data set.
		/// </summary>
		private void updateNetworkCombo()
		{
			// Without a separate BindingContext, the three combos bound to the same table would
			// share one position, and picking a network in one would change the others.
			cmbo_netSelEth0.BindingContext = new System.Windows.Forms.BindingContext();
			cmbo_netSelEth0.DisplayMember = "displayName";
			cmbo_netSelEth0.ValueMember = "vmxID";
			cmbo_netSelEth0.DataSource = netData.Tables["Networks"];


			cmbo_netSelEth1.BindingContext = new System.Windows.Forms.BindingContext();
			cmbo_netSelEth1.DisplayMember = "displayName";
			cmbo_netSelEth1.ValueMember = "vmxID";
			cmbo_netSelEth1.DataSource = netData.Tables["Networks"];

			cmbo_netSelEth2.BindingContext = new System.Windows.Forms.BindingContext();
			cmbo_netSelEth2.DisplayMember = "displayName";
			cmbo_netSelEth2.ValueMember = "vmxID";
			cmbo_netSelEth2.DataSource = netData.Tables["Networks"];

		}

	


		private void VMXWizardLoad(object sender, System.EventArgs e)
		{
			// Both data sets must exist before the combos are bound, so the load calls come first.
			this.loadOSList();
			this.loadNetList();
			this.updateOsCombo();
			this.updateNetworkCombo();
			
			// Default base folder is "My VMs" under the user's Documents folder; nothing creates
			// it until buildFile runs.
			vmxLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\My VMs";

		}


	
		private void Rb_osWindowsCheckedChanged(object sender, System.EventArgs e)
		{
			this.updateOsCombo();
		}

		private void Rb_osLinuxCheckedChanged(object sender, System.EventArgs e)
		{
			this.updateOsCombo();
		}

		private void Rb_osOtherCheckedChanged(object sender, System.EventArgs e)
		{
			this.updateOsCombo();
		}

		/// <summary>
		/// Both disk radio handlers branch on rb_diskNew, so whichever fires, and in whatever
		/// order, the panels end in the same state.
		/// </summary>
		private void Rb_diskNewCheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_diskNew.Checked)
			{
				diskNewChecked();
			}
			else
			{
				diskExistingChecked();
			}
		}

		private void Rb_diskExistingCheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_diskNew.Checked)
			{
				diskNewChecked();
			}
			else
			{
				diskExistingChecked();
			}
		}

		private void diskNewChecked()
		{
			pan_diskExisting.Enabled = false;
			pan_diskNew.Enabled = true;
			wiz_newVmx.NextEnabled = true;
		}
		private void diskExistingChecked()
		{
			pan_diskExisting.Enabled = true;
			pan_diskNew.Enabled = false;
			// With an existing disk selected, Next is allowed only once a file path has been
			// chosen.
			wiz_newVmx.NextEnabled = false;

			if(tb_diskLocation.Text != "")
			{
				wiz_newVmx.NextEnabled = true;
			}
			else
			{
				wiz_newVmx.NextEnabled = false;
			}
		}


		private void Bttn_diskBrowseClick(object sender, System.EventArgs e)
		{
			OpenFileDialog myDlg = new OpenFileDialog();
			myDlg.Title="Open Virtual Disk" ;
			myDlg.Filter = "Virtual Disks (*.vmdk)|*.vmdk|All files (*.*)|*.*";
			myDlg.FilterIndex = 1 ;
			// A cancelled dialog keeps any earlier choice.
			if(myDlg.ShowDialog() == DialogResult.OK)
			{
				tb_diskLocation.Text = myDlg.FileName;
			}

			
			// Next is re-checked after the dialog, so a cancel with no earlier choice leaves it
			// off.
			if(tb_diskLocation.Text != "")
			{
				wiz_newVmx.NextEnabled = true;
			}
			else
			{
				wiz_newVmx.NextEnabled = false;
			}
			

		}

		/// <summary>
		/// As with the disk radios, both CD handlers branch on rb_cdDevice, so the order in which
		/// they fire does not matter.
		/// </summary>
		private void Rb_cdDeviceCheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_cdDevice.Checked)
			{
				cdDeviceChecked();
			}
			else
			{
				cdISOChecked();
			}
		}

		private void Rb_cdISOCheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_cdDevice.Checked)
			{
				cdDeviceChecked();
			}
			else
			{
				cdISOChecked();
			}
		}

		private void cdDeviceChecked()
		{
			pan_cdDevice.Enabled = true;
			pan_cdISO.Enabled = false;
			wiz_newVmx.NextEnabled = true;
		}
		private void cdISOChecked()
		{
			pan_cdISO.Enabled = true;
			pan_cdDevice.Enabled = false;
			// Choosing an ISO blocks Next until an image path is present.
			wiz_newVmx.NextEnabled = false;
			
			if(tb_cdISOLocation.Text != "")
			{
				wiz_newVmx.NextEnabled = true;
			}
			else
			{
				wiz_newVmx.NextEnabled = false;
			}
		
		}

		private void Btn_cdISOBrowseClick(object sender, System.EventArgs e)
		{
			OpenFileDialog myDlg = new OpenFileDialog();
			myDlg.Title="Open ISO Image" ;
			myDlg.Filter = "Virtual Disks (*.iso)|*.iso|All files (*.*)|*.*";
			myDlg.FilterIndex = 1 ;
			if(myDlg.ShowDialog() == DialogResult.OK)
			{
				tb_cdISOLocation.Text = myDlg.FileName;
			}

			// As in the disk browse handler, Next follows whether an ISO path is now present.
			if(tb_cdISOLocation.Text != "")
			{
				wiz_newVmx.NextEnabled = true;
			}
			else
			{
				wiz_newVmx.NextEnabled = false;
			}

		}

		/// <summary>
		/// Each card's combo is usable only while its box is checked; cards 1 and 2 start unchecked
		/// with their combos disabled.
		/// </summary>
		private void Cb_eth0CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb_eth0.Checked)
			{
				this.cmbo_netSelEth0.Enabled = true;
			}
			else
			{
				this.cmbo_netSelEth0.Enabled = false;
			}
		}

		private void Cb_eth1CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb_eth1.Checked)
			{
				this.cmbo_netSelEth1.Enabled = true;
			}
			else
			{
				this.cmbo_netSelEth1.Enabled = false;
			}
		}

		private void Cb_eth2CheckedChanged(object sender, System.EventArgs e)
		{
			if(cb_eth2.Checked)
			{
				this.cmbo_netSelEth2.Enabled = true;
			}
			else
			{
				this.cmbo_netSelEth2.Enabled = false;
			}
		}

		private void wiz_newBeforeSwitchPages(object sender, CristiPotlog.Controls.Wizard.BeforeSwitchPagesEventArgs e)
		{
			this.beforePageChange();
		}

		private void wiz_newAfterSwitchPages(object sender, CristiPotlog.Controls.Wizard.AfterSwitchPagesEventArgs e)
		{
			this.afterPageChange();
		}

		private void Btn_nameLocationBrowseClick(object sender, System.EventArgs e)
		{
			FolderBrowserDialog browseFolder = new FolderBrowserDialog ();
			browseFolder.Description = "Select a Location for your Machine...";
			// The dialog result is not checked; a new dialog's SelectedPath is empty unless a
			// folder was picked, so a cancel leaves vmxLocation unchanged.
			browseFolder.ShowDialog();
			if(browseFolder.SelectedPath != "")
			{
				vmxLocation = browseFolder.SelectedPath;
				nameLocationUpdate();
			}
		}
		
		private void nameLocationUpdate()
		{
			tb_nameLocation.Text = vmxLocation;
			// The machine gets its own subfolder: "C:\Docs\My VMs" and "XP" give "C:\Docs\My
			// VMs\XP", while a root such as "D:\" gives "D:\XP".
			if(!tb_nameLocation.Text.EndsWith(@"\"))
			{
				tb_nameLocation.Text = tb_nameLocation.Text + @"\" + tb_nameMachine.Text;
			}
			else
			{
				tb_nameLocation.Text = tb_nameLocation.Text + tb_nameMachine.Text;
			}
			// The name becomes the machine's folder and file names, so Next stays off while it
			// holds a character that a file name can't take.
			wiz_newVmx.NextEnabled = tb_nameMachine.Text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}

		private void Tb_nameMachineTextChanged(object sender, System.EventArgs e)
		{
			// Runs on every change to the name, whether typed or set by beforePageChange, so the
			// location and Next state follow each change.
			nameLocationUpdate();
			
		}

		private void Wiz_newVmxFinish(object sender, System.EventArgs e)
		{
			if(cb_finishLaunch.Checked)
			{
				try
				{
					System.Diagnostics.Process start = new System.Diagnostics.Process();
					// The same path buildFile wrote, opened through the .vmx file association; any
					// exception while starting it closes the form.
					start.StartInfo.FileName = this.tb_nameLocation.Text + @"\" + this.tb_nameMachine.Text + @".vmx";
					start.Start();
				}
				catch
				{
					this.Close();
				}

			}
		}




	}






}
