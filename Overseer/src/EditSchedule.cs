/*
 * Edits one Schedule item in a tabbed form with three pages: monitoring frequency, a calendar of
 * monitoring exceptions, and notification rules. The constructor builds the controls, fills the
 * unit dropdowns, calls Init with the item, and then binds the scheduler to that schedule's
 * exception storage. UpdateData copies values in both directions, chosen by its flag. The four
 * radio-style check edits and the scheduler's selection all go through RefreshButtons, which
 * enables only the inputs that apply. Editing an exception opens an EditScheduleException dialog
 * instead of the scheduler's built-in form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorroVio;
using PelviTra;
using OverseerLib;

namespace Overseer
{
public class EditSchedule : OverseerEditFormTabbed
{
	private  DevExpress.XtraEditors.TextEdit txtName;
	private  DevExpress.XtraEditors.LabelControl labelControl1;
	
	/// <summary>
	/// Replaces the designer's scheduleExceptions1 as the scheduler's storage once the constructor
	/// runs, so exception edits go into the schedule's own collection.
	/// </summary>
	public OverseerLib.ScheduleExceptions Exceptions = null;
	private  DevExpress.XtraEditors.SpinEdit spnNotifyEvery;
	private  DevExpress.XtraEditors.ComboBoxEdit ddlNotifyEvery;	
	private  DevExpress.XtraEditors.LabelControl labelControl3;
	private  DevExpress.XtraEditors.SpinEdit spnNotifyAfter;
	private  DevExpress.XtraEditors.ComboBoxEdit ddlNotifyAfter;
	private System.Windows.Forms.GroupBox gbMonitor;
	private  DevExpress.XtraEditors.SpinEdit spnCheckEvery;
	private  DevExpress.XtraEditors.ComboBoxEdit ddlCheckEvery;
	private  DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SpinEdit spnNotifyMax;
    private DevExpress.XtraEditors.ComboBoxEdit ddlNotifyMax;
    private DevExpress.XtraEditors.CheckEdit chkNotifyRecovery;
    private DevExpress.XtraTab.XtraTabPage pgMonitoring;
    private DevExpress.XtraTab.XtraTabPage pgExceptions;
    private DevExpress.XtraTab.XtraTabPage pgNotifications;
    private DevExpress.XtraEditors.CheckEdit chkActive;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox gbStartNotifications;
    private OverseerLib.ScheduleExceptions scheduleExceptions1;
    private DevExpress.XtraEditors.CheckEdit rbNotifyImmediately;
    private DevExpress.XtraEditors.CheckEdit rbNotifyAfter;
    private DevExpress.XtraEditors.CheckEdit rbNotifyForever;
    private DevExpress.XtraEditors.CheckEdit rbNotifyMax;
    private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
    private DevExpress.XtraScheduler.DateNavigator dateNavigator1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.SimpleButton btnDeleteException;
    private DevExpress.XtraEditors.SimpleButton btnNewException;
    private IContainer components = null;

	///  <summary>Constructor</summary>
	public EditSchedule(DataEditableItem pItem)
	{
		InitializeComponent();
				
		AddTimeDropdowns(ddlCheckEvery);
		
		// ddlNotifyAfter and ddlNotifyMax get a fourth item valued -1 at index 3, after the three
		// time units. ddlCheckEvery and ddlNotifyEvery hold only the time units.
		AddTimeDropdowns(ddlNotifyAfter);
		ddlNotifyAfter.Properties.Items.Add(new DropdownItem( "Failures" , -1));
		
		AddTimeDropdowns(ddlNotifyEvery);
		
		AddTimeDropdowns(ddlNotifyMax);
		ddlNotifyMax.Properties.Items.Add(new DropdownItem("Notifications", -1));
		

		Init(pItem);
		
		//Set properties that require _Schedule
		Exceptions = _Schedule.Exceptions;
		schedulerControl1.Storage = Exceptions;
		
		// Moves the calendar from the fixed designer Start date to today.
		schedulerControl1.GoToDate(DateTime.Now);
		
		// Without this call, the enabled state would stay at the designer defaults until a radio
		// or the selection changed.
		RefreshButtons();		
	}		
	
	private Schedule _Schedule
	{
		// The cast throws if the loaded item is not a Schedule.
		get { return (Schedule)_DataItem; }
	}	
	
	/// <summary>
	/// Adds Seconds, Minutes and Hours with values 0, 1 and 2, and preselects Seconds.
	/// </summary>
	private void AddTimeDropdowns(DevExpress.XtraEditors.ComboBoxEdit pDropdownList)
	{
		pDropdownList.Properties.Items.Add( new DropdownItem( "Seconds", 0 ));		
		pDropdownList.Properties.Items.Add( new DropdownItem( "Minutes", 1 ));		
		pDropdownList.Properties.Items.Add( new DropdownItem( "Hours", 2 ));	
		pDropdownList.SelectedIndex = 0;
	}
	
	protected void RefreshButtons()
	{
        // This overload is for direct calls. The two-argument form is wired as the CheckedChanged
        // handler of all four radio edits.
        RefreshButtons(null, null);
	}

    protected void RefreshButtons(object sender, EventArgs e)
    {
        // A spin/dropdown pair is usable only while its radio is checked. Choosing Immediately or
        // Forever greys it out but keeps its value.
        spnNotifyAfter.Enabled = rbNotifyAfter.Checked;
        ddlNotifyAfter.Enabled = rbNotifyAfter.Checked;
        spnNotifyMax.Enabled = rbNotifyMax.Checked;
        ddlNotifyMax.Enabled = rbNotifyMax.Checked;
        // Delete is enabled only while at least one appointment is selected.
        btnDeleteException.Enabled = schedulerControl1.SelectedAppointments.Count > 0;
    }


	///  <summary> Update </summary>
	public override void UpdateData( bool bSave ) 
	{
		DX_StringTextEdit( bSave , txtName , "Name" );
		DX_BoolCheckbox(bSave, chkActive , "Active");
				
		DX_TimeDropdown( bSave , spnCheckEvery , ddlCheckEvery , "CheckEveryVal" );
			
        // On save, only rbNotifyAfter and rbNotifyMax are read, so if neither is checked the
        // schedule saves as Immediately and Forever.
        if (bSave)
        {
            _Schedule.NotifyAfter = rbNotifyAfter.Checked ? Schedule.NotifyAfterSetting.After : Schedule.NotifyAfterSetting.Immediately;
            _Schedule.StopNotifying = rbNotifyMax.Checked ? Schedule.StopNotifyingSetting.Notifications : Schedule.StopNotifyingSetting.Forever;
        }
        else
        {
            // Each radio is set by equality, so a value other than the two known ones leaves both
            // radios in that group unchecked.
            rbNotifyImmediately.Checked = Schedule.NotifyAfterSetting.Immediately == _Schedule.NotifyAfter;
            rbNotifyAfter.Checked = Schedule.NotifyAfterSetting.After == _Schedule.NotifyAfter;
            rbNotifyMax.Checked = Schedule.StopNotifyingSetting.Notifications == _Schedule.StopNotifying;
            rbNotifyForever.Checked = Schedule.StopNotifyingSetting.Forever == _Schedule.StopNotifying;
        }
		// These values are read or written whatever radio is chosen, so a disabled pair still
		// saves what it shows.
		DX_TimeDropdown( bSave , spnNotifyAfter , ddlNotifyAfter , "NotifyAfterVal" );
		DX_TimeDropdown( bSave , spnNotifyEvery , ddlNotifyEvery , "NotifyEveryVal" );
        DX_TimeDropdown(bSave, spnNotifyMax, ddlNotifyMax, "NotifyMaxVal");
        DX_BoolCheckbox(bSave, chkNotifyRecovery, "NotifyRecovery");
	}

    private void schedulerControl1_PopupMenuShowing(object sender, DevExpress.XtraScheduler.PopupMenuShowingEventArgs e)
    {
        if (e.Menu.Id == DevExpress.XtraScheduler.SchedulerMenuItemId.DefaultMenu)
        {
            // Renames the new-item entry and strips the recurring and all-day entries from the
            // empty-area menu. The label and status submenus come off the appointment menu.
            e.Menu.GetMenuItemById(DevExpress.XtraScheduler.SchedulerMenuItemId.NewAppointment).Caption = "New Schedule Exception";
            e.Menu.RemoveMenuItem(DevExpress.XtraScheduler.SchedulerMenuItemId.NewRecurringAppointment);
            e.Menu.RemoveMenuItem(DevExpress.XtraScheduler.SchedulerMenuItemId.NewAllDayEvent);
            e.Menu.RemoveMenuItem(DevExpress.XtraScheduler.SchedulerMenuItemId.NewRecurringEvent);
        }
        else if (e.Menu.Id == DevExpress.XtraScheduler.SchedulerMenuItemId.AppointmentMenu)
        {
            e.Menu.RemoveMenuItem(DevExpress.XtraScheduler.SchedulerMenuItemId.LabelSubMenu);
            e.Menu.RemoveMenuItem(DevExpress.XtraScheduler.SchedulerMenuItemId.StatusSubMenu);
        }
    }

    private void schedulerControl1_EditAppointmentFormShowing(object sender, DevExpress.XtraScheduler.AppointmentFormEventArgs e)
    {

        // The controller holds the dialog's edits until ApplyChanges; Cancel leaves the
        // appointment untouched.
        DevExpress.XtraScheduler.UI.AppointmentFormController controller = new DevExpress.XtraScheduler.UI.AppointmentFormController(schedulerControl1, e.Appointment);
        // True for Normal or Pattern appointments; an Occurrence of a series gives false.
        bool bReoccurring = e.Appointment.Type == DevExpress.XtraScheduler.AppointmentType.Normal ||
                            DevExpress.XtraScheduler.AppointmentType.Pattern == e.Appointment.Type;

        EditScheduleException form = new EditScheduleException(controller, bReoccurring);
        if (System.Windows.Forms.DialogResult.OK == form.ShowDialog())
        {
            controller.ApplyChanges();
            schedulerControl1.RefreshData();
        }
        form.Dispose();
        // Marks the event handled so the scheduler's built-in form is not shown as well.
        e.Handled = true;
    }

    private void btnNewException_Click(object sender, EventArgs e)
    {
        schedulerControl1.CreateNewAppointment();
    }

    private void btnDeleteException_Click(object sender, EventArgs e)
    {
        schedulerControl1.DeleteSelectedAppointments();
    }


    private void schedulerControl1_SelectionChanged(object sender, EventArgs e)
    {
        // Keeps the Delete button in step with the current selection.
        RefreshButtons();
    }

    protected override void Dispose(bool disposing)
    {

        // Disposes designer components only on an explicit dispose, not from a finalizer.
        if (disposing && (components != null))
        {

            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The two radio groups, index 0 (start) and index 1 (stop), keep each pair exclusive. The spin
    /// editors accept integers from 0 to 999, and the name box must not be blank to pass
    /// validation.
    /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSchedule));
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkNotifyRecovery = new DevExpress.XtraEditors.CheckEdit();
            this.spnNotifyMax = new DevExpress.XtraEditors.SpinEdit();
            this.ddlNotifyMax = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spnNotifyEvery = new DevExpress.XtraEditors.SpinEdit();
            this.ddlNotifyEvery = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spnNotifyAfter = new DevExpress.XtraEditors.SpinEdit();
            this.ddlNotifyAfter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gbMonitor = new System.Windows.Forms.GroupBox();
            this.chkActive = new DevExpress.XtraEditors.CheckEdit();
            this.spnCheckEvery = new DevExpress.XtraEditors.SpinEdit();
            this.ddlCheckEvery = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pgMonitoring = new DevExpress.XtraTab.XtraTabPage();
            this.pgExceptions = new DevExpress.XtraTab.XtraTabPage();
            this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
            this.scheduleExceptions1 = new OverseerLib.ScheduleExceptions();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnDeleteException = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewException = new DevExpress.XtraEditors.SimpleButton();
            this.dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
            this.pgNotifications = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbNotifyMax = new DevExpress.XtraEditors.CheckEdit();
            this.rbNotifyForever = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbStartNotifications = new System.Windows.Forms.GroupBox();
            this.rbNotifyAfter = new DevExpress.XtraEditors.CheckEdit();
            this.rbNotifyImmediately = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotifyRecovery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNotifyMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotifyMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNotifyEvery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotifyEvery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNotifyAfter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotifyAfter.Properties)).BeginInit();
            this.gbMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnCheckEvery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCheckEvery.Properties)).BeginInit();
            this.pgMonitoring.SuspendLayout();
            this.pgExceptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleExceptions1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).BeginInit();
            this.pgNotifications.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyForever.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbStartNotifications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyAfter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyImmediately.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.TabIndex = 3;
            // 
            // cmdSave
            // 
            this.cmdSave.TabIndex = 2;
            // 
            // pfPropertyPages
            // 
            this.pfPropertyPages.AppearancePage.PageClient.Options.UseBorderColor = true;
            this.pfPropertyPages.TabIndex = 1;
            this.pfPropertyPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgMonitoring,
            this.pgExceptions,
            this.pgNotifications});
            this.pfPropertyPages.Controls.SetChildIndex(this.pgNotifications, 0);
            this.pfPropertyPages.Controls.SetChildIndex(this.pgExceptions, 0);
            this.pfPropertyPages.Controls.SetChildIndex(this.pgMonitoring, 0);
            this.pfPropertyPages.Controls.SetChildIndex(this.pgPage1, 0);
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.labelControl1);
            this.pgPage1.Controls.Add(this.txtName);
            // 
            // propertyTree
            // 
            this.propertyTree.ParentNodeCaption = "Schedule Details";
            this.propertyTree.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(98, 142);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(287, 20);
            this.txtName.TabIndex = 1;
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Name is Required";
            this.dxValidator.SetValidationRule(this.txtName, conditionValidationRule2);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 145);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(77, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Schedule Name:";
            // 
            // chkNotifyRecovery
            // 
            this.chkNotifyRecovery.Location = new System.Drawing.Point(11, 266);
            this.chkNotifyRecovery.Name = "chkNotifyRecovery";
            this.chkNotifyRecovery.Properties.Caption = "Send notification when resource recovers";
            this.chkNotifyRecovery.Size = new System.Drawing.Size(282, 19);
            this.chkNotifyRecovery.TabIndex = 3;
            // 
            // spnNotifyMax
            // 
            this.spnNotifyMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnNotifyMax.Location = new System.Drawing.Point(189, 45);
            this.spnNotifyMax.Name = "spnNotifyMax";
            this.spnNotifyMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnNotifyMax.Properties.IsFloatValue = false;
            this.spnNotifyMax.Properties.Mask.EditMask = "N00";
            this.spnNotifyMax.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spnNotifyMax.Size = new System.Drawing.Size(50, 20);
            this.spnNotifyMax.TabIndex = 2;
            // 
            // ddlNotifyMax
            // 
            this.ddlNotifyMax.Location = new System.Drawing.Point(245, 45);
            this.ddlNotifyMax.Name = "ddlNotifyMax";
            this.ddlNotifyMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlNotifyMax.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlNotifyMax.Size = new System.Drawing.Size(120, 20);
            this.ddlNotifyMax.TabIndex = 3;
            // 
            // spnNotifyEvery
            // 
            this.spnNotifyEvery.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnNotifyEvery.Location = new System.Drawing.Point(189, 20);
            this.spnNotifyEvery.Name = "spnNotifyEvery";
            this.spnNotifyEvery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnNotifyEvery.Properties.IsFloatValue = false;
            this.spnNotifyEvery.Properties.Mask.EditMask = "N00";
            this.spnNotifyEvery.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spnNotifyEvery.Size = new System.Drawing.Size(50, 20);
            this.spnNotifyEvery.TabIndex = 1;
            // 
            // ddlNotifyEvery
            // 
            this.ddlNotifyEvery.Location = new System.Drawing.Point(245, 20);
            this.ddlNotifyEvery.Name = "ddlNotifyEvery";
            this.ddlNotifyEvery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlNotifyEvery.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlNotifyEvery.Size = new System.Drawing.Size(120, 20);
            this.ddlNotifyEvery.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 23);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(123, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Continue notifying every:";
            // 
            // spnNotifyAfter
            // 
            this.spnNotifyAfter.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnNotifyAfter.Location = new System.Drawing.Point(189, 45);
            this.spnNotifyAfter.Name = "spnNotifyAfter";
            this.spnNotifyAfter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnNotifyAfter.Properties.IsFloatValue = false;
            this.spnNotifyAfter.Properties.Mask.EditMask = "N00";
            this.spnNotifyAfter.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spnNotifyAfter.Size = new System.Drawing.Size(50, 20);
            this.spnNotifyAfter.TabIndex = 2;
            // 
            // ddlNotifyAfter
            // 
            this.ddlNotifyAfter.Location = new System.Drawing.Point(245, 45);
            this.ddlNotifyAfter.Name = "ddlNotifyAfter";
            this.ddlNotifyAfter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlNotifyAfter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlNotifyAfter.Size = new System.Drawing.Size(120, 20);
            this.ddlNotifyAfter.TabIndex = 3;
            // 
            // gbMonitor
            // 
            this.gbMonitor.Controls.Add(this.chkActive);
            this.gbMonitor.Controls.Add(this.spnCheckEvery);
            this.gbMonitor.Controls.Add(this.ddlCheckEvery);
            this.gbMonitor.Controls.Add(this.labelControl2);
            this.gbMonitor.Location = new System.Drawing.Point(13, 125);
            this.gbMonitor.Name = "gbMonitor";
            this.gbMonitor.Size = new System.Drawing.Size(372, 79);
            this.gbMonitor.TabIndex = 0;
            this.gbMonitor.TabStop = false;
            this.gbMonitor.Text = "Monitor Resources";
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(6, 20);
            this.chkActive.Name = "chkActive";
            this.chkActive.Properties.AutoWidth = true;
            this.chkActive.Properties.Caption = "Monitoring Active";
            this.chkActive.Size = new System.Drawing.Size(106, 19);
            this.chkActive.TabIndex = 0;
            // 
            // spnCheckEvery
            // 
            this.spnCheckEvery.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnCheckEvery.Location = new System.Drawing.Point(184, 46);
            this.spnCheckEvery.Name = "spnCheckEvery";
            this.spnCheckEvery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnCheckEvery.Properties.IsFloatValue = false;
            this.spnCheckEvery.Properties.Mask.EditMask = "N00";
            this.spnCheckEvery.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spnCheckEvery.Size = new System.Drawing.Size(50, 20);
            this.spnCheckEvery.TabIndex = 2;
            // 
            // ddlCheckEvery
            // 
            this.ddlCheckEvery.Location = new System.Drawing.Point(240, 46);
            this.ddlCheckEvery.Name = "ddlCheckEvery";
            this.ddlCheckEvery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlCheckEvery.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlCheckEvery.Size = new System.Drawing.Size(120, 20);
            this.ddlCheckEvery.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(28, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(149, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Attempt resource check every:";
            // 
            // pgMonitoring
            // 
            this.pgMonitoring.Controls.Add(this.gbMonitor);
            this.pgMonitoring.Name = "pgMonitoring";
            this.pgMonitoring.Size = new System.Drawing.Size(399, 328);
            this.pgMonitoring.Text = "Monitoring Frequency";
            // 
            // pgExceptions
            // 
            this.pgExceptions.Controls.Add(this.schedulerControl1);
            this.pgExceptions.Controls.Add(this.panelControl1);
            this.pgExceptions.Name = "pgExceptions";
            this.pgExceptions.Size = new System.Drawing.Size(399, 328);
            this.pgExceptions.Text = "Monitoring Exceptions";
            // 
            // schedulerControl1
            // 
            this.schedulerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulerControl1.Location = new System.Drawing.Point(0, 0);
            this.schedulerControl1.Name = "schedulerControl1";
            this.schedulerControl1.OptionsBehavior.RecurrentAppointmentEditAction = DevExpress.XtraScheduler.RecurrentAppointmentAction.Series;
            this.schedulerControl1.OptionsBehavior.ShowRemindersForm = false;
            this.schedulerControl1.OptionsView.NavigationButtons.NextCaption = "Next Exception";
            this.schedulerControl1.OptionsView.NavigationButtons.PrevCaption = "Previous Exception";
            this.schedulerControl1.OptionsView.NavigationButtons.Visibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.schedulerControl1.Size = new System.Drawing.Size(234, 328);
            this.schedulerControl1.Start = new System.DateTime(2009, 10, 26, 0, 0, 0, 0);
            this.schedulerControl1.Storage = this.scheduleExceptions1;
            this.schedulerControl1.TabIndex = 0;
            this.schedulerControl1.Text = "schedulerControl1";
            this.schedulerControl1.Views.DayView.TimeRulers.Add(new DevExpress.XtraScheduler.TimeRuler());
            this.schedulerControl1.Views.GanttView.Enabled = false;
            this.schedulerControl1.Views.TimelineView.Enabled = false;
            this.schedulerControl1.Views.WorkWeekView.TimeRulers.Add(new DevExpress.XtraScheduler.TimeRuler());
            this.schedulerControl1.SelectionChanged += new System.EventHandler(this.schedulerControl1_SelectionChanged);
            this.schedulerControl1.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.schedulerControl1_PopupMenuShowing);
            this.schedulerControl1.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.schedulerControl1_EditAppointmentFormShowing);
            // 
            // scheduleExceptions1
            // 
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID", DevExpress.XtraScheduler.FieldValueType.Integer));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("iID", "iID"));
            this.scheduleExceptions1.EnableReminders = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnDeleteException);
            this.panelControl1.Controls.Add(this.btnNewException);
            this.panelControl1.Controls.Add(this.dateNavigator1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(234, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(165, 328);
            this.panelControl1.TabIndex = 3;
            // 
            // btnDeleteException
            // 
            this.btnDeleteException.Location = new System.Drawing.Point(32, 211);
            this.btnDeleteException.Name = "btnDeleteException";
            this.btnDeleteException.Size = new System.Drawing.Size(100, 23);
            this.btnDeleteException.TabIndex = 2;
            this.btnDeleteException.Text = "Delete Exception";
            this.btnDeleteException.Click += new System.EventHandler(this.btnDeleteException_Click);
            // 
            // btnNewException
            // 
            this.btnNewException.Location = new System.Drawing.Point(32, 182);
            this.btnNewException.Name = "btnNewException";
            this.btnNewException.Size = new System.Drawing.Size(100, 23);
            this.btnNewException.TabIndex = 1;
            this.btnNewException.Text = "New Exception";
            this.btnNewException.Click += new System.EventHandler(this.btnNewException_Click);
            // 
            // dateNavigator1
            // 
            this.dateNavigator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateNavigator1.HotDate = null;
            this.dateNavigator1.Location = new System.Drawing.Point(2, 2);
            this.dateNavigator1.Name = "dateNavigator1";
            this.dateNavigator1.SchedulerControl = this.schedulerControl1;
            this.dateNavigator1.ShowWeekNumbers = false;
            this.dateNavigator1.Size = new System.Drawing.Size(161, 174);
            this.dateNavigator1.TabIndex = 0;
            // 
            // pgNotifications
            // 
            this.pgNotifications.Controls.Add(this.groupBox2);
            this.pgNotifications.Controls.Add(this.groupBox1);
            this.pgNotifications.Controls.Add(this.gbStartNotifications);
            this.pgNotifications.Controls.Add(this.chkNotifyRecovery);
            this.pgNotifications.Name = "pgNotifications";
            this.pgNotifications.Size = new System.Drawing.Size(399, 328);
            this.pgNotifications.Text = "Notifications";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbNotifyMax);
            this.groupBox2.Controls.Add(this.rbNotifyForever);
            this.groupBox2.Controls.Add(this.ddlNotifyMax);
            this.groupBox2.Controls.Add(this.spnNotifyMax);
            this.groupBox2.Location = new System.Drawing.Point(13, 185);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(375, 75);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Stop Notifying";
            // 
            // rbNotifyMax
            // 
            this.rbNotifyMax.Location = new System.Drawing.Point(6, 45);
            this.rbNotifyMax.Name = "rbNotifyMax";
            this.rbNotifyMax.Properties.AutoWidth = true;
            this.rbNotifyMax.Properties.Caption = "Stop sending notifications after:";
            this.rbNotifyMax.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNotifyMax.Properties.RadioGroupIndex = 1;
            this.rbNotifyMax.Size = new System.Drawing.Size(177, 19);
            this.rbNotifyMax.TabIndex = 1;
            this.rbNotifyMax.TabStop = false;
            this.rbNotifyMax.CheckedChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // rbNotifyForever
            // 
            this.rbNotifyForever.Location = new System.Drawing.Point(6, 20);
            this.rbNotifyForever.Name = "rbNotifyForever";
            this.rbNotifyForever.Properties.AutoWidth = true;
            this.rbNotifyForever.Properties.Caption = "Continue sending until resource recovers";
            this.rbNotifyForever.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNotifyForever.Properties.RadioGroupIndex = 1;
            this.rbNotifyForever.Size = new System.Drawing.Size(219, 19);
            this.rbNotifyForever.TabIndex = 0;
            this.rbNotifyForever.TabStop = false;
            this.rbNotifyForever.CheckedChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Controls.Add(this.ddlNotifyEvery);
            this.groupBox1.Controls.Add(this.spnNotifyEvery);
            this.groupBox1.Location = new System.Drawing.Point(13, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 52);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Continue Notifying";
            // 
            // gbStartNotifications
            // 
            this.gbStartNotifications.Controls.Add(this.rbNotifyAfter);
            this.gbStartNotifications.Controls.Add(this.rbNotifyImmediately);
            this.gbStartNotifications.Controls.Add(this.spnNotifyAfter);
            this.gbStartNotifications.Controls.Add(this.ddlNotifyAfter);
            this.gbStartNotifications.Location = new System.Drawing.Point(13, 43);
            this.gbStartNotifications.Name = "gbStartNotifications";
            this.gbStartNotifications.Size = new System.Drawing.Size(375, 75);
            this.gbStartNotifications.TabIndex = 0;
            this.gbStartNotifications.TabStop = false;
            this.gbStartNotifications.Text = "Notify When";
            // 
            // rbNotifyAfter
            // 
            this.rbNotifyAfter.Location = new System.Drawing.Point(6, 45);
            this.rbNotifyAfter.Name = "rbNotifyAfter";
            this.rbNotifyAfter.Properties.AutoWidth = true;
            this.rbNotifyAfter.Properties.Caption = "After resource has been down:";
            this.rbNotifyAfter.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNotifyAfter.Properties.RadioGroupIndex = 0;
            this.rbNotifyAfter.Size = new System.Drawing.Size(173, 19);
            this.rbNotifyAfter.TabIndex = 1;
            this.rbNotifyAfter.TabStop = false;
            this.rbNotifyAfter.CheckedChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // rbNotifyImmediately
            // 
            this.rbNotifyImmediately.Location = new System.Drawing.Point(6, 20);
            this.rbNotifyImmediately.Name = "rbNotifyImmediately";
            this.rbNotifyImmediately.Properties.AutoWidth = true;
            this.rbNotifyImmediately.Properties.Caption = "Immediately";
            this.rbNotifyImmediately.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbNotifyImmediately.Properties.RadioGroupIndex = 0;
            this.rbNotifyImmediately.Size = new System.Drawing.Size(81, 19);
            this.rbNotifyImmediately.TabIndex = 0;
            this.rbNotifyImmediately.TabStop = false;
            this.rbNotifyImmediately.CheckedChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // EditSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditSchedule";
            this.Text = "Edit Schedule";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
            this.pfPropertyPages.ResumeLayout(false);
            this.pgPage1.ResumeLayout(false);
            this.pgPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotifyRecovery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNotifyMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotifyMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNotifyEvery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotifyEvery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNotifyAfter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotifyAfter.Properties)).EndInit();
            this.gbMonitor.ResumeLayout(false);
            this.gbMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnCheckEvery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCheckEvery.Properties)).EndInit();
            this.pgMonitoring.ResumeLayout(false);
            this.pgExceptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleExceptions1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).EndInit();
            this.pgNotifications.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyForever.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbStartNotifications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyAfter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotifyImmediately.Properties)).EndInit();
            this.ResumeLayout(false);
        }
}
}
