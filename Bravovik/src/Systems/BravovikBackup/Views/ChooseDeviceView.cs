/*
 * Shows the ready USB drives from Program.deviceController.usbDriveList as clickable 300x30 panels
 * and lets the user pick one and couple or remove it. Coupling writes a config file onto the
 * picked drive and removing deletes it. Either action is followed by CheckDrives and a full
 * rebuild of the list, so each panel's background shows the drive's new state. The picked drive
 * and panel live in static fields, so the choice outlives a single instance of the view. The three
 * picture buttons only switch to other views through GeneralPage.OpenNewView.
 */
namespace Bravovik.Systems.BravovikBackup.Views
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Bravovik.Systems.Core.General;
    using Bravovik.Systems.BravovikBackup.Enums;
    using Bravovik.Systems.BravovikBackup.Pages;
    using Bravovik.Systems.BravovikBackup.Properties;
    using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

    public partial class ChooseDeviceView : TemplateView
    {
        /// <summary>
        /// Shared by every instance. selectedPanel points into the list currently on screen and is
        /// reset by CleanupView; selectedDrive stays so a rebuilt list can mark the same drive
        /// again.
        /// </summary>
        private static Panel selectedPanel;
        private static DriveInfo selectedDrive;

        public ChooseDeviceView()
        {
            // Must run first, because every following line uses controls that InitializeComponent
            // creates.
            this.InitializeComponent();

            this.backTarget = ViewEnum.none;
            this.showConfiguration = true;
            this.showHome = true;
            this.showHelp = false;
            this.backToLastView = false;

            this.navMenuDeviceBtn.SetPreActive(true);
            this.navMenuCalendarBtn.SetPictures(
                Resources.Cal_passiv,
                Resources.Cal_hover,
                Resources.Cal_activa,
                Resources.Cal_hover_new);
            this.navMenuRecoverBtn.SetPictures(
                Resources.Backup_passiv,
                Resources.Backup_hover,
                Resources.Backup_activa,
                Resources.Backup_hover_new);
            this.navMenuDeviceBtn.SetPictures(
                Resources.Festplatte_passiv,
                Resources.Festplatte_hover,
                Resources.Festplatte_activa,
                Resources.Festplatte_hover_new);

            this.labelAttach.SetSmallDefaultBtn(Resources.ResourceManager);
            this.labelDetach.SetSmallDefaultBtn(Resources.ResourceManager);

            this.bravovikVerticalList_deviceFlowLayout.InitDoubleBuffering();
            // Builds the first list here, so a drive picked in an earlier instance shows as
            // selected straight away.
            this.UpdateDeviceList();

            GeneralPage.LayoutResumer();
        }

        private void LabelAttach_Click(object sender, EventArgs e)
        {
            // Coupling is refused when nothing is picked or the drive is already in
            // backupDrivesList; only the log records the refusal.
            if (selectedDrive != null && Program.deviceController.backupDrivesList.IndexOf(selectedDrive) == -1)
            {
                Program.deviceController.WriteConfigFileOnDevice(selectedDrive);
                BravovikLogger.log.Info("ChooseDevicePage.OnCoupleDeviceBtnClick > device coupled");
                // The drive lists are refreshed before the rebuild, so the rebuilt panels pick
                // their background from the updated backupDrivesList.
                Program.deviceController.CheckDrives(false, false, false);
                this.UpdateDeviceList();
            }
            else
            {
                BravovikLogger.log.Info("ChooseDevicePage.OnCoupleDeviceBtnClick > can't couple device - no selected drive or drive already coupled");
            }
        }

        private void LabelDetach_Click(object sender, EventArgs e)
        {
            // Mirror of coupling: it only acts on a picked drive that is already in
            // backupDrivesList.
            if (selectedDrive != null && Program.deviceController.backupDrivesList.IndexOf(selectedDrive) != -1)
            {
                Program.deviceController.DeleteConfigFileOnDevice(selectedDrive);
                BravovikLogger.log.Info("ChooseDevicePage.OnCoupleDeviceBtnClick > device removed");
                Program.deviceController.CheckDrives(false, false, false);
                this.UpdateDeviceList();
            }
            else
            {
                BravovikLogger.log.Info("ChooseDevicePage.OnCoupleDeviceBtnClick > can't remove device - no selected drive or drive not coupled");
            }
        }


        //---------navigation--------------------------------------------------
        private void LabelBackupInterval_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.interval);
        }
        private void LabelRecovery_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.recovery);
        }
        private void LabelAttachDevice_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        //---------------device list-------------------
        public override void UpdateControls()
        {
            UpdateDeviceList();
        }

        private void DeviceListEntryClick(object sender, EventArgs e)
        {
            // Both the panel and its label use this handler, so a click on either one selects the
            // same entry.
            Panel panel = this.GetPanelFromEventObject(sender);
            if (panel != null)
            {
                this.TogglePanelSelection(panel, true);
                // The panel's Tag holds the DriveInfo that CreateDeviceListEntry stored on it.
                selectedDrive = (DriveInfo)panel.Tag;
            }
        }

        /// <summary>
        /// Selecting a panel first deselects the previous one through a recursive call with false,
        /// and re-selecting the same panel does nothing. The background follows two flags: selected
        /// and coupled gives HOVER3, selected only gives HOVER2, coupled only gives Pointer, and
        /// neither gives Select.
        /// </summary>
        private void TogglePanelSelection(Panel panel, bool selected)
        {
            if (selected)
            {
                if (selectedPanel == panel)
                {
                    return;
                }

                if (selectedPanel != null)
                {
                    this.TogglePanelSelection(selectedPanel, false);
                }
                
                selectedPanel = panel;
                // Controls[0] is the label, which CreateDeviceListEntry adds before calling this
                // method.
                panel.Controls[0].ForeColor = Color.White;
                if (Program.deviceController.backupDrivesList.IndexOf((DriveInfo)panel.Tag) != -1)
                {
                    panel.BackgroundImage = Resources.HOVER3_300x30;
                }
                else
                {
                    panel.BackgroundImage = Resources.HOVER2_300x30;
                }
            }
            else
            {
                panel.Controls[0].ForeColor = Color.White;
                if (Program.deviceController.backupDrivesList.IndexOf((DriveInfo)panel.Tag) != -1)
                {
                    panel.BackgroundImage = Resources.Pointer_300x30;
                }
                else
                {
                    panel.BackgroundImage = Resources.Select_300x30;
                }
            }
        }

        private Panel CreateDeviceListEntry(DriveInfo driveInfo, bool selected, bool linked, int index)
        {
            Label label;
            label = new Label
            {
                Name = this.bravovikVerticalList_deviceFlowLayout.Name + "Label" + index,
                Text = (driveInfo.RootDirectory + (driveInfo.VolumeLabel.Length > 0 ? "  " : string.Empty) + driveInfo.VolumeLabel + " - " + this.GetTotalSizeString(driveInfo.TotalSize)).ToUpper(),
                Size = new Size(243, 16),
                Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                Location = new Point(54, 6)
            };
            label.Click += this.DeviceListEntryClick;


            Panel panel = new Panel
            {
                BackColor = Color.Transparent,
                Tag = driveInfo,
                BackgroundImageLayout = ImageLayout.None,
                Margin = new Padding(0, 0, 0, 0),
                Name = this.bravovikVerticalList_deviceFlowLayout.Name + "ItemPanel" + index,
                Size = new Size(300, 30)
            };
            panel.Click += this.DeviceListEntryClick;
            // The label has to be added before TogglePanelSelection runs, because that method
            // reads Controls[0].
            panel.Controls.Add(label);
            this.TogglePanelSelection(panel, selected);
            if (selected)
            {
                // Replaces the stored drive with the instance from the current usbDriveList.
                selectedDrive = driveInfo;
            }

            return panel;
        }

        public void UpdateDeviceList()
        {
            // The list is emptied and rebuilt from scratch inside one suspended layout pass.
            this.bravovikVerticalList_deviceFlowLayout.SuspendLayout();
            this.bravovikVerticalList_deviceFlowLayout.Controls.Clear();

            for (int i = 0; i < Program.deviceController.usbDriveList.Count; i++)
            {
                if (Program.deviceController.usbDriveList[i].IsReady)
                {
                    // The match uses Name and VolumeLabel, not the object itself, so a re-read
                    // drive stays selected. A stored drive that is no longer ready matches
                    // nothing.
                    bool isSelected = selectedDrive != null && selectedDrive.IsReady == true && Program.deviceController.usbDriveList[i].Name == selectedDrive.Name && Program.deviceController.usbDriveList[i].VolumeLabel == selectedDrive.VolumeLabel;
                    bool isLinked = Program.deviceController.backupDrivesList.IndexOf(Program.deviceController.usbDriveList[i]) != -1 ? true : false;
                    // i counts over the full usbDriveList, so drives that are not ready leave gaps
                    // in the numbering of the control names.
                    this.bravovikVerticalList_deviceFlowLayout.Controls.Add(this.CreateDeviceListEntry(Program.deviceController.usbDriveList[i], isSelected, isLinked, i));
                }
            }

            this.bravovikVerticalList_deviceFlowLayout.ResumeLayout();
        }

        private string GetTotalSizeString(long totalSize)
        {
            // The size is in decimal gigabytes. 1,500,000,000 bytes gives "1.5 GB", with the
            // decimal separator of the current culture.
            string result = ((double)totalSize / 1000000000).ToString("0.0") + " GB";
            return result;
        }

        private Panel GetPanelFromEventObject(object sender)
        {
            Panel newPanel = null;
            // The types are compared exactly, so a sender that is a subclass of Panel or Label
            // gets null, and the click is then ignored.
            if (typeof(Panel) == sender.GetType())
            {
                newPanel = (Panel)sender;
            }
            else if (typeof(Label) == sender.GetType())
            {
                Label label = (Label)sender;
                if (label.Parent != null)
                {
                    // The label's parent is cast to Panel, which CreateDeviceListEntry sets up.
                    newPanel = (Panel)label.Parent;
                }
            }

            return newPanel;
        }

        public override void CleanupView()
        {
            // Only the panel reference is cleared. selectedDrive stays, so the next
            // UpdateDeviceList marks that drive again by name and volume label.
            selectedPanel = null;
        }
    }
}
