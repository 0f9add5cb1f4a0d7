/*
 * Shows a borderless circular splash window that checks for new version parts when it loads. If
 * none remain once the updater's own part is dropped, it starts the client and closes. With
 * administrator rights it runs the download and then the copy on a background task. A one-second
 * UI timer reads the shared size counters in UpdateController to show progress. When the task
 * ends, its finally block goes back to the UI thread through Invoke to start the client and close.
 * Without those rights it starts a launcher executable elevated and closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bravovik.WindowsInfrastructure.VersionModule;
using Bravovik.WindowsInfrastructure.BravovikUpdater.Properties;
using Bravovik.Systems.SystemFunctions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.WindowsInfrastructure.BravovikUpdater
{
    /// <summary>
    /// Round splash window: starts the client when nothing is pending, installs updates when
    /// running as administrator, and otherwise relaunches itself elevated.
    /// </summary>
    public class Form1 : Form
    {
        //----------Member-------------------------
        //---Loop for loadBar-------------------

        public static System.Windows.Forms.Timer updateLoopTimer;
        /// <summary>
        /// Holds the background install. It is created only on the administrator path in
        /// Form1_Load.
        /// </summary>
        private static Task updateTask;

        /// <summary>
        /// Offset of the grab point inside panel_top, stored on mouse down and used by
        /// panel_top_MouseMove.
        /// </summary>
        private Point lastLocation;

        /// <summary>
        /// Holds the screen position at mouse down, then holds the computed form location while
        /// dragging.
        /// </summary>
        private Point m_ClickPos;

        private IContainer components;

        private BravovikOpaqueLabel stateLabel;

        public Panel panel_top;

        private PictureBox pictureBox_minimize;

        private PictureBox pictureBox_close;

        private PictureBox pictureBox_bravovikLogo;

        private BravovikOpaqueLabel labelVersion;

        public Form1()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent, because labelVersion is null until that creates
            // it.
            labelVersion.Text = BravovikVersions.bravovikUpUpdaterVersion;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.AllowTransparency = true;
            GraphicsPath gp = new GraphicsPath();
            // The ellipse matches the 396x396 client size and clips the window to a circle.
            gp.AddEllipse(0, 0, 396, 396);
            Region r = new Region(gp);
            this.Region = r;
            // Forces a repaint now, because the version check below runs on the UI thread.
            this.Invalidate();
            this.Update();
            // Remove below changes this list in place, and the same list is captured by the
            // install task.
            List<VersionParts> newparts = UpdateController.GetNewVersionParts("");
            // The updater's own part is dropped, so a new updater version alone never triggers an
            // install and goes straight to the client.
            newparts.Remove(VersionParts.BravovikUpdater);
            if (newparts.Count == 0)
            {
                StartBravovikClient();
                this.Close();
                return;
            }

            // The role check decides whether this process installs the update itself or hands off
            // to an elevated launcher.
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);

            if (principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                // A Forms timer ticks on the UI thread, so UpdateLoop can update controls without
                // Invoke.
                updateLoopTimer = new System.Windows.Forms.Timer
                {
                    Interval = 1000
                };
                updateLoopTimer.Tick += UpdateLoop;
                updateLoopTimer.Start();
                this.stateLabel.Text = "INSTALLIERE UPDATE";

                // The install runs off the UI thread. Files are first fetched into the app data
                // path and then copied from there, so this order must hold.
                updateTask = new Task(delegate
                {
                    // An exception from either step is only written to the console, and the
                    // finally block still starts the client.
                    try
                    {
                        UpdateController.StartUpdate(newparts, Bravovik.Systems.SystemFunctions.FileSystem.GetAppDataPath(true, false));
                        UpdateController.StartCopyFromTemp(newparts, Bravovik.Systems.SystemFunctions.FileSystem.GetAppDataPath(true, false));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception: " + ex.GetType().Name + " (Form1.cs/Form1_Load/#UpdateInstallieren)\n" + ex.Message);
                    }
                    finally
                    {
                        FinishUpdate();
                    }
                }
                );

                // The task is created without starting, so nothing runs until Start is called
                // here.
                updateTask.Start();
            }
            else
            {
                StartUpdaterExe();
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the worker thread waits until StartClientInvoke has finished
        /// on the UI thread.
        /// </summary>
        public void FinishUpdate()
        {
            StartClientInvokeCallback d = new StartClientInvokeCallback(this.StartClientInvoke);
            // FinishUpdate runs on the worker thread, so the form must be touched through Invoke.
            this.Invoke(d, new object[] { });
        }

        /// <summary>
        /// Runs on the UI thread through the StartClientInvokeCallback delegate and closes the
        /// window once the client has been launched.
        /// </summary>
        public void StartClientInvoke()
        {
            this.StartBravovikClient();
            this.Close();
        }
        /// <summary>
        /// Progress is the downloaded share, for example 50 of 200 remaining gives 75. The float
        /// cast avoids integer division, and a zero total shows 100.
        /// </summary>
        private void UpdateLoop(object sender, EventArgs e)
        {
            //Der Loop der für die Prozentanzeige im Grafischen loadBar sorgt
            if (UpdateController.completeUpdateSize != 0)
            {
                // Der aktuelle Prozentwert wird bestimmt.
                float progressValue = 100 * (1 - (float)UpdateController.remainingDownloadSize / UpdateController.completeUpdateSize);

                // Der Wert wird an die Berechnung und Anzeige weitergegeben.
                UpdateUploadLoadingBar(progressValue);
                // Update repaints at once rather than waiting for the next idle paint.
                this.Update();
            }
            else
            {
                UpdateUploadLoadingBar(100f);
                this.Update();
            }
        }
        private void StartUpdaterExe()
        {
            string updaterPath = "BravovikUpLauncher.exe";
            // Paths are relative to the working directory. The root folder is tried before bin.
            if (!File.Exists(updaterPath))
            {
                updaterPath = "bin\\ZalriNix.exe";
                if (!File.Exists(updaterPath))
                {
                    // If neither executable exists, this returns before Close, so the splash
                    // window stays open.
                    return;
                }
            }
            // The runas verb asks for elevation through UAC. If the user declines, the exception
            // is ignored and the form still closes.
            ProcessStartInfo info = new ProcessStartInfo { FileName = updaterPath, Arguments = "", Verb = "runas" };
            Process process = new Process { StartInfo = info };
            try
            {
                // Start throws when the user declines the UAC prompt, and the empty catch ignores
                // that.
                process.Start();
            }
            catch
            {
            }

            this.Close();
        }

        private void StartBravovikClient()
        {
            // If the client is missing, it returns without starting anything.
            string bravovikPath = "SolteRel.exe";
            if (!File.Exists(bravovikPath))
            {
                return;
            }
            // The path is relative, so the client is looked up in the current working directory.
            Process bravovikProcess = new Process();
            bravovikProcess.StartInfo.FileName = bravovikPath;
            bravovikProcess.StartInfo.Arguments = "";
            // Only these three exception types are caught. Any other exception propagates to the
            // caller, Form1_Load or StartClientInvoke.
            try
            {
                bravovikProcess.Start();
            }
            catch (ObjectDisposedException e)
            {
                Console.WriteLine("Exception: ObjectDisposedException (LauncherForm.cs/startUpdater/#ClientStarten)\n" + e.Message);
            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine("Exception: InvalidOperationException (LauncherForm.cs/startUpdater/#ClientStarten)\n" + e.Message);
            }
            catch (Win32Exception e)
            {
                Console.WriteLine("Exception: Win32Exception (LauncherForm.cs/startUpdater/#ClientStarten)\n" + e.Message);
            }
        }

        private void UpdateUploadLoadingBar(float progressValue)
        {
        }
        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the window. Any other button leaves it where it is.
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = MousePosition;
                // This reduces to mouse position minus grab offset, so the point grabbed stays
                // under the cursor. For example, a grab at (10,5) with the mouse at (300,200)
                // places the form at (290,195).
                m_ClickPos.X += mousePos.X - m_ClickPos.X - lastLocation.X;
                m_ClickPos.Y += mousePos.Y - m_ClickPos.Y - lastLocation.Y;
                this.Location = m_ClickPos;
            }
        }

        /// <summary>
        /// panel_top sits at (0,0) on a borderless form, so e.Location here equals the grab offset
        /// from the form's top-left corner.
        /// </summary>
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lastLocation = e.Location;
                m_ClickPos = MousePosition;
            }
        }

        /// <summary>
        /// Close alone would only close this window. Application.Exit also ends the message loop.
        /// </summary>
        private void pictureBox_close_Click(object sender, EventArgs e)
        {
            this.Close();
            Application.Exit();
        }

        private void pictureBox_minimize_Click(object sender, EventArgs e)
        {
            // Minimizes the window. The install task and progress timer keep running.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// This is the standard component disposal. The designer-created components container is
        /// disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the layout. panel_top starts hidden, so its drag area and its close and
        /// minimize buttons stay hidden until it is made visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel_top = new System.Windows.Forms.Panel();
            this.pictureBox_minimize = new System.Windows.Forms.PictureBox();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            this.pictureBox_bravovikLogo = new System.Windows.Forms.PictureBox();
            this.stateLabel = new BravovikOpaqueLabel();
            this.labelVersion = new BravovikOpaqueLabel();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bravovikLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.Black;
            this.panel_top.Controls.Add(this.pictureBox_minimize);
            this.panel_top.Controls.Add(this.pictureBox_close);
            this.panel_top.Controls.Add(this.pictureBox_bravovikLogo);
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(400, 26);
            this.panel_top.TabIndex = 129;
            this.panel_top.Visible = false;
            // 
            // pictureBox_minimize
            // 
            this.pictureBox_minimize.Image = global::Bravovik.WindowsInfrastructure.BravovikUpdater.Properties.Resources.minimizeNEU_18x18;
            this.pictureBox_minimize.Location = new System.Drawing.Point(349, 3);
            this.pictureBox_minimize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_minimize.Name = "pictureBox_minimize";
            this.pictureBox_minimize.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_minimize.TabIndex = 3;
            this.pictureBox_minimize.TabStop = false;
            this.pictureBox_minimize.Click += new System.EventHandler(this.pictureBox_minimize_Click);
            // 
            // pictureBox_close
            // 
            this.pictureBox_close.Image = global::Bravovik.WindowsInfrastructure.BravovikUpdater.Properties.Resources.closeNEU_18x18;
            this.pictureBox_close.Location = new System.Drawing.Point(376, 4);
            this.pictureBox_close.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_close.TabIndex = 8;
            this.pictureBox_close.TabStop = false;
            this.pictureBox_close.Click += new System.EventHandler(this.pictureBox_close_Click);
            // 
            // pictureBox_bravovikLogo
            // 
            this.pictureBox_bravovikLogo.Image = global::Bravovik.WindowsInfrastructure.BravovikUpdater.Properties.Resources.BravovikUp_Header_108x20;
            this.pictureBox_bravovikLogo.Location = new System.Drawing.Point(6, 4);
            this.pictureBox_bravovikLogo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_bravovikLogo.Name = "pictureBox_bravovikLogo";
            this.pictureBox_bravovikLogo.Size = new System.Drawing.Size(108, 20);
            this.pictureBox_bravovikLogo.TabIndex = 0;
            this.pictureBox_bravovikLogo.TabStop = false;
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.BackColor = System.Drawing.Color.Transparent;
            this.stateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stateLabel.ForeColor = System.Drawing.Color.White;
            this.stateLabel.Location = new System.Drawing.Point(50, 245);
            this.stateLabel.MinimumSize = new System.Drawing.Size(301, 33);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(301, 33);
            this.stateLabel.TabIndex = 123;
            this.stateLabel.Text = "SUCHE NACH NEUEN UPDATES";
            this.stateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(166)))), ((int)(((byte)(221)))));
            this.labelVersion.Location = new System.Drawing.Point(124, 368);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(152, 20);
            this.labelVersion.TabIndex = 130;
            this.labelVersion.Text = "bravovikOpaqueLabel1";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Bravovik.WindowsInfrastructure.BravovikUpdater.Properties.Resources.Launcher_UP;
            this.ClientSize = new System.Drawing.Size(396, 396);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.stateLabel);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Bravovik Updater";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bravovikLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Parameterless delegate type used by FinishUpdate to pass StartClientInvoke to Invoke.
        /// </summary>
        private delegate void StartClientInvokeCallback();
    }
}
