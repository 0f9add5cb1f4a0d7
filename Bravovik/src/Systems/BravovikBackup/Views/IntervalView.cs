/*
 * Lets the user pick the start date and time of a recurring backup on a self-drawn month grid, and
 * set the repeat as a count with a unit of hours, days, weeks or months, then saves the choice
 * through Config. The constructor loads saved values or defaults into static fields.
 * FillCalendarDataTable then builds a Monday-first table of day numbers, which DrawCalendar turns
 * into 44 x 30 panels made by CreateDayPanel. A click on a day label reaches TogglePanelSelection
 * through GetPanelFromEventObject and rewrites selectedDate, and the step buttons, text boxes and
 * month arrows rewrite the same fields. Holding a step button sets one flag that lets MouseHover
 * repeat the step until MouseUp or MouseLeave clears it.
 */
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
using System;
using System.Data;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Screen for choosing the first backup's date and time and the repeat interval. The selection
    /// lives in static fields, which every instance shares and each constructor overwrites.
    /// </summary>
    public class IntervalView : TemplateView
    {
        private DataTable calendarDataTable;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Points at the day panel currently drawn as selected. TogglePanelSelection compares
        /// against it to ignore a click on the same day, and it restyles it when another day is
        /// chosen. DrawCalendar sets it again each time a month is drawn.
        /// </summary>
        private static BravovikBufferedPanel selectedPanel;
        private BravovikCombiBtn labelStartInterval;
        private PictureBox pictureBox2;
        private BravovikOpaquePanel previousMonthBtnPanel;
        private BravovikOpaquePanel nextMonthBtnPanel;
        private BravovikOpaqueLabel calendarLabel;
        private BravovikBufferedPanel calendarWrapperPanel;
        /// <summary>
        /// The single start date and time for the whole view. Day clicks, month arrows, hour and
        /// minute steps and both time text boxes all rewrite it, and LabelStartInterval_Click saves
        /// it.
        /// </summary>
        private static DateTime selectedDate;
        private PictureBox calendarClickerPanel;
        private BravovikOpaqueLabel intervalDistanceLabel;
        private static IntervallDistanceType selectedIntervalDistance;
        /// <summary>
        /// Paired with selectedIntervalDistance. The two are saved together, and the start label
        /// prints them as the count followed by the unit word, e.g. "ALLE 14 TAGE".
        /// </summary>
        private static int selectedIntervalValue;
        private static DateTime minDate;
        /// <summary>
        /// Read only by ShowNextMonth, as the upper limit for month navigation.
        /// </summary>
        private static DateTime maxDate;
        private BravovikOpaquePanel startNextHourBtn;
        private BravovikOpaquePanel startPreviousHourBtn;
        private BravovikOpaquePanel startNextMinuteBtn;
        private BravovikOpaquePanel startPreviousMinuteBtn;
        private BravovikOpaquePanel intervalNextValueBtn;
        private BravovikOpaquePanel intervalPreviousValueBtn;
        private BravovikOpaquePanel intervalNextDistanceClick;
        private BravovikOpaquePanel intervalPreviousDistanceClick;
        private static Timer invalidateMouseTimer;
        private static DateTime lastHoverClick;
        private BravovikTransparentBgRichTextBox startMinuteTextBox;
        private BravovikTransparentBgRichTextBox startHourTextBox;
        /// <summary>
        /// At most one of these six flags is true at a time, because every MouseDown handler clears
        /// all six before it sets its own.
        /// </summary>
        private static bool nextMinuteClicked;
        private static bool prevMinuteClicked;
        private static bool nextHourClicked;
        private static bool prevHourClicked;
        private static bool nextIntervalClicked;
        private static bool prevIntervalClicked;
        private BravovikTransparentBgRichTextBox intervalValueTextBox;
        private Label intervalStartDateLabel;
        private PictureBox weekDaysPic;
        private PictureBox navMenuBackgroundPic;
        private BravovikPictureBtn navMenuCalendarBtn;
        private BravovikPictureBtn navMenuRecoverBtn;
        private BravovikPictureBtn navMenuDeviceBtn;
        private PictureBox headerIconPic;
        private BravovikOpaqueLabel bravovikOpaqueLabel2;
        

        public IntervalView() : base()
        {
            // This must run first, because every later line in the constructor uses controls that
            // it creates.
            InitializeComponent();

            this.backTarget = ViewEnum.none;
            this.showConfiguration = true;
            this.showHelp = false;
            this.showHome = true;
            this.backToLastView = false;

            navMenuCalendarBtn.SetPreActive(true);
            navMenuCalendarBtn.SetPictures(Resources.Cal_passiv, Resources.Cal_hover, Resources.Cal_activa, Resources.Cal_hover_new);
            navMenuRecoverBtn.SetPictures(Resources.Backup_passiv, Resources.Backup_hover, Resources.Backup_activa, Resources.Backup_hover_new);
            navMenuDeviceBtn.SetPictures(Resources.Festplatte_passiv, Resources.Festplatte_hover, Resources.Festplatte_activa, Resources.Festplatte_hover_new);
            labelStartInterval.SetMediumDefaultBtn(Resources.ResourceManager);

            calendarDataTable = new DataTable();

            minDate = new DateTime(2017, 1, 1);
            maxDate = DateTime.Now.AddYears(50);

            lastHoverClick = DateTime.Now;

            // With saved data the view shows it. Otherwise it defaults to now and every 14 days,
            // and it hides the start label until the interval is started.
            if (Config.LoadBackupIntervallDataFile())
            {
                // These values are read from IntervallData after the load call reports success, so
                // that call has to fill them.
                selectedDate = IntervallData.backupStartDateTime;
                selectedIntervalDistance = IntervallData.backupIntervalDistance;
                selectedIntervalValue = IntervallData.backupIntervallValue;
                // This fills the start label with the saved values and makes it visible, so a
                // saved interval is shown as soon as the view opens.
                SetBackupStartLabel();
            }
            else
            {
                // The default keeps the current seconds. They stay in selectedDate through minute
                // and hour steps and text edits, and only a click on a day sets them to zero.
                selectedDate = DateTime.Now;
                selectedIntervalDistance = IntervallDistanceType.Days;
                selectedIntervalValue = 14;
                intervalStartDateLabel.Visible = false;
            }

            // This must come after selectedDate is set, because both the header and the grid are
            // built from that static field.
            FillCalendarDataTable(selectedDate);

            // Values below 10 get a leading zero, e.g. 7 becomes "07". Setting these texts raises
            // the TextChanged handlers, which parse them back to the same values.
            startHourTextBox.Text = selectedDate.Hour > 9 ? selectedDate.Hour.ToString() : "0" + selectedDate.Hour.ToString();
            startMinuteTextBox.Text = selectedDate.Minute > 9 ? selectedDate.Minute.ToString() : "0" + selectedDate.Minute.ToString();
            // This gives the three-character unit abbreviation for the compact control, not the
            // plural word that the start label uses.
            intervalDistanceLabel.Text = GetIntervalDistanceDisplayValue(selectedIntervalDistance);
            intervalValueTextBox.Text = (selectedIntervalValue > 9 ? selectedIntervalValue.ToString() : "0" + selectedIntervalValue.ToString());

            // This replaces the 11.25 pt font that InitializeComponent gave the month header with
            // a 9 pt white font.
            calendarLabel.Font = new System.Drawing.Font("Open Sans", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            calendarLabel.ForeColor = System.Drawing.Color.White;

            GeneralPage.LayoutResumer();
            // This timer is static and replaced by each new view. It runs only between MouseDown
            // and MouseUp or MouseLeave on a step button.
            invalidateMouseTimer = new Timer() { Interval = 400 };
            // The handler is attached only to the timer created here, and each new view creates
            // its own timer.
            invalidateMouseTimer.Tick += InvalidateMouseHover;

        }

        /// <summary>
        /// Ticks every 400 ms while a step button is held. It calls InvalidateMouseEvents on the
        /// six step buttons and ResetMouseEventArgs on the view. Further steps come only from
        /// MouseHover events that arrive while a flag is set.
        /// </summary>
        private void InvalidateMouseHover(object sender, EventArgs e)
        {
            startPreviousMinuteBtn.InvalidateMouseEvents();
            startNextMinuteBtn.InvalidateMouseEvents();
            startNextHourBtn.InvalidateMouseEvents();
            startPreviousHourBtn.InvalidateMouseEvents();
            intervalNextValueBtn.InvalidateMouseEvents();
            intervalPreviousValueBtn.InvalidateMouseEvents();
            ResetMouseEventArgs();
        }

        /// <summary>
        /// The wording is past tense when the start lies before now and future tense otherwise.
        /// Date and time use the current culture's short formats.
        /// </summary>
        private void SetBackupStartLabel()
        {
            // The comparison includes the time of day. For example, a start at 08:00 today, shown
            // at 09:30, takes the past-tense branch.
            if (selectedDate < DateTime.Now)
            {
                // The "\n" splits the text into two lines inside the 300 x 52 label. The count is
                // printed without a leading zero, and GetIntervalDistance supplies the plural unit
                // word.
                intervalStartDateLabel.Text = "DAS BACKUPINTERVALL STARTETE AM " + selectedDate.ToShortDateString() + " UM " + selectedDate.ToShortTimeString() + "\n ALLE " + selectedIntervalValue.ToString() + " " + GetIntervalDistance(selectedIntervalDistance) + " REGELMÄẞIG";
                intervalStartDateLabel.Visible = true;
            }
            else
            {
                intervalStartDateLabel.Text = "DAS BACKUPINTERVALL STARTET AM " + selectedDate.ToShortDateString() + " UM " + selectedDate.ToShortTimeString() + "\n ALLE " + selectedIntervalValue.ToString() + " " + GetIntervalDistance(selectedIntervalDistance) + " REGELMÄẞIG";
                intervalStartDateLabel.Visible = true;
            }
        }

        private void LabelBackupInterval_Click(object sender, EventArgs e)
        {
            // None of the navigation handlers save anything, so unsaved changes on this screen are
            // not stored when another view opens.
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        private void LabelRecovery_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.recovery);
        }

        private void LabelAttachDevice_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.chooseDevice);
        }

        private void FillCalendarHeader(DateTime date)
        {
            // Only the month name in the current culture, upper-cased, and the four-digit year are
            // shown. Time changes that call this method therefore leave the text as it is unless
            // the month changes.
            calendarLabel.Text = date.ToString("MMMM").ToUpper() + " " + date.Year.ToString();
        }

        private void FillCalendarDataTable(DateTime date)
        {
            // The loop counts day offsets from the first of the month, so offset i is day i + 1.
            DateTime baseDate = new DateTime(date.Year, date.Month, 1);
            DataTable tempTable = new DataTable();

            // The header is built from the static selectedDate, not from the parameter. Every
            // caller passes selectedDate, so the two agree.
            FillCalendarHeader(selectedDate);

            // The column order also sets the x position in DrawCalendar: column 0, Monday, is
            // drawn leftmost and Sunday at x = 264.
            tempTable.Columns.Add("Monday");
            tempTable.Columns.Add("Tuesday");
            tempTable.Columns.Add("Wednesday");
            tempTable.Columns.Add("Thursday");
            tempTable.Columns.Add("Friday");
            tempTable.Columns.Add("Saturday");
            tempTable.Columns.Add("Sunday");

            // The first row starts empty, so weekdays before the first of the month stay DBNull
            // and are not drawn.
            DataRow row = tempTable.NewRow();

            // Builds one row per calendar week, Monday first. A cell holds the day of month (i +
            // 1), and cells before the first day or after the last stay DBNull. A row is closed on
            // every Sunday and after the last day. Example: a 31-day month starting on a Saturday
            // gives rows 1–2, 3–9, 10–16, 17–23, 24–30 and 31, six rows in all.
            for (int i = 0; i < DateTime.DaysInMonth(baseDate.Year, baseDate.Month); i++)
            {
                DateTime indexDate = baseDate.AddDays(i);

                switch (indexDate.DayOfWeek)
                {

                    case DayOfWeek.Monday:
                        row["Monday"] = i + 1;
                        break;
                    case DayOfWeek.Tuesday:
                        row["Tuesday"] = i + 1;
                        break;
                    case DayOfWeek.Wednesday:
                        row["Wednesday"] = i + 1;
                        break;
                    case DayOfWeek.Thursday:
                        row["Thursday"] = i + 1;
                        break;
                    case DayOfWeek.Friday:
                        row["Friday"] = i + 1;
                        break;
                    case DayOfWeek.Saturday:
                        row["Saturday"] = i + 1;
                        break;
                    case DayOfWeek.Sunday:
                        row["Sunday"] = i + 1;
                        // Sunday ends a calendar week: the filled row is stored and a fresh row
                        // begins for the Monday that follows.
                        tempTable.Rows.Add(row);
                        row = tempTable.NewRow();
                        continue;
                    default:
                        break;
                }

                // When the last day is a Sunday, the Sunday case has already added the row and its
                // continue skips this check, so no empty trailing row is added.
                if (i == DateTime.DaysInMonth(baseDate.Year, baseDate.Month) - 1)
                {
                    tempTable.Rows.Add(row);
                    row = tempTable.NewRow();
                }

            }

            DataTableReader dr = new DataTableReader(tempTable);
            tempTable.Load(dr);
            tempTable.AcceptChanges();
            // The static selectedDate is passed in, and inside DrawCalendar the parameter of the
            // same name hides the field.
            DrawCalendar(tempTable, selectedDate);
        }

        /// <summary>
        /// Empty calendar cells are DBNull, and they come back as default(T), which is null for
        /// string. A non-null value of another type makes the cast throw InvalidCastException.
        /// </summary>
        public static T ConvertFromDBVal<T>(object obj)
        {
            if (obj == null || obj == DBNull.Value)
            {
                return default(T); // returns the default value for the type
            }
            else
            {
                return (T)obj;
            }
        }

        /// <summary>
        /// Row index r and column index c place each day panel at (44 * c, 30 * r). Cells that hold
        /// no day get no panel, so blank spaces in the grid are simply uncovered parts of
        /// calendarWrapperPanel.
        /// </summary>
        private void DrawCalendar(System.Data.DataTable table, DateTime selectedDate)
        {
            calendarWrapperPanel.SuspendLayout();
            calendarWrapperPanel.Controls.Clear();

            // Counts every table row, including rows where only some cells are filled, so week
            // rows keep their vertical positions.
            int rowCount = 0;
            foreach (System.Data.DataRow row in table.Rows)
            {
                // The grid is at most 7 columns of 44 px and 6 rows of 30 px. That makes 308 x
                // 180, the size of calendarWrapperPanel.
                for (int columnCount = 0; columnCount < table.Columns.Count; columnCount++)
                {
                    // The columns were added without a type, so they are string columns. The day
                    // numbers i + 1 were stored as text, which is why this cast to string
                    // succeeds.
                    string d = ConvertFromDBVal<string>(row[columnCount]);
                    if (d != null && d != "")
                    {
                        // The match compares text: day 7 is stored as "7" and
                        // selectedDate.Day.ToString() gives "7", with no padding on either side.
                        bool selected = selectedDate.Day.ToString() == d;
                        // A day is active from today on. It is compared at midnight, so today
                        // itself is still active. The selected day is drawn as selected even if it
                        // lies in the past, because CreateDayPanel checks selection before
                        // activity.
                        var p = CreateDayPanel(d, columnCount, rowCount, selected, DateTime.Today <= new DateTime(selectedDate.Year, selectedDate.Month, int.Parse(d)));
                       
                        if (selected)
                        {
                            // The month always contains the selected day, so this sets
                            // selectedPanel once for each drawing.
                            selectedPanel = p;
                        }

                        calendarWrapperPanel.Controls.Add(p);
                    }

                }

                rowCount++;
            }

            calendarWrapperPanel.ResumeLayout();

            // CreateDayPanel leaves each panel and its label suspended, and they are resumed here
            // after all are added. This relies on every child of calendarWrapperPanel being a day
            // panel whose label sits at index 0.
            for (int p = 0; p < calendarWrapperPanel.Controls.Count; p++)
            {
                calendarWrapperPanel.Controls[p].ResumeLayout();
                calendarWrapperPanel.Controls[p].Controls[0].ResumeLayout();
            }
        }

        private BravovikBufferedPanel CreateDayPanel(string dayOfMonth, int colIndex, int rowIndex, bool selected, bool active)
        {
            // The 30 x 20 label sits at (8, 5) inside the 44 x 30 panel. That leaves 8 px on the
            // left, 6 on the right, and 5 above and below.
            Label lbl = new BravovikBufferedLabel()
            {
                Text = dayOfMonth,
                Size = new System.Drawing.Size(30, 20),
                Location = new System.Drawing.Point(8, 5),
                Font = new System.Drawing.Font("Open Sans", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };

            // Tag holds the day number as a string. TogglePanelSelection parses it back to build
            // dates. For example, the Sunday of the third row lands at (264, 60).
            BravovikBufferedPanel p = new BravovikBufferedPanel()
            {
                BackColor = System.Drawing.Color.Transparent,
                Margin = new System.Windows.Forms.Padding(0),
                Size = new System.Drawing.Size(44, 30),
                Location = new System.Drawing.Point(44 * colIndex, 30 * rowIndex),
                Tag = dayOfMonth,
            };

            // Click handlers go on the label only, and GetPanelFromEventObject maps the label back
            // to its panel. Clicks on the panel outside the 30 x 20 label do nothing. Passive days
            // get no handler, so they cannot be picked.
            if (selected)
            {
                p.BackgroundImage = Resources.selected_day_neu_44x30;
                lbl.ForeColor = System.Drawing.Color.FromArgb(255, 45, 45, 45);
                lbl.Click += CalendarEntryClick;
            }
            else
            {
                if (!active)
                {
                    p.BackgroundImage = Resources.select_day_passiv_44x30;
                    lbl.ForeColor = System.Drawing.Color.FromArgb(255, 133, 171, 190);
                }
                else
                {
                    lbl.Click += CalendarEntryClick;

                    p.BackgroundImage = Resources.select_day_44x30;
                    lbl.ForeColor = System.Drawing.Color.White;
                }
            }

            p.SuspendLayout();
            lbl.SuspendLayout();

            p.Controls.Add(lbl);

            return p;
        }

        /// <summary>
        /// With selected true, this moves the selection to panel and updates selectedPanel,
        /// selectedDate and the header. With false it only restyles panel as an active or passive
        /// day and changes no state.
        /// </summary>
        private void TogglePanelSelection(BravovikBufferedPanel panel, bool selected)
        {
            if (selected)
            {
                if (selectedPanel == panel)
                {
                    // Clicking the day that is already selected does nothing, so the selected
                    // style is not reapplied.
                    return;
                }

                // Using 23:59:59 keeps today selectable for the whole day, so a day is refused
                // only once it has fully passed. The day number comes from the panel's Tag, which
                // holds it as text.
                var checkData = new DateTime(selectedDate.Year, selectedDate.Month, int.Parse((string)panel.Tag),23,59,59);
                if (checkData < DateTime.Now)
                {
                    return;
                }

                // The old panel must be restyled before selectedPanel is replaced. The call with
                // false never recurses further.
                if (selectedPanel != null)
                {
                    TogglePanelSelection(selectedPanel, false);
                }

                // The new panel is stored only after the old one has been restyled, so two panels
                // are never both drawn as selected.
                selectedPanel = panel;
                // Hour and minute carry over to the new day, and seconds are set to zero.
                selectedDate = new DateTime(selectedDate.Year, selectedDate.Month, int.Parse((string)panel.Tag), selectedDate.Hour, selectedDate.Minute, 0);

                FillCalendarHeader(selectedDate);

                // A day chosen by click gets black text. CreateDayPanel draws the initially
                // selected day in dark grey (45, 45, 45) instead.
                panel.Controls[0].ForeColor = System.Drawing.Color.Black;
                panel.BackgroundImage = Resources.selected_day_neu_44x30;
            }
            else
            {
                // CreateDayPanel always sets Tag to the day string, so this simply casts it.
                string dayText = ConvertFromDBVal<string>(panel.Tag);

                // The rule matches DrawCalendar: the day at midnight is compared with today, so
                // today itself is restyled as active.
                if (DateTime.Today <= new DateTime(selectedDate.Year, selectedDate.Month, int.Parse(dayText)))
                {
                    panel.Controls[0].ForeColor = System.Drawing.Color.White;
                    panel.BackgroundImage = Resources.select_day_44x30;
                }
                else
                {
                    panel.BackgroundImage = Resources.select_day_passiv_44x30;
                    panel.Controls[0].ForeColor = System.Drawing.Color.FromArgb(255, 133, 171, 190);
                }
            }
        }

        /// <summary>
        /// Only day labels have this handler attached, so the sender here is a
        /// BravovikBufferedLabel whose parent is its day panel.
        /// </summary>
        private void CalendarEntryClick(object sender, EventArgs e)
        {
            BravovikBufferedPanel panel = GetPanelFromEventObject(sender);
            // A null panel means the sender was neither exact type, and the click is ignored.
            if (panel != null)
            {
                TogglePanelSelection(panel, true);
            }
        }

        private BravovikBufferedPanel GetPanelFromEventObject(object sender)
        {

            BravovikBufferedPanel panel = null;

            // Only exact types match, so a subclass of either control yields null and the caller
            // ignores the click.
            if (typeof(BravovikBufferedPanel) == sender.GetType())
            {
                panel = (BravovikBufferedPanel)sender;
            }
            else if (typeof(BravovikBufferedLabel) == sender.GetType())
            {
                Label dayLabel = (BravovikBufferedLabel)sender;
                if (dayLabel.Parent != null)
                {
                    // The cast assumes that the label's parent is a day panel, which holds for
                    // every label that CreateDayPanel builds.
                    panel = (BravovikBufferedPanel)dayLabel.Parent;
                }
            }

            return panel;
        }

        /// <summary>
        /// Cycles forward through Hours, Days, Weeks, Month and back to Hours. An unknown value
        /// becomes Hours.
        /// </summary>
        private IntervallDistanceType GetNextIntervalDistance(IntervallDistanceType distance)
        {
            switch (distance)
            {
                case IntervallDistanceType.Hours:
                    return IntervallDistanceType.Days;
                case IntervallDistanceType.Days:
                    return IntervallDistanceType.Weeks;
                case IntervallDistanceType.Weeks:
                    return IntervallDistanceType.Month;
                default:
                case IntervallDistanceType.Month:
                    return IntervallDistanceType.Hours;
            }
        }

        /// <summary>
        /// The reverse cycle; an unknown value also becomes Hours.
        /// </summary>
        private IntervallDistanceType GetPreviousIntervalDistance(IntervallDistanceType distance)
        {
            switch (distance)
            {
                case IntervallDistanceType.Hours:
                    return IntervallDistanceType.Month;
                case IntervallDistanceType.Month:
                    return IntervallDistanceType.Weeks;
                case IntervallDistanceType.Weeks:
                    return IntervallDistanceType.Days;
                default:
                case IntervallDistanceType.Days:
                    return IntervallDistanceType.Hours;
            }
        }

        /// <summary>
        /// Every display value is three characters long, so MO and WO carry a trailing space.
        /// Unknown values show as hours.
        /// </summary>
        private string GetIntervalDistanceDisplayValue(IntervallDistanceType distance)
        {
            switch (distance)
            {
                case IntervallDistanceType.Hours:
                    return "STD";
                case IntervallDistanceType.Month:
                    return "MO ";
                case IntervallDistanceType.Weeks:
                    return "WO ";
                case IntervallDistanceType.Days:
                    return "TAG";
                default:
                    return "STD";
            }
        }

        private void PrevMinute()
        {
            // This acts only while the matching MouseDown flag is set, so hovering over a button
            // that is not held does nothing.
            if (prevMinuteClicked)
            {
                // Wraps within the same day: 00:00 goes to 23:59 by adding 1439 minutes (24 * 60 -
                // 1), so the date does not change. Any other minute steps back normally, which may
                // cross the hour.
                if (selectedDate.Minute == 0 && selectedDate.Hour == 0)
                { selectedDate = selectedDate.AddMinutes(1439); }
                else { selectedDate = selectedDate.AddMinutes(-1); }
                // The hour box gets no leading zero here, so hour 9 shows as "9" until
                // HourBox_Leave pads it.
                startMinuteTextBox.Text = selectedDate.Minute > 9 ? selectedDate.Minute.ToString() : "0" + selectedDate.Minute.ToString();
                startHourTextBox.Text = selectedDate.Hour.ToString();
                FillCalendarHeader(selectedDate);
            }
           
        }

        private void NextMinute()
        {
            if (nextMinuteClicked)
            {
                // Likewise, 23:59 wraps to 00:00 of the same day by subtracting 1439 minutes.
                if (selectedDate.Minute == 59 && selectedDate.Hour == 23)
                { selectedDate = selectedDate.AddMinutes(-1439); }
                else { selectedDate = selectedDate.AddMinutes(1); }
                // Writing the minute text raises MinuteBox_TextChanged. That handler parses the
                // same minute back into selectedDate and leaves it unchanged.
                startMinuteTextBox.Text = selectedDate.Minute > 9 ? selectedDate.Minute.ToString() : "0" + selectedDate.Minute.ToString();
                startHourTextBox.Text = selectedDate.Hour.ToString();
                FillCalendarHeader(selectedDate);
            }
        }

        private void NextHour()
        {
            if (nextHourClicked)
            {
                // Hours also wrap within the same day: 23 goes to 0 by subtracting 23 hours, and
                // PrevHour turns 0 into 23.
                if (selectedDate.Hour < 23)
                { selectedDate = selectedDate.AddHours(1); }
                else { selectedDate = selectedDate.AddHours(-23); }
                // Unlike the minute steps, the hour steps pad the hour to two digits.
                startHourTextBox.Text = selectedDate.Hour > 9 ? selectedDate.Hour.ToString() : "0" + selectedDate.Hour.ToString();
                FillCalendarHeader(selectedDate);
            }
        }

        private void PrevHour()
        {
            if (prevHourClicked)
            {
                if (selectedDate.Hour > 0)
                { selectedDate = selectedDate.AddHours(-1); }
                else { selectedDate = selectedDate.AddHours(23); }
                startHourTextBox.Text = selectedDate.Hour > 9 ? selectedDate.Hour.ToString() : "0" + selectedDate.Hour.ToString();
                FillCalendarHeader(selectedDate);
            }
        }

        private void NextInterval()
        {
            if (nextIntervalClicked)
            {
                // The step buttons keep the value in 1..99. Here 99 wraps to 1, and PrevInterval
                // wraps 1 to 99.
                if (selectedIntervalValue < 99)
                {
                    selectedIntervalValue += 1; ;
                }
                else
                {
                    selectedIntervalValue = 1;
                }
                // Writing the text raises IntervalBox_TextChanged, which parses the same value
                // back. For example, 7 is written as "07" and parsed back as 7.
                intervalValueTextBox.Text = (selectedIntervalValue > 9 ? selectedIntervalValue.ToString() : "0" + selectedIntervalValue.ToString());
            }
        }

        private void PrevInterval()
        {
            if (prevIntervalClicked)
            {
                if (selectedIntervalValue > 1)
                {
                    selectedIntervalValue -= 1; ;
                }
                else
                {
                    selectedIntervalValue = 99;
                }
                intervalValueTextBox.Text = (selectedIntervalValue > 9 ? selectedIntervalValue.ToString() : "0" + selectedIntervalValue.ToString());
            }
        }

        /// <summary>
        /// Clearing every flag makes the next MouseHover on any step button do nothing until
        /// another MouseDown sets a flag.
        /// </summary>
        private void ResetClickFlags()
        {
            nextMinuteClicked = false;
            prevMinuteClicked = false;

            nextHourClicked = false;
            prevHourClicked = false;

            nextIntervalClicked = false;
            prevIntervalClicked = false;
        }

        /// <summary>
        /// These are plural words for the start label. Unknown values read as days.
        /// </summary>
        private string GetIntervalDistance(IntervallDistanceType distanceType)
        {
            switch (distanceType)
            {
                case IntervallDistanceType.Days:
                    return "TAGE";
                case IntervallDistanceType.Hours:
                    return "STUNDEN";
                case IntervallDistanceType.Month:
                    return "MONATE";
                case IntervallDistanceType.Weeks:
                    return "WOCHEN";
                default:
                    return "TAGE";
            }
        }

        /// <summary>
        /// MouseDown clears all flags and sets only this button's flag, so one step runs now. Any
        /// further steps come only from MouseHover on this button while the flag stays set. MouseUp
        /// and MouseLeave stop the timer and clear the flags.
        /// </summary>
        private void NextMinuteClick(object sender, MouseEventArgs e)
        {
            // The timer starts before the first step, and that step runs at once on MouseDown, so
            // one press always moves the value by one.
            invalidateMouseTimer.Start();
            ResetClickFlags();

            nextMinuteClicked = true;
            NextMinute();
        }

        private void PreviousMinuteClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            ResetClickFlags();

            prevMinuteClicked = true;
            PrevMinute();
        }

        private void NextHourClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            ResetClickFlags();

            nextHourClicked = true;
            NextHour();
        }

        private void PreviousHourClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            ResetClickFlags();

            prevHourClicked = true;
            PrevHour();
        }

        private void LeaveLoopedClickPanel(object sender, EventArgs e)
        {
            // MouseLeave and MouseUp share this behaviour. Dragging off a held button stops the
            // repeat in the same way as releasing it.
            invalidateMouseTimer.Stop();

            ResetClickFlags();
        }

        private void LoopedClickPanelMouseUp(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Stop();

            ResetClickFlags();
        }

        /// <summary>
        /// Each hover handler only calls the step method. The step method checks its own flag, so
        /// hovering without a held button changes nothing.
        /// </summary>
        private void NextMinuteHover(object sender, EventArgs e)
        {
            NextMinute();
        }

        private void PreviousMinuteHover(object sender, EventArgs e)
        {
            PrevMinute();
        }

        private void NextHourHover(object sender, EventArgs e)
        {
            NextHour();
        }

        private void PreviousHourHover(object sender, EventArgs e)
        {
            PrevHour();
        }

        private void NextIntervalHover(object sender, EventArgs e)
        {
            NextInterval();
        }

        private void PreviousIntervalHover(object sender, EventArgs e)
        {
            PrevInterval();
        }

        /// <summary>
        /// Empty text is accepted and leaves selectedDate unchanged, so the box can be cleared
        /// while typing. Any other text that is not one or two digits from 0 to 59 is replaced by
        /// the current minute. That assignment raises this handler again, and the restored text
        /// then matches.
        /// </summary>
        private void MinuteBox_TextChanged(object sender, EventArgs e)
        {
            System.Text.RegularExpressions.Regex isNum = new System.Text.RegularExpressions.Regex("^$|^([0-9]|[0-5][0-9])$");

            if (!isNum.IsMatch(startMinuteTextBox.Text))
            {
                startMinuteTextBox.Text = selectedDate.Minute > 9 ? selectedDate.Minute.ToString() : "0" + selectedDate.Minute.ToString();
            }
            else
            {
                if (startMinuteTextBox.Text != "")
                {
                    // Only the minute is replaced. Date, hour and seconds are kept. For example,
                    // typing "5" sets minute 5 at once, before the box is left.
                    selectedDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, selectedDate.Hour, int.Parse(startMinuteTextBox.Text), selectedDate.Second);
                }
            }
        }

        /// <summary>
        /// On leaving, the text is reformatted to two digits, e.g. "7" becomes "07". An empty box
        /// is refilled from selectedDate, which still holds the last valid minute.
        /// </summary>
        private void MinuteBox_Leave(object sender, EventArgs e)
        {
            System.Text.RegularExpressions.Regex isNum = new System.Text.RegularExpressions.Regex("^$|^([]|[0-9]|[0-5][0-9])$");

            if (!isNum.IsMatch(startMinuteTextBox.Text))
            {
                startMinuteTextBox.Text = selectedDate.Minute > 9 ? selectedDate.Minute.ToString() : "0" + selectedDate.Minute.ToString();
            }

            FillCalendarHeader(selectedDate);

            startMinuteTextBox.Text = selectedDate.Minute > 9 ? selectedDate.Minute.ToString() : "0" + selectedDate.Minute.ToString();
        }

        private void HourBox_TextChanged(object sender, EventArgs e)
        {
            // Accepts 0–23 as one or two digits: [0-1][0-9] covers 00–19 and 2[0-3] covers 20–23.
            System.Text.RegularExpressions.Regex isNum = new System.Text.RegularExpressions.Regex("^$|^([0-9]|[0-1][0-9]|2[0-3])$");

            if (!isNum.IsMatch(startHourTextBox.Text))
            {
                // The restored hour is unpadded, for example "9". HourBox_Leave writes the
                // two-digit form when focus leaves.
                startHourTextBox.Text = selectedDate.Hour.ToString();
            }
            else
            {
                if (startHourTextBox.Text != "")
                {
                    // A typed hour keeps the date, minutes and seconds. The hour pattern has no
                    // "^0?" trick, so "7" and "07" both parse to 7.
                    selectedDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, int.Parse(startHourTextBox.Text), selectedDate.Minute, selectedDate.Second);
                }
            }
        }

        private void HourBox_Leave(object sender, EventArgs e)
        {
            System.Text.RegularExpressions.Regex isNum = new System.Text.RegularExpressions.Regex("^$|^([0-9]|[0-1][0-9]|2[0-3])$");

            if (!isNum.IsMatch(startHourTextBox.Text))
            {
                startHourTextBox.Text = selectedDate.Hour.ToString();
            }

            FillCalendarHeader(selectedDate);

            startHourTextBox.Text = selectedDate.Hour > 9 ? selectedDate.Hour.ToString() : "0" + selectedDate.Hour.ToString();
        }

        private void IntervalBox_TextChanged(object sender, EventArgs e)
        {
            // Accepts one or two digits. Empty text leaves selectedIntervalValue unchanged.
            System.Text.RegularExpressions.Regex isNum = new System.Text.RegularExpressions.Regex("^$|^([0-9]|[0-9][0-9])$");

            if (!isNum.IsMatch(intervalValueTextBox.Text))
            {
                // Invalid text, such as a letter, is replaced by the last accepted value without
                // padding. For example, 7 becomes "7".
                intervalValueTextBox.Text = selectedIntervalValue.ToString();
            }
            else
            {
                if (intervalValueTextBox.Text != "")
                {
                    selectedIntervalValue = int.Parse(intervalValueTextBox.Text);
                }
            }
        }

        private void IntervalBox_Leave(object sender, EventArgs e)
        {
            System.Text.RegularExpressions.Regex isNum = new System.Text.RegularExpressions.Regex("^$|^([0-9]|[0-9][0-9])$");

            if (!isNum.IsMatch(intervalValueTextBox.Text))
            {
                intervalValueTextBox.Text = selectedIntervalValue.ToString();
            }

            FillCalendarHeader(selectedDate);
        }

        private void ShowNextMonth(object sender, EventArgs e)
        {
            // AddMonths clamps the day to the target month's length, e.g. 31 January moves to 28
            // or 29 February, and that clamped day stays selected. The limit is fifty years after
            // the view was built.
            if (selectedDate.AddMonths(1) < maxDate)
            {
                selectedDate = selectedDate.AddMonths(1);
                FillCalendarDataTable(selectedDate);
            }
        }

        private void ShowPreviousMonth(object sender, EventArgs e)
        {
            // Navigation never goes before the current month. Moving back from a later month keeps
            // the day, which may now lie before today, and DrawCalendar still shows it as
            // selected.
            if (selectedDate.Month == DateTime.Now.Month && selectedDate.Year == DateTime.Now.Year)
            {
                return;
            }

            // AddMonths clamps here too. For example, the 31st moves to the 30th when the earlier
            // month has 30 days.
            selectedDate = selectedDate.AddMonths(-1);
            FillCalendarDataTable(selectedDate);
        }

        private void NextIntervalDistanceClick(object sender, EventArgs e)
        {
            // The unit buttons use plain Click and not the hold-and-hover mechanism, so each click
            // moves exactly one step through the cycle.
            selectedIntervalDistance = GetNextIntervalDistance(selectedIntervalDistance);
            intervalDistanceLabel.Text = GetIntervalDistanceDisplayValue(selectedIntervalDistance);
        }

        private void PreviousIntervalDistanceClick(object sender, EventArgs e)
        {
            selectedIntervalDistance = GetPreviousIntervalDistance(selectedIntervalDistance);
            intervalDistanceLabel.Text = GetIntervalDistanceDisplayValue(selectedIntervalDistance);
        }

        private void NextIntervalValueClick(object sender, EventArgs e)
        {
            invalidateMouseTimer.Start();
            ResetClickFlags();

            nextIntervalClicked = true;
            NextInterval();
        }

        private void PreviousIntervalValueClick(object sender, EventArgs e)
        {
            invalidateMouseTimer.Start();
            ResetClickFlags();

            prevIntervalClicked = true;
            PrevInterval();
        }

        /// <summary>
        /// The start label is refreshed from the same values that are then saved, before the
        /// scheduler checks the next due date.
        /// </summary>
        private void LabelStartInterval_Click(object sender, EventArgs e)
        {
            // The label is updated and made visible first, and then the same three values are
            // written to the interval file.
            SetBackupStartLabel();
            Config.SaveBackupIntervallDataFile(selectedDate, selectedIntervalValue, selectedIntervalDistance);
            Program.backupController.CheckBackupDate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires all controls. The three text boxes get their design texts
        /// "30", "12" and "14" before their TextChanged handlers are attached, so those texts raise
        /// no handler, and the constructor overwrites them. Controls added earlier sit in front in
        /// the z-order. The month arrows at (50, 51) therefore lie above pictureBox2 at the same
        /// spot, and the step buttons lie above calendarClickerPanel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntervalView));
            this.labelStartInterval = new BravovikCombiBtn();
            this.previousMonthBtnPanel = new BravovikOpaquePanel();
            this.nextMonthBtnPanel = new BravovikOpaquePanel();
            this.calendarLabel = new BravovikOpaqueLabel();
            this.calendarWrapperPanel = new BravovikBufferedPanel();
            this.intervalDistanceLabel = new BravovikOpaqueLabel();
            this.startNextHourBtn = new BravovikOpaquePanel();
            this.startPreviousHourBtn = new BravovikOpaquePanel();
            this.startNextMinuteBtn = new BravovikOpaquePanel();
            this.startPreviousMinuteBtn = new BravovikOpaquePanel();
            this.intervalNextValueBtn = new BravovikOpaquePanel();
            this.intervalPreviousValueBtn = new BravovikOpaquePanel();
            this.intervalNextDistanceClick = new BravovikOpaquePanel();
            this.intervalPreviousDistanceClick = new BravovikOpaquePanel();
            this.startMinuteTextBox = new BravovikTransparentBgRichTextBox();
            this.startHourTextBox = new BravovikTransparentBgRichTextBox();
            this.intervalValueTextBox = new BravovikTransparentBgRichTextBox();
            this.intervalStartDateLabel = new System.Windows.Forms.Label();
            this.headerIconPic = new System.Windows.Forms.PictureBox();
            this.navMenuDeviceBtn = new BravovikPictureBtn();
            this.navMenuRecoverBtn = new BravovikPictureBtn();
            this.navMenuCalendarBtn = new BravovikPictureBtn();
            this.navMenuBackgroundPic = new System.Windows.Forms.PictureBox();
            this.weekDaysPic = new System.Windows.Forms.PictureBox();
            this.calendarClickerPanel = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.bravovikOpaqueLabel2 = new BravovikOpaqueLabel();
            ((System.ComponentModel.ISupportInitialize)(this.headerIconPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuDeviceBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuRecoverBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuCalendarBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuBackgroundPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekDaysPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarClickerPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStartInterval
            // 
            this.labelStartInterval.BackColor = System.Drawing.Color.White;
            this.labelStartInterval.Font = new System.Drawing.Font("Open Sans", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStartInterval.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.labelStartInterval.Location = new System.Drawing.Point(97, 392);
            this.labelStartInterval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStartInterval.MinimumSize = new System.Drawing.Size(208, 29);
            this.labelStartInterval.Name = "labelStartInterval";
            this.labelStartInterval.Size = new System.Drawing.Size(208, 29);
            this.labelStartInterval.TabIndex = 34;
            this.labelStartInterval.Text = "INTERVALL STARTEN";
            this.labelStartInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelStartInterval.Click += new System.EventHandler(this.LabelStartInterval_Click);
            // 
            // previousMonthBtnPanel
            // 
            this.previousMonthBtnPanel.Location = new System.Drawing.Point(50, 51);
            this.previousMonthBtnPanel.Name = "previousMonthBtnPanel";
            this.previousMonthBtnPanel.Size = new System.Drawing.Size(23, 22);
            this.previousMonthBtnPanel.TabIndex = 106;
            this.previousMonthBtnPanel.Click += new System.EventHandler(this.ShowPreviousMonth);
            // 
            // nextMonthBtnPanel
            // 
            this.nextMonthBtnPanel.Location = new System.Drawing.Point(327, 51);
            this.nextMonthBtnPanel.Name = "nextMonthBtnPanel";
            this.nextMonthBtnPanel.Size = new System.Drawing.Size(23, 22);
            this.nextMonthBtnPanel.TabIndex = 107;
            this.nextMonthBtnPanel.Click += new System.EventHandler(this.ShowNextMonth);
            // 
            // calendarLabel
            // 
            this.calendarLabel.Font = new System.Drawing.Font("Open Sans", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calendarLabel.Location = new System.Drawing.Point(96, 50);
            this.calendarLabel.Name = "calendarLabel";
            this.calendarLabel.Size = new System.Drawing.Size(208, 22);
            this.calendarLabel.TabIndex = 108;
            this.calendarLabel.Text = "start date";
            this.calendarLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // calendarWrapperPanel
            // 
            this.calendarWrapperPanel.Location = new System.Drawing.Point(46, 112);
            this.calendarWrapperPanel.Margin = new System.Windows.Forms.Padding(0);
            this.calendarWrapperPanel.Name = "calendarWrapperPanel";
            this.calendarWrapperPanel.Size = new System.Drawing.Size(308, 180);
            this.calendarWrapperPanel.TabIndex = 109;
            // 
            // intervalDistanceLabel
            // 
            this.intervalDistanceLabel.AutoSize = true;
            this.intervalDistanceLabel.Font = new System.Drawing.Font("Open Sans", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intervalDistanceLabel.ForeColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.intervalDistanceLabel.Location = new System.Drawing.Point(292, 315);
            this.intervalDistanceLabel.Name = "intervalDistanceLabel";
            this.intervalDistanceLabel.Size = new System.Drawing.Size(20, 24);
            this.intervalDistanceLabel.TabIndex = 123;
            this.intervalDistanceLabel.Text = "T";
            this.intervalDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // startNextHourBtn
            // 
            this.startNextHourBtn.Location = new System.Drawing.Point(54, 310);
            this.startNextHourBtn.Name = "startNextHourBtn";
            this.startNextHourBtn.Size = new System.Drawing.Size(14, 14);
            this.startNextHourBtn.TabIndex = 124;
            this.startNextHourBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NextHourClick);
            this.startNextHourBtn.MouseLeave += new System.EventHandler(this.LeaveLoopedClickPanel);
            this.startNextHourBtn.MouseHover += new System.EventHandler(this.NextHourHover);
            this.startNextHourBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoopedClickPanelMouseUp);
            // 
            // startPreviousHourBtn
            // 
            this.startPreviousHourBtn.Location = new System.Drawing.Point(54, 323);
            this.startPreviousHourBtn.Name = "startPreviousHourBtn";
            this.startPreviousHourBtn.Size = new System.Drawing.Size(14, 14);
            this.startPreviousHourBtn.TabIndex = 125;
            this.startPreviousHourBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PreviousHourClick);
            this.startPreviousHourBtn.MouseLeave += new System.EventHandler(this.LeaveLoopedClickPanel);
            this.startPreviousHourBtn.MouseHover += new System.EventHandler(this.PreviousHourHover);
            this.startPreviousHourBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoopedClickPanelMouseUp);
            // 
            // startNextMinuteBtn
            // 
            this.startNextMinuteBtn.Location = new System.Drawing.Point(164, 310);
            this.startNextMinuteBtn.Name = "startNextMinuteBtn";
            this.startNextMinuteBtn.Size = new System.Drawing.Size(14, 14);
            this.startNextMinuteBtn.TabIndex = 125;
            this.startNextMinuteBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NextMinuteClick);
            this.startNextMinuteBtn.MouseLeave += new System.EventHandler(this.LeaveLoopedClickPanel);
            this.startNextMinuteBtn.MouseHover += new System.EventHandler(this.NextMinuteHover);
            this.startNextMinuteBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoopedClickPanelMouseUp);
            // 
            // startPreviousMinuteBtn
            // 
            this.startPreviousMinuteBtn.Location = new System.Drawing.Point(164, 323);
            this.startPreviousMinuteBtn.Name = "startPreviousMinuteBtn";
            this.startPreviousMinuteBtn.Size = new System.Drawing.Size(14, 14);
            this.startPreviousMinuteBtn.TabIndex = 126;
            this.startPreviousMinuteBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PreviousMinuteClick);
            this.startPreviousMinuteBtn.MouseLeave += new System.EventHandler(this.LeaveLoopedClickPanel);
            this.startPreviousMinuteBtn.MouseHover += new System.EventHandler(this.PreviousMinuteHover);
            this.startPreviousMinuteBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoopedClickPanelMouseUp);
            // 
            // intervalNextValueBtn
            // 
            this.intervalNextValueBtn.Location = new System.Drawing.Point(267, 310);
            this.intervalNextValueBtn.Name = "intervalNextValueBtn";
            this.intervalNextValueBtn.Size = new System.Drawing.Size(14, 14);
            this.intervalNextValueBtn.TabIndex = 126;
            this.intervalNextValueBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NextIntervalValueClick);
            this.intervalNextValueBtn.MouseLeave += new System.EventHandler(this.LeaveLoopedClickPanel);
            this.intervalNextValueBtn.MouseHover += new System.EventHandler(this.NextIntervalHover);
            this.intervalNextValueBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoopedClickPanelMouseUp);
            // 
            // intervalPreviousValueBtn
            // 
            this.intervalPreviousValueBtn.Location = new System.Drawing.Point(267, 323);
            this.intervalPreviousValueBtn.Name = "intervalPreviousValueBtn";
            this.intervalPreviousValueBtn.Size = new System.Drawing.Size(14, 14);
            this.intervalPreviousValueBtn.TabIndex = 127;
            this.intervalPreviousValueBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PreviousIntervalValueClick);
            this.intervalPreviousValueBtn.MouseLeave += new System.EventHandler(this.LeaveLoopedClickPanel);
            this.intervalPreviousValueBtn.MouseHover += new System.EventHandler(this.PreviousIntervalHover);
            this.intervalPreviousValueBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LoopedClickPanelMouseUp);
            // 
            // intervalNextDistanceClick
            // 
            this.intervalNextDistanceClick.Location = new System.Drawing.Point(330, 311);
            this.intervalNextDistanceClick.Name = "intervalNextDistanceClick";
            this.intervalNextDistanceClick.Size = new System.Drawing.Size(14, 14);
            this.intervalNextDistanceClick.TabIndex = 128;
            this.intervalNextDistanceClick.Click += new System.EventHandler(this.NextIntervalDistanceClick);
            // 
            // intervalPreviousDistanceClick
            // 
            this.intervalPreviousDistanceClick.Location = new System.Drawing.Point(330, 323);
            this.intervalPreviousDistanceClick.Name = "intervalPreviousDistanceClick";
            this.intervalPreviousDistanceClick.Size = new System.Drawing.Size(14, 14);
            this.intervalPreviousDistanceClick.TabIndex = 129;
            this.intervalPreviousDistanceClick.Click += new System.EventHandler(this.PreviousIntervalDistanceClick);
            // 
            // startMinuteTextBox
            // 
            this.startMinuteTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.startMinuteTextBox.Font = new System.Drawing.Font("Open Sans", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startMinuteTextBox.ForeColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.startMinuteTextBox.Location = new System.Drawing.Point(133, 315);
            this.startMinuteTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.startMinuteTextBox.Multiline = false;
            this.startMinuteTextBox.Name = "startMinuteTextBox";
            this.startMinuteTextBox.Size = new System.Drawing.Size(30, 20);
            this.startMinuteTextBox.TabIndex = 130;
            this.startMinuteTextBox.Text = "30";
            this.startMinuteTextBox.TextChanged += new System.EventHandler(this.MinuteBox_TextChanged);
            this.startMinuteTextBox.Leave += new System.EventHandler(this.MinuteBox_Leave);
            // 
            // startHourTextBox
            // 
            this.startHourTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.startHourTextBox.Font = new System.Drawing.Font("Open Sans", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startHourTextBox.ForeColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.startHourTextBox.Location = new System.Drawing.Point(85, 315);
            this.startHourTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.startHourTextBox.Multiline = false;
            this.startHourTextBox.Name = "startHourTextBox";
            this.startHourTextBox.Size = new System.Drawing.Size(30, 20);
            this.startHourTextBox.TabIndex = 131;
            this.startHourTextBox.Text = "12";
            this.startHourTextBox.TextChanged += new System.EventHandler(this.HourBox_TextChanged);
            this.startHourTextBox.Leave += new System.EventHandler(this.HourBox_Leave);
            // 
            // intervalValueTextBox
            // 
            this.intervalValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.intervalValueTextBox.Font = new System.Drawing.Font("Open Sans", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intervalValueTextBox.ForeColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.intervalValueTextBox.Location = new System.Drawing.Point(235, 315);
            this.intervalValueTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.intervalValueTextBox.Multiline = false;
            this.intervalValueTextBox.Name = "intervalValueTextBox";
            this.intervalValueTextBox.Size = new System.Drawing.Size(30, 20);
            this.intervalValueTextBox.TabIndex = 132;
            this.intervalValueTextBox.Text = "14";
            this.intervalValueTextBox.TextChanged += new System.EventHandler(this.IntervalBox_TextChanged);
            this.intervalValueTextBox.Leave += new System.EventHandler(this.IntervalBox_Leave);
            // 
            // intervalStartDateLabel
            // 
            this.intervalStartDateLabel.Font = new System.Drawing.Font("Open Sans", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intervalStartDateLabel.ForeColor = System.Drawing.Color.White;
            this.intervalStartDateLabel.Location = new System.Drawing.Point(47, 337);
            this.intervalStartDateLabel.Name = "intervalStartDateLabel";
            this.intervalStartDateLabel.Size = new System.Drawing.Size(300, 52);
            this.intervalStartDateLabel.TabIndex = 133;
            this.intervalStartDateLabel.Text = "interval start date";
            this.intervalStartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headerIconPic
            // 
            this.headerIconPic.BackColor = System.Drawing.Color.Transparent;
            this.headerIconPic.Image = Resources.Calender_Icon;
            this.headerIconPic.Location = new System.Drawing.Point(185, 13);
            this.headerIconPic.Margin = new System.Windows.Forms.Padding(0);
            this.headerIconPic.Name = "headerIconPic";
            this.headerIconPic.Size = new System.Drawing.Size(30, 28);
            this.headerIconPic.TabIndex = 139;
            this.headerIconPic.TabStop = false;
            // 
            // navMenuDeviceBtn
            // 
            this.navMenuDeviceBtn.Image = ((System.Drawing.Image)(resources.GetObject("navMenuDeviceBtn.Image")));
            this.navMenuDeviceBtn.Location = new System.Drawing.Point(279, 437);
            this.navMenuDeviceBtn.Name = "navMenuDeviceBtn";
            this.navMenuDeviceBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuDeviceBtn.TabIndex = 138;
            this.navMenuDeviceBtn.TabStop = false;
            this.navMenuDeviceBtn.Click += new System.EventHandler(this.LabelAttachDevice_Click);
            // 
            // navMenuRecoverBtn
            // 
            this.navMenuRecoverBtn.Image = ((System.Drawing.Image)(resources.GetObject("navMenuRecoverBtn.Image")));
            this.navMenuRecoverBtn.Location = new System.Drawing.Point(166, 437);
            this.navMenuRecoverBtn.Name = "navMenuRecoverBtn";
            this.navMenuRecoverBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuRecoverBtn.TabIndex = 137;
            this.navMenuRecoverBtn.TabStop = false;
            this.navMenuRecoverBtn.Click += new System.EventHandler(this.LabelRecovery_Click);
            // 
            // navMenuCalendarBtn
            // 
            this.navMenuCalendarBtn.Image = ((System.Drawing.Image)(resources.GetObject("navMenuCalendarBtn.Image")));
            this.navMenuCalendarBtn.Location = new System.Drawing.Point(53, 437);
            this.navMenuCalendarBtn.Name = "navMenuCalendarBtn";
            this.navMenuCalendarBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuCalendarBtn.TabIndex = 136;
            this.navMenuCalendarBtn.TabStop = false;
            this.navMenuCalendarBtn.Click += new System.EventHandler(this.LabelBackupInterval_Click);
            // 
            // navMenuBackgroundPic
            // 
            this.navMenuBackgroundPic.Image = Resources.Buttons_passiv;
            this.navMenuBackgroundPic.Location = new System.Drawing.Point(53, 437);
            this.navMenuBackgroundPic.Name = "navMenuBackgroundPic";
            this.navMenuBackgroundPic.Size = new System.Drawing.Size(293, 67);
            this.navMenuBackgroundPic.TabIndex = 135;
            this.navMenuBackgroundPic.TabStop = false;
            // 
            // weekDaysPic
            // 
            this.weekDaysPic.Image = Resources.WeekDays_293x19;
            this.weekDaysPic.Location = new System.Drawing.Point(54, 91);
            this.weekDaysPic.Name = "weekDaysPic";
            this.weekDaysPic.Size = new System.Drawing.Size(293, 19);
            this.weekDaysPic.TabIndex = 134;
            this.weekDaysPic.TabStop = false;
            // 
            // calendarClickerPanel
            // 
            this.calendarClickerPanel.Image = Resources.clicker_288x26;
            this.calendarClickerPanel.Location = new System.Drawing.Point(55, 311);
            this.calendarClickerPanel.Name = "calendarClickerPanel";
            this.calendarClickerPanel.Size = new System.Drawing.Size(288, 26);
            this.calendarClickerPanel.TabIndex = 0;
            this.calendarClickerPanel.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = Resources.TimeHeader_300x22_start50x81;
            this.pictureBox2.Location = new System.Drawing.Point(50, 51);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(300, 22);
            this.pictureBox2.TabIndex = 26;
            this.pictureBox2.TabStop = false;
            // 
            // bravovikOpaqueLabel2
            // 
            this.bravovikOpaqueLabel2.Font = new System.Drawing.Font("Open Sans", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bravovikOpaqueLabel2.ForeColor = System.Drawing.Color.White;
            this.bravovikOpaqueLabel2.Location = new System.Drawing.Point(72, 292);
            this.bravovikOpaqueLabel2.Name = "bravovikOpaqueLabel2";
            this.bravovikOpaqueLabel2.Size = new System.Drawing.Size(300, 23);
            this.bravovikOpaqueLabel2.TabIndex = 141;
            this.bravovikOpaqueLabel2.Text = "STARTZEIT                    INTERVALL";
            // 
            // IntervalView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.headerIconPic);
            this.Controls.Add(this.navMenuDeviceBtn);
            this.Controls.Add(this.navMenuRecoverBtn);
            this.Controls.Add(this.navMenuCalendarBtn);
            this.Controls.Add(this.navMenuBackgroundPic);
            this.Controls.Add(this.weekDaysPic);
            this.Controls.Add(this.intervalStartDateLabel);
            this.Controls.Add(this.intervalValueTextBox);
            this.Controls.Add(this.startHourTextBox);
            this.Controls.Add(this.startMinuteTextBox);
            this.Controls.Add(this.intervalPreviousDistanceClick);
            this.Controls.Add(this.intervalNextDistanceClick);
            this.Controls.Add(this.intervalPreviousValueBtn);
            this.Controls.Add(this.intervalNextValueBtn);
            this.Controls.Add(this.startPreviousMinuteBtn);
            this.Controls.Add(this.startNextMinuteBtn);
            this.Controls.Add(this.startPreviousHourBtn);
            this.Controls.Add(this.startNextHourBtn);
            this.Controls.Add(this.intervalDistanceLabel);
            this.Controls.Add(this.calendarClickerPanel);
            this.Controls.Add(this.bravovikOpaqueLabel2);
            this.Controls.Add(this.calendarWrapperPanel);
            this.Controls.Add(this.calendarLabel);
            this.Controls.Add(this.nextMonthBtnPanel);
            this.Controls.Add(this.previousMonthBtnPanel);
            this.Controls.Add(this.labelStartInterval);
            this.Controls.Add(this.pictureBox2);
            this.Name = "IntervalView";
            ((System.ComponentModel.ISupportInitialize)(this.headerIconPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuDeviceBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuRecoverBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuCalendarBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuBackgroundPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekDaysPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calendarClickerPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
