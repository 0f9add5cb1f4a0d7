namespace Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;


    /***************************************************************************
     * Toggle button based on a label, changing its colors
     * on mouse interaction.
     */
    internal class BravovikBtn : Label
    {
        /// <summary>
        /// When true, the color roles swap. At rest the button shows clickColor, on hover
        /// preActiveHoverColor, and on press regularColor, so pressing previews the opposite state.
        /// </summary>
        public bool preActive;

        // Set Bravovik regular colors
        System.Drawing.Color regularColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
        System.Drawing.Color hoverColor   = System.Drawing.Color.FromArgb(255, 240, 240, 240);
        System.Drawing.Color clickColor   = System.Drawing.Color.FromArgb(255, 255, 204, 0);

        // Further colors for prebuffered buttons
        System.Drawing.Color preActiveHoverColor =  System.Drawing.Color.FromArgb(255, 222, 170, 0);

        // Text colors
        System.Drawing.Color activeForeColor = System.Drawing.Color.FromArgb(255, 45, 45, 45);
        System.Drawing.Color inactiveForeColor = System.Drawing.Color.FromArgb(255, 179, 179, 179);

        /******************************
         * @brief BravovikBtn           
         * Initializes toggle button
         *      
         * @since 0.4.3.2
         ******************************/
        public BravovikBtn()
        {
            // Build control
            this.preActive = false;
            this.BackColor = this.regularColor;
            this.ForeColor = this.activeForeColor;

            // Subscribe mouse events
            this.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            // MouseUp reuses the enter handler, so the hover color returns after release while the
            // cursor is still over the button. MouseEventHandler can bind it because its EventArgs
            // parameter accepts MouseEventArgs.
            this.MouseUp += new MouseEventHandler(this.btn_MouseEnter);

            // Refresh Layout
            this.Invalidate();
        }

        /******************************
         * @brief BravovikBtn           
         * Initializes toggle button with
         * respective status to disabled or enabled
         *      
         * @since 0.4.3.2
         ******************************/
        public BravovikBtn(bool isPreActive)
        {
            // Set activity flag
            this.preActive = isPreActive;

            // Build control
            if (isPreActive) {
                this.BackColor = this.clickColor;
            }
            else {
                this.BackColor = this.regularColor;
            }

            // Subscribe mouse events
            this.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.MouseUp += new MouseEventHandler(this.btn_MouseEnter);
        }

        /******************************
         * Bravovik mouseover, Pre-click color handler
         *      
         * @since 0.4.3.2
         ******************************/
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            if (this.preActive)
            {
                this.BackColor = this.preActiveHoverColor;
            }
            else {
                this.BackColor = this.hoverColor;
            }
        }

        /******************************
         * Bravovik mouseover, Default color handler
         *      
         * @since 0.4.3.2
         ******************************/
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            if (this.preActive)
            {
                this.BackColor = this.clickColor;
            }
            else
            {
                this.BackColor = this.regularColor;
            }
        }

        /******************************
         * Bravovik mouse down color handler
         *      
         * @since 0.4.3.2
         ******************************/
        private void btn_MouseDown(object sender, EventArgs e)
        {
            if (this.preActive)
            {
                this.BackColor = this.regularColor;
            }
            else
            {
                this.BackColor = this.clickColor;
            }
        }

        /******************************
         * @brief ToggleButtonModeActive()        
         * 
         * Use in order to activate or inactivate the
         * button resp. and change its color according
         * to a passed flag
         *      
         * @since 0.5.1
         ******************************/
        public void ToggleButtonModeActive(bool active)
        {
            if (active)
            {
                // Only the text color changes. The mouse handlers stay attached, so hover and
                // press colors still apply.
                this.ForeColor = this.activeForeColor;
            }
            else {
                this.ForeColor = this.inactiveForeColor;
            }
        }
    }

    /********************************************
     * Double buffered flowlayoutpanel, since the default
     * one has no double buffering built in
     * 
     * @since 0.4.3.2
     ******************************************/
    internal class BravovikBufferedFlowLayout : FlowLayoutPanel
    {
        public BravovikBufferedFlowLayout()
        {
            // Set double buffer styles
            this.SetStyle(ControlStyles.UserPaint, true);
            // With UserPaint and AllPaintingInWmPaint, background and foreground are both painted
            // in WM_PAINT, so OptimizedDoubleBuffer covers the whole paint.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

        }

        /******************************
         * Invalidation on scroll
         *      
         * @since 0.4.3.2
         ******************************/
        protected override void OnScroll(ScrollEventArgs se)
        {
            // Scrolling by itself repaints only the newly exposed strip. Invalidating everything
            // redraws all children together after the move.
            this.Invalidate();

            base.OnScroll(se);
        }

        /******************************
         * Do not paint floor artefacts
         *      
         * @since 0.4.3.2
         ******************************/
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 in ExStyle is WS_EX_COMPOSITED: all descendants paint bottom-to-top
                // into one double buffer, which keeps child controls from flickering.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

    }

    /********************************************
     * Double buffered label, since the default
     * one has no double buffering built in
     * 
     * @since 0.4.3.2
     ******************************************/
    internal class BravovikBufferedLabel : Label
    {
        public BravovikBufferedLabel()
        {
            // Enable double buffering
            this.DoubleBuffered = true;

            // Set child paint style and buffering method
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /******************************
         * Do not paint floor artefacts
         *      
         * @since 0.4.3.2
         ******************************/
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Here the bit is cleared in Style, not ExStyle, so it is unrelated to the flow
                // layout's composited flag. Without clipping, the label's painting also covers its
                // children's areas.
                createParams.Style &= ~0x02000000;  // Turn off WS_CLIPCHILDREN 
                return createParams;
            }
        }
    }


    /********************************************
     * Double buffered panel, since the default
     * one has no double buffering built in
     * 
     * @since 0.4.3.2
     ******************************************/
    internal class BravovikBufferedPanel : Panel
    {
        public BravovikBufferedPanel()
        {
            // Enable double buffering
            this.DoubleBuffered = true;

            // Set container style and buffering method
            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

    }

    /********************************************
     * A button control with specifications for opaque
     * images as well as a transparent clickarea
     * 
     * @since 0.5.5
     ******************************************/
    internal class BravovikCombiBtn : BravovikOpaqueLabel
    {
        // Set Bravovik regular colors
        System.Drawing.Color regularColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
        System.Drawing.Color hoverColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
        System.Drawing.Color clickColor = System.Drawing.Color.FromArgb(255, 0, 109, 153);
        System.Drawing.Color passivColor = System.Drawing.Color.FromArgb(255, 133, 171, 190);

        // Image attributes of Label container
        System.Drawing.Image regularImage;
        System.Drawing.Image hoverImage;
        System.Drawing.Image clickImage;
        System.Drawing.Image inactiveImage;

        // Button attributes
        bool marked;
        bool active = true;

        /******************************
         * @brief BravovikCombiBtn()                   
         * Initializes standard bravovik color combiBtn
         *      
         * @since 0.5.5
         ******************************/
        public BravovikCombiBtn() 
        {
            // Build control
            this.ForeColor = this.regularColor;
            // Subscribe mouse events
            this.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.MouseUp += new MouseEventHandler(this.btn_MouseEnter);

            // Refresh Layout
            this.Invalidate();
        }
      
        /******************************
         * Bravovik mouseover, Pre-click color handler
         *      
         * @since 0.5.5
         ******************************/
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            // While marked, hover, leave and press leave the click color and image in place.
            if(!marked)
            {
                this.ForeColor = this.hoverColor;
                this.Image = this.hoverImage;
            }
        }

        /******************************
         * Bravovik mouseover, Default color handler
         *      
         * @since 0.5.5
         ******************************/
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            if (!marked)
            {
                this.ForeColor = this.regularColor;
                this.Image = this.regularImage;
            }
        }

        /******************************
         * Bravovik mouse down color handler
         *      
         * @since 0.5.5
         ******************************/
        private void btn_MouseDown(object sender, EventArgs e)
        {
            if (!marked)
            {
                this.ForeColor = this.clickColor;
                this.Image = this.clickImage;
            }
        }
        
        /******************************
         * @brief SetPictures()        
         * Sets the icon from UI resources
         *      
         * @since 0.5.5
         ******************************/
         public void SetPictures(Image aRegularImage, Image aHoverImage, Image aClickImage)
        {
            // Set image resources (these must have been defined before using resource manager)
            this.regularImage = aRegularImage;
            this.hoverImage = aHoverImage;
            this.clickImage = aClickImage;

            // Set regular image
            this.Image = this.regularImage;
        }

        /******************************
         * @brief SetPictures()        
         * Sets the icon from UI resources
         *      
         * @since 0.5.5
         ******************************/
        public void SetPictures(Image aRegularImage, Image aHoverImage, Image aClickImage, Image aInactiveImage)
        {
            // Set image resources (these must have been defined before using resource manager)
            this.regularImage = aRegularImage;
            this.hoverImage = aHoverImage;
            this.clickImage = aClickImage;
            // Display priority: marked shows the click image, otherwise an inactive button shows
            // the inactive image, otherwise the regular image.
            this.inactiveImage = aInactiveImage;
            
            // Set regular image
            if (marked)
            {
                this.Image = this.clickImage;
            }
            else if (!active) {
                this.Image = this.inactiveImage;
            }
            else
            {
                this.Image = this.regularImage;
            }
        }

        /******************************
         * @brief SetBigDefaultBtn()        
         * Sets the standard big button icon 
         * from UI resources
         *      
         * @since 0.5.5
         ******************************/
        public void SetBigDefaultBtn(System.Resources.ResourceManager rManager)
        {
            // Get big button style
            this.regularImage = (Image)rManager.GetObject("Function_Button1_300x32");
            this.hoverImage = (Image)rManager.GetObject("Function_Button2_300x32");
            this.clickImage = (Image)rManager.GetObject("Function_Button3_300x32");

            // Only the regular, hover and click images are replaced, and inactiveImage keeps any
            // earlier value. GetObject returns null for a missing key, which leaves the button
            // without an image.
            this.Image = this.regularImage;
        }

        /******************************
         * @brief SetMediumDefaultBtn()        
         * Sets the standard medium button icon 
         * from UI resources
         *      
         * @since 0.5.5
         ******************************/
        public void SetMediumDefaultBtn(System.Resources.ResourceManager rManager)
        {
            // Get medium button style
            this.regularImage = (Image)rManager.GetObject("start_intervall208x28_start96x391");
            this.hoverImage = (Image)rManager.GetObject("start_intervall2_208x28_start96x391");
            this.clickImage = (Image)rManager.GetObject("start_intervall3_208x28_start96x391");

            this.Image = this.regularImage;
        }



        /******************************
         * @brief SetSmallDefaultBtn()        
         * Sets the standard small button icon 
         * from UI resources
         *      
         * @since 0.7.2
         ******************************/
        public void SetSmallDefaultBtn(System.Resources.ResourceManager rManager)
        {
            // Get small button style
            this.regularImage = (Image)rManager.GetObject("Function_Button_146x22");
            this.hoverImage = (Image)rManager.GetObject("Function_Button2_146x22");
            this.clickImage = (Image)rManager.GetObject("Function_Button3_146x22");

            this.Image = this.regularImage;
        }

        /******************************
         * @brief ToggleButtonModeActive()        
         * 
         * Use in order to activate or inactivate the
         * button resp. and change its color according
         * to a passed flag
         *      
         * @since 0.5.5
         ******************************/
        public void ToggleButtonModeActive(bool isActive)
        {
            // Save to instance
            this.active = isActive;

            // Set color resp. event subscr. according to activity flag
            if (isActive)
            {
                // Change image
                if(this.inactiveImage != null)
                {
                    // Images swap only when an inactive image was supplied; otherwise the current
                    // image is kept.
                    this.Image = this.regularImage;
                }
                
                // Change color
                this.ForeColor = this.regularColor;

                // Resubscribe events
                this.MouseEnter += new EventHandler(this.btn_MouseEnter);
                this.MouseLeave += new EventHandler(this.btn_MouseLeave);
                this.MouseDown += new MouseEventHandler(this.btn_MouseDown);
                this.MouseUp += new MouseEventHandler(this.btn_MouseEnter);
            }
            else
            {

                // Change image
                if (this.inactiveImage != null)
                {
                    this.Image = this.inactiveImage;
                }

                // Change color
                this.ForeColor = this.passivColor;

                // Unsubscribe events
                this.MouseEnter -= new EventHandler(this.btn_MouseEnter);
                // Removal with a freshly created delegate works because delegates compare equal by
                // target and method. With all four handlers detached, hovering and pressing leave
                // the inactive image and passive color in place.
                this.MouseLeave -= new EventHandler(this.btn_MouseLeave);
                this.MouseDown -= new MouseEventHandler(this.btn_MouseDown);
                this.MouseUp -= new MouseEventHandler(this.btn_MouseEnter);
            }
        }

        /******************************
         * @brief ToggleButtonModeMarked()        
         * 
         * Use in order to mark the button
         * and change its color according
         * to a passed flag
         *      
         * @since 0.5.5
         ******************************/
        public void ToggleButtonModeMarked(bool isMarked)
        {
            // Save to instance
            this.marked = isMarked;

            // Set color resp. event subscr. according to activity flag
            if (isMarked)
            {
                // Change color
                this.ForeColor = this.clickColor;
                this.Image = this.clickImage;
            }
            else
            {
                this.ForeColor = this.regularColor;
                this.Image = this.active ? this.regularImage : this.inactiveImage;
            }
        }
    }

    /********************************************
     * A customizable combobox panel
     * 
     * @since 0.6.3
     ******************************************/
    internal class BravovikComboBox : BravovikOpaqueLabel
    {
        // Editable fields
        String[] entries;
        /// <summary>
        /// This is the default outer width. Entries are 20 px narrower because the drop-down panel
        /// is offset by 20 px.
        /// </summary>
        int width = 220;

        // Visible output
        Panel dropDownPanel;
        BravovikOpaqueLabel headerLabel;

        // Selected entry (-1 is none)
        public int selectedIndex = -1;

        public BravovikComboBox()
        {

        }

        // Inject string entries
        public void SetEntries(String[] theEntries)
        {
            // A null array throws in FillDropDownPanel's loop. An empty array builds the header
            // and an empty panel.
            this.entries = theEntries;
            this.FillDropDownPanel();
        }

        // Inject string entries
        public void SetEntries(String[] theEntries, Image aImage)
        {
            this.entries = theEntries;
            this.FillDropDownPanel();
            // headerLabel is created inside FillDropDownPanel, so the image can only be assigned
            // after that call. Before the first fill it is null.
            this.headerLabel.Image = aImage;
        }

        // Inject string entries
        public void SetEntries(String[] theEntries, Image aImage, int aWidth)
        {
            this.width = aWidth;
            this.entries = theEntries;
            this.FillDropDownPanel();
            this.headerLabel.Image = aImage;
        }

        private void FillDropDownPanel()
        {
            // Constants           
            int entryHeight = 22;

            // Release controls of an earlier fill
            if (this.headerLabel != null)
            {
                this.Controls.Remove(this.headerLabel);
                this.headerLabel.Dispose();
            }
            if (this.dropDownPanel != null)
            {
                this.Controls.Remove(this.dropDownPanel);
                this.dropDownPanel.Dispose();
            }

            // Build header
            this.headerLabel = new BravovikOpaqueLabel() {
                Text = "BITTE AUSWÄHLEN",
                TextAlign = System.Drawing.ContentAlignment.MiddleRight,
                Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                ForeColor = System.Drawing.Color.FromArgb(255, 45, 45, 45),
                BackColor = System.Drawing.Color.White,
                Dock = DockStyle.Top,
                Size = new System.Drawing.Size(220, entryHeight),
                Location = new System.Drawing.Point(0,0),
                Margin = new Padding(0),
                Padding = new Padding(0, 0, 0, 0)
            };

            // Add event subscription
            this.headerLabel.Click += new EventHandler(HeaderLabel_Click);

            // Build drop down panel
            this.dropDownPanel = new Panel()
            {
                AutoSize = false,               
                Location = new System.Drawing.Point(20, (int)(0.5 * entryHeight)),
                Visible = false
            };
            // Add controls to combobox
            this.Controls.Add(this.headerLabel);
            // Added after the header, the panel lies behind it in z-order, because earlier-added
            // controls stay in front. This is what lets the header cover the panel's top strip.
            this.Controls.Add(this.dropDownPanel);

            // Iterate over the provided texts to concatenate combobox text items
            for(int i = 0; i < this.entries.Length; i++)
            {
                // The first entry is 1.5 rows (33 px) high at y 0, and entry i sits at (i + 0.5) *
                // 22, so rows are contiguous: entry 1 at 33, entry 2 at 55. The panel starts at y
                // 11, so the header in front hides the top 11 px of the first entry and leaves 22
                // px visible below it. Bottom-aligned text keeps the first label inside that
                // visible part. Entries are width - 20 wide to match the panel's 20 px x offset,
                // and Tag holds the entry index.
                Label entryItem = new Label()
                {
                    Text = this.entries[i],
                    TextAlign = System.Drawing.ContentAlignment.BottomRight,
                    Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                    ForeColor = System.Drawing.Color.FromArgb(255, 45, 45, 45),
                    BackColor = System.Drawing.Color.White,
                    Tag = i,
                    Size = new System.Drawing.Size(this.width - 20, i == 0 ? (int)(entryHeight * 1.5) : entryHeight),
                    Location = new System.Drawing.Point(0, i == 0 ? 0 : (int)((i + 0.5) * entryHeight)),
                    Padding = new Padding(0, 0, 0, 3)
                };
                // Add event subscr
                entryItem.Click += new EventHandler(ComboBoxEntry_Click);

                this.dropDownPanel.Controls.Add(entryItem);
            }
        }

        /******************************
         * @brief ComboBoxEntry_Click
         * Event for entry item
         * 
         * @since 0.6.3
         ******************************/
        private void ComboBoxEntry_Click(object sender, EventArgs e)
        {
            // Set header text and editable attr.
            this.dropDownPanel.Visible = false;
            // The clicked label's text becomes the header text. Its Tag, the boxed index set in
            // FillDropDownPanel, becomes selectedIndex, so the int unboxing cast matches.
            this.headerLabel.Text = ((Label)sender).Text;

            // Set selected idx
            this.selectedIndex = (int)((Label)sender).Tag;


            // Collapse view
            this.dropDownPanel.Size = new System.Drawing.Size(this.width - 20, 22);
            this.Size = new System.Drawing.Size(this.width, 22);
        }

        /******************************
         * @brief HeaderLabel_Click
         * Event for header item
         * 
         * @since 0.6.3
         ******************************/
        private void HeaderLabel_Click(object sender, EventArgs e)
        {
            // Expand view
            int height = (int)((this.entries.Length + 1.5) * 22d);
            // The expanded height is (n + 1.5) * 22. With 3 entries that is 99 px, while the rows
            // end at (3 + 0.5) * 22 = 77 px.
            this.dropDownPanel.Size = new System.Drawing.Size(this.width - 20, height);
            this.Size = new System.Drawing.Size(this.width, height);
            this.dropDownPanel.Visible = true;
        }
    }

    /*************************************************
     * @brief BravovikDateBox
     * 
     * Simple date box with increment buttons to select
     * a date usable for license validity restriction
     * 
     * @since 0.6.4.0
     ************************************************/
    internal class BravovikDateBox : BravovikOpaqueLabel
    {
        // Developer note:
        // We do not pass the control to the main form, for we would need to update the 
        // location by hand everytime the number of elements on a form changes.
        // Since we always have different labels that change this is not desirable.
        // Moreover, a hand-made control is more flexible and gives a more lightweight approach.

        // Including date label
        BravovikTransparentBgRichTextBox dayLabel;
        BravovikTransparentBgRichTextBox monthLabel;
        BravovikTransparentBgRichTextBox yearLabel;

        // Date attr
        public bool afterNow = true;
        public static DateTime selectedDate;

        // Timer for repeated execution of an argument
        private static Timer invalidateMouseTimer;

        // Additional entities of mouse event invalidation
        static private bool nextDayClicked;
        static private bool prevDayClicked;
        static private bool nextMonthClicked;
        static private bool prevMonthClicked;
        static private bool nextYearClicked;
        static private bool prevYearClicked;

        // Clickpanels including repeated clickmethod
        static BravovikOpaquePanel dayBtnUp;
        static BravovikOpaquePanel dayBtnDown;
        static BravovikOpaquePanel monthBtnUp;
        static BravovikOpaquePanel monthBtnDown;
        static BravovikOpaquePanel yearBtnUp;
        static BravovikOpaquePanel yearBtnDown;

        public BravovikDateBox()
        {
            // The date, timer, click flags and step panels are static, so all date boxes share
            // them. Each new box resets the date to the current moment, including its time of day,
            // and replaces the timer and panels.
            selectedDate = DateTime.Now;

            // Build timer attr
            invalidateMouseTimer = new Timer();
            // Holding a step button repeats the step. MouseDown sets one click flag, steps once
            // and starts this timer. Every 400 ms the tick calls ResetMouseEventArgs on the
            // panels, which re-arms hover tracking, so MouseHover fires again while the cursor
            // rests there. Each hover handler steps only if its own flag is set. MouseUp or
            // MouseLeave stops the timer and clears all flags, so hovering without pressing never
            // changes the date. The effective repeat rate also depends on the system mouse hover
            // time.
            invalidateMouseTimer.Interval = 400;
            invalidateMouseTimer.Tick += new EventHandler(InvalidateMouseHover);

            // Build parent container
            this.AutoSize = false;
            this.Size = new System.Drawing.Size(195, 24);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new Padding(0);

            // Build label controls
            this.dayLabel = new BravovikTransparentBgRichTextBox();
            this.dayLabel.BorderStyle = BorderStyle.None;
            this.dayLabel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dayLabel.Location = new System.Drawing.Point(15, 4);
            this.dayLabel.ForeColor = System.Drawing.Color.FromArgb(255, 45, 45, 45);
            this.dayLabel.Size = new System.Drawing.Size(20, 20);
     
            this.monthLabel = new BravovikTransparentBgRichTextBox();
            this.monthLabel.BorderStyle = BorderStyle.None;
            this.monthLabel.Location = new System.Drawing.Point(77, 4);
            this.monthLabel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthLabel.ForeColor = System.Drawing.Color.FromArgb(255, 45, 45, 45);
            this.monthLabel.Size = new System.Drawing.Size(20, 20);

            this.yearLabel = new BravovikTransparentBgRichTextBox();
            this.yearLabel.BorderStyle = BorderStyle.None;
            this.yearLabel.Location = new System.Drawing.Point(138, 4);
            this.yearLabel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yearLabel.ForeColor = System.Drawing.Color.FromArgb(255, 45, 45, 45);
            this.yearLabel.Size = new System.Drawing.Size(30,20);

            // Build clickpanels
            dayBtnUp = new BravovikOpaquePanel();
            dayBtnUp.MouseHover += new EventHandler(this.NextDayHover);
            dayBtnUp.MouseLeave += new EventHandler(this.LeaveLoopedClickPanel);
            dayBtnUp.MouseDown += new MouseEventHandler(this.NextDayClick);
            dayBtnUp.MouseUp += new MouseEventHandler(this.LoopedClickPanelMouseUp);
            // The up and down panels are 14 x 12 and stacked at y 0 and y 12 to fill the 24 px
            // height. The year pair ends at 181 + 14 = 195, the box width.
            dayBtnUp.Location = new System.Drawing.Point(46, 0);
            dayBtnUp.Size = new System.Drawing.Size(14, 12);

            dayBtnDown = new BravovikOpaquePanel();
            dayBtnDown.MouseHover += new EventHandler(this.PreviousDayHover);
            dayBtnDown.MouseLeave += new EventHandler(this.LeaveLoopedClickPanel);
            dayBtnDown.MouseDown += new MouseEventHandler(this.PreviousDayClick);
            dayBtnDown.MouseUp += new MouseEventHandler(this.LoopedClickPanelMouseUp);
            dayBtnDown.Location = new System.Drawing.Point(46, 12);
            dayBtnDown.Size = new System.Drawing.Size(14, 12);

            monthBtnUp = new BravovikOpaquePanel();
            monthBtnUp.MouseHover += new EventHandler(this.NextMonthHover);
            monthBtnUp.MouseLeave += new EventHandler(this.LeaveLoopedClickPanel);
            monthBtnUp.MouseDown += new MouseEventHandler(this.NextMonthClick);
            monthBtnUp.MouseUp += new MouseEventHandler(this.LoopedClickPanelMouseUp);
            monthBtnUp.Location = new System.Drawing.Point(108, 0);
            monthBtnUp.Size = new System.Drawing.Size(14, 12);

            monthBtnDown = new BravovikOpaquePanel();
            monthBtnDown.MouseHover += new EventHandler(this.PreviousMonthHover);
            monthBtnDown.MouseLeave += new EventHandler(this.LeaveLoopedClickPanel);
            monthBtnDown.MouseDown += new MouseEventHandler(this.PreviousMonthClick);
            monthBtnDown.MouseUp += new MouseEventHandler(this.LoopedClickPanelMouseUp);
            monthBtnDown.Location = new System.Drawing.Point(108, 12);
            monthBtnDown.Size = new System.Drawing.Size(14, 12);

            yearBtnUp = new BravovikOpaquePanel();
            yearBtnUp.MouseHover += new EventHandler(this.NextYearHover);
            yearBtnUp.MouseLeave += new EventHandler(this.LeaveLoopedClickPanel);
            yearBtnUp.MouseDown += new MouseEventHandler(this.NextYearClick);
            yearBtnUp.MouseUp += new MouseEventHandler(this.LoopedClickPanelMouseUp);
            yearBtnUp.Location = new System.Drawing.Point(181, 0);
            yearBtnUp.Size = new System.Drawing.Size(14, 12);

            yearBtnDown = new BravovikOpaquePanel();
            yearBtnDown.MouseHover += new EventHandler(this.PreviousYearHover);
            yearBtnDown.MouseLeave += new EventHandler(this.LeaveLoopedClickPanel);
            yearBtnDown.MouseDown += new MouseEventHandler(this.PreviousYearClick);
            yearBtnDown.MouseUp += new MouseEventHandler(this.LoopedClickPanelMouseUp);
            yearBtnDown.Location = new System.Drawing.Point(181, 12);
            yearBtnDown.Size = new System.Drawing.Size(14, 12);

            // Add controls to parent
            this.Controls.Add(this.dayLabel);
            this.Controls.Add(this.monthLabel);
            this.Controls.Add(this.yearLabel);
            this.Controls.Add(dayBtnUp);
            this.Controls.Add(dayBtnDown);
            this.Controls.Add(monthBtnUp);
            this.Controls.Add(monthBtnDown);
            this.Controls.Add(yearBtnUp);
            this.Controls.Add(yearBtnDown);

            // Update seleced date
            this.UpdateDateBySelection();
        }

        public DateTime GetSelectedDate()
        {
            return selectedDate;
        }

        public void SetBackgroundImage(Image aImage)
        {
            this.Image = aImage;
        }

        /**************************************
         * Invalidate mouse hover states of the
         * click panels and of the box itself
         * 
         * @since 0.2.6
         *****************************************/
        private void InvalidateMouseHover(Object sender, EventArgs e)
        {
            // The panels expose ResetMouseEventArgs through a public wrapper. The protected method
            // may only be called through an instance of the caller's own type, and the date box is
            // not a BravovikOpaquePanel.
            dayBtnUp.InvalidateMouseEvents();
            dayBtnDown.InvalidateMouseEvents();
            monthBtnUp.InvalidateMouseEvents();
            monthBtnDown.InvalidateMouseEvents();
            yearBtnUp.InvalidateMouseEvents();
            yearBtnDown.InvalidateMouseEvents();

            // Also re-arms hover tracking on the date box itself.
            this.ResetMouseEventArgs();
        }

        /**************************************
         * Update the displayed text of the date info
         * 
         * @since 0.6.4.0
         *****************************************/
        private void UpdateDateBySelection()
        {
            // Single-digit values get a leading zero, so day 7 shows as 07; the year is shown as
            // is.
            this.dayLabel.Text = (selectedDate.Day > 9) ? selectedDate.Day.ToString() : "0" + selectedDate.Day.ToString();
            this.monthLabel.Text = (selectedDate.Month > 9) ? selectedDate.Month.ToString() : "0" + selectedDate.Month.ToString();
            this.yearLabel.Text = selectedDate.Year.ToString();
        }

        /**************************************
         * Functions regulating day/month/year button usage
         * 
         * @since 0.2.6
         *****************************************/
        private void NextDay()
        {
            if (BravovikDateBox.nextDayClicked)
            {
                BravovikDateBox.selectedDate = BravovikDateBox.selectedDate.AddDays(1);
                this.UpdateDateBySelection();
            }
        }

        private void PrevDay()
        {
            if (BravovikDateBox.prevDayClicked)
            {              
                // With afterNow set, a backward step is taken only if the result is still strictly
                // later than the current moment, and the time of day counts. Example: selectedDate
                // is tomorrow 09:00 and now is today 09:05. AddDays(-1) gives today 09:00, which
                // is not later, so the step is refused.
                if (!this.afterNow || BravovikDateBox.selectedDate.AddDays(-1) > DateTime.Now)
                {
                    BravovikDateBox.selectedDate = BravovikDateBox.selectedDate.AddDays(-1);
                    this.UpdateDateBySelection();
                }             
            }
        }

        private void NextMonth()
        {
            if (BravovikDateBox.nextMonthClicked)
            {
                // AddMonths clamps to the last valid day. 31 January plus one month gives 28 or 29
                // February, and stepping back from there yields the 28th or 29th, not the 31st.
                BravovikDateBox.selectedDate = BravovikDateBox.selectedDate.AddMonths(1);
                this.UpdateDateBySelection();
            }
        }

        private void PrevMonth()
        {
            if (BravovikDateBox.prevMonthClicked)
            {
                // Same rule as PrevDay: with afterNow set, the result must stay strictly later
                // than now, time of day included.
                if (!this.afterNow || BravovikDateBox.selectedDate.AddMonths(-1) > DateTime.Now)
                {
                    BravovikDateBox.selectedDate = BravovikDateBox.selectedDate.AddMonths(-1);
                    this.UpdateDateBySelection();
                }
            }
        }

        private void NextYear()
        {
            if (BravovikDateBox.nextYearClicked)
            {
                // AddYears maps 29 February to 28 February when the target year is not a leap
                // year.
                BravovikDateBox.selectedDate = BravovikDateBox.selectedDate.AddYears(1);
                this.UpdateDateBySelection();
            }
        }

        private void PrevYear()
        {
            if (BravovikDateBox.prevYearClicked)
            {
                // Same rule as PrevDay: with afterNow set, the result must stay strictly later
                // than now, time of day included.
                if (!this.afterNow || BravovikDateBox.selectedDate.AddYears(-1) > DateTime.Now)
                {
                    BravovikDateBox.selectedDate = BravovikDateBox.selectedDate.AddYears(-1);
                    this.UpdateDateBySelection();
                }
            }
        }

        /**************************************
         * Reset clicked attributes
         * 
         * @since 0.2.6
         *****************************************/
        private void ResetClickFlags()
        {
            nextDayClicked = false;
            prevDayClicked = false;
            nextMonthClicked = false;
            prevMonthClicked = false;
            nextYearClicked = false;
            prevYearClicked = false;
        }

        /************************************
         * Mouse events
         * 
         * @since 0.2.6
         * ************************************/

        private void LeaveLoopedClickPanel(object sender, EventArgs e)
        {
            invalidateMouseTimer.Stop();
            this.ResetClickFlags();
        }
        private void LoopedClickPanelMouseUp(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Stop();
            this.ResetClickFlags();
        }
        private void NextDayHover(object sender, EventArgs e)
        {
            this.NextDay();
        }
        private void PreviousDayHover(object sender, EventArgs e)
        {
            this.PrevDay();
        }
        private void NextMonthHover(object sender, EventArgs e)
        {
            this.NextMonth();
        }
        private void PreviousMonthHover(object sender, EventArgs e)
        {
            this.PrevMonth();
        }
        private void NextYearHover(object sender, EventArgs e)
        {
            this.NextYear();
        }
        private void PreviousYearHover(object sender, EventArgs e)
        {
            this.PrevYear();
        }
        private void NextDayClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            // All flags are cleared before this one is set, so only one direction is armed and a
            // hover over another panel cannot step while this one is held.
            this.ResetClickFlags();
            BravovikDateBox.nextDayClicked = true;
            this.NextDay();
        }
        private void PreviousDayClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            this.ResetClickFlags();
            BravovikDateBox.prevDayClicked = true;
            this.PrevDay();
        }
        private void NextMonthClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            this.ResetClickFlags();
            BravovikDateBox.nextMonthClicked = true;
            this.NextMonth();
        }
        private void PreviousMonthClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            this.ResetClickFlags();
            BravovikDateBox.prevMonthClicked = true;
            this.PrevMonth();
        }
        private void NextYearClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            this.ResetClickFlags();
            BravovikDateBox.nextYearClicked = true;
            this.NextYear();
        }
        private void PreviousYearClick(object sender, MouseEventArgs e)
        {
            invalidateMouseTimer.Start();
            this.ResetClickFlags();
            BravovikDateBox.prevYearClicked = true;
            this.PrevYear();
        }
    }

    internal class BravovikLoadingIndicator : BravovikOpaqueLabel
    {
        private Image[] images;
        private int imgIndex;
        private Timer updateTimer;
        /// <summary>
        /// 100 ms per frame, that is 10 frames per second.
        /// </summary>
        const int updateInterval = 100;

        public void SetImages(Image[] theImages)
        {
            this.imgIndex = 0;
            this.images = theImages;
            // An empty array leaves the current image as it is; NextImage and PrevImage then do
            // nothing.
            if(this.images.Length != 0)
            {
                this.Image = theImages[this.imgIndex];
            }
            this.updateTimer = new Timer();
            this.updateTimer.Interval = updateInterval;
            this.updateTimer.Tick += new EventHandler(this.UpdateCallback);
        }

        public void NextImage()
        {
            if(this.images.Length != 0)
            {
                // This wraps forward. With 4 images, index 3 becomes 4 and 4 % 4 = 0.
                this.imgIndex = ++this.imgIndex % this.images.Length;
                this.Image = images[this.imgIndex];
            }
        }

        public void PrevImage()
        {
            if(this.images.Length != 0)
            {
                // Adding the length keeps the operand non-negative, since the % operator in C#
                // keeps the sign of the dividend. With 4 images, index 0 becomes -1 and (4 - 1) %
                // 4 = 3.
                this.imgIndex = (this.images.Length + --this.imgIndex) % this.images.Length;
                this.Image = images[this.imgIndex];
            }
        }

        public void UpdateCallback(Object sender, EventArgs e)
        {
            this.NextImage();
        }

        public void Start()
        {
            // updateTimer is created by SetImages, so Start and Stop need SetImages to have run
            // first.
            this.updateTimer.Start();
        }

        public void Stop()
        {
            this.updateTimer.Stop();
        }
    }


    /******************************
     * @brief BravovikOpaqueLabel        
     * 
     * Attention: Some controls that need to be opaque
     * can only be subclassed from Label!! 
     ******************************/
    internal class BravovikOpaqueLabel : Label
    {
        public BravovikOpaqueLabel()
        {
            // DO NOT ENABLE DOUBLE BUFFERING
            this.SetStyle(ControlStyles.Opaque, true);
            // Buffered painting would fill the buffer's background and hide what lies behind.
            // Opaque skips background painting, so together with WS_EX_TRANSPARENT the siblings
            // behind show through.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);

            // Subscribe textchange event
            this.TextChanged += new EventHandler(this.BravovikOpaqueLabel_TextChange);
        }

        /******************************
         * Opaque border-transparent feature
         * Attention: Apply on the end of the design method,
         * and before adding control to parent
         * otherwise removes the opaque features
         * when hovering over the previous control
         ******************************/
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_TRANSPARENT makes the window paint only after the siblings beneath it, so
                // their pixels are already in place when this control draws.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT                
                return cp;
            }
        }

        /******************************
         * @brief BravovikOpaqueLabel_TextChange()        
         ******************************/
        private void BravovikOpaqueLabel_TextChange(object sender, EventArgs e){

            // Update style (redraw)
            this.UpdateStyles();
        }
    }

    /********************
     * @brief BravovikOpaquePanel
     * 
     * Just a copy of BravovikOpaqueLabel
     * because we cannot subclass from 2 different classes
     * in C#
     * 
     * @since 0.2.6
     * **********************/
    internal class BravovikOpaquePanel : Panel
    {
        public BravovikOpaquePanel()
        {
            // Enable double buffering
            this.DoubleBuffered = true;

            // Set container style and buffering method
            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.Opaque, true);
            // This runs after DoubleBuffered = true, which also switched this flag on. Clearing it
            // last keeps AllPaintingInWmPaint from that setter while the panel draws no buffered
            // background.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }

        /******************************
         * Opaque border-transparent feature
         * Attention: Apply on the end of the design method,
         * and before adding control to parent
         * otherwise removes the opaque features
         * when hovering over the previous control
         ******************************/
        protected override CreateParams CreateParams
        {
            get
            {
                // Build underlying class transparency feature
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT                
                return cp;
            }
        }

        /*****************************
        * @brief InvalidateMouseEvents()      
        * 
        * Resets the current contextual mouse selection
        * via invoking the type-specific mehtod
        * ResetMouseEventArgs()
        ******************************/
        public void InvalidateMouseEvents()
        {
            // Invoke mouse event reset
            // given by protected class methods
            this.ResetMouseEventArgs();

        }
    }


    /******************************
     * @brief BravovikPasswordBox            
     * 
     * Special password box containing
     * the standard password masker, but allowing
     * to select the text
     *      
     * @since 0.2.4
     ******************************/
    internal class BravovikPasswordBox : RichTextBox
    {
        public Boolean showAsPassword = false;
        private String placeholder = "";

        public BravovikPasswordBox()
        {
            // Set paint styles
            this.SetStyle(ControlStyles.Opaque, true);
            // Opaque skips background painting, and the WS_EX_TRANSPARENT ex-style set in
            // CreateParams lets what lies behind show where the box draws nothing.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);

            // Subscribe text changed event
            this.TextChanged += new EventHandler(this.textBox_password_TextChanged);
            this.Multiline = false;
            this.Enter += new EventHandler(this.textBox_password_Enter);
            this.Leave += new EventHandler(this.textBox_Leave);
        }

        /******************************
         * @brief textBox_password_TextChanged()        
         * 
         * When a character is typed into the box,
         * invalidate the view by explicitly calling 
         * the control's protected function, in order
         * to complete redraw of any prev. pass covered layer.
         * Thus, completing the graphic even after character removal
         *      
         * @since 0.2.4
         ******************************/
        private void textBox_password_TextChanged(object sender, EventArgs e)
        {
            // Redraw by building new style, 
            // Resubscribe key events, etc.
            this.UpdateStyles();
        }

        /******************************
         * @brief textBox_password_Enter()        
         * 
         * Removes placeholder text, switches to
         * password mode and triggers a redraw
         *      
         * @since 0.2.4
         ******************************/
        private void textBox_password_Enter(object sender, EventArgs e)
        {
            // If still not an input,
            // delete placeholder text and trigger redraw
            if (!this.showAsPassword)
            {
                // Save placeholder value, pass empty string
                this.placeholder = this.Text;
                // Whatever the box shows at its first focus becomes the placeholder, so it must
                // hold the placeholder text then. The box is emptied before password mode is
                // switched on.
                this.Text = "";

                // Toggle password mode previous to redraw
                this.showAsPassword = true;

                // Redraw for password dots only
                this.RerenderWithNewStyle();
            }
        }

        /******************************
         * @brief textBox_Leave()        
         * 
         * Restores the placeholder text if
         * nothing was entered
         * 
         * @since 0.2.4
         ******************************/
        private void textBox_Leave(object sender, EventArgs e)
        {
            // Reset placeholder text
            if (this.Text == "")
            {
                // Only an empty box falls back to the placeholder and leaves password mode; typed
                // text keeps the mask.
                this.Text = this.placeholder;
                this.showAsPassword = false;

                // Redraw for placeholder text mask only
                this.RerenderWithNewStyle();
            }
        }

        /******************************
         * @brief PrefillValue()        
         * 
         * @param aValue 
         * Actual content that shall be displayed in the pwd box
         * in case the pwd box is newly built, but contains already pwd/username data
         * 
         * @param aPlaceholder
         * Optional parameter for the case that this functions shall be used on form design
         * in order to bind already created class instances of the passwd box to our universal methods
         * 
         * In case we have an existing control, just pass empty text bx content ""
         *      
         * @since 0.5.5
         ******************************/
        public void PrefillValue(String aValue, String aPlaceholder)
        {
            // Set arguments to instance, always in password mode
            this.Text = aValue;
            // The value is always masked, even an empty one. Leaving the box empty later restores
            // aPlaceholder.
            this.showAsPassword = true;
            this.placeholder = aPlaceholder;

            // Rebuild style
            this.RerenderWithNewStyle();
        }

        /******************************
         * @brief RerenderWithNewStyle()
         * 
         *  Method triggers recreation of the native control handle (RecreateHandle)
         *  and hence reloads the underlying CreateParams description - setting
         *  password/no password mode and the given text.
         * 
         * @since 0.2.4
         ******************************/
        public void RerenderWithNewStyle()
        {
            // Keep the current text and the focus while the handle is rebuilt (Mono does not
            // give the focus back to the new handle)
            String currentText = this.Text;
            bool hadFocus = this.Focused || (GetContainerControl() as ContainerControl)?.ActiveControl == this;
            // The text is held in a local across the handle rebuild and written back last. Writing
            // it raises TextChanged, which calls UpdateStyles once more.
            this.Text = null;

            // A second recreation is skipped when this runs while the handle is already being
            // rebuilt; styles and text are still reapplied below.
            if (!this.RecreatingHandle)
            {
                // After toggling, rebuild the control style-attribute handle
                this.RecreateHandle();
            }

            // Reapply styles
            this.UpdateStyles();

            // Rebuild control
            this.Invalidate();

            // Restore text
            this.Text = currentText;
            if (hadFocus) this.Focus();
        }

        /******************************
         * @brief TogglePasswordMode()
         * 
         * Only allow toggling from placeholder text
         * to password, not the other way round. Update
         * graphically in case toggling was possible.   
         * 
         * @since 0.2.4
         ******************************/
        public void TogglePasswordMode(Boolean flag)
        {
            // Guard - Only allow toggling from placeholder
            // in case we do not have the technical ES_PASSWORD style option set
            if (flag)
            {
                // Switching on requires all three: not yet masked, text other than the
                // placeholder, and a non-empty placeholder; otherwise the call does nothing.
                // Switching off always rebuilds.
                if (!this.showAsPassword && this.Text != this.placeholder && this.placeholder != "")
                {
                    // Save flag
                    this.showAsPassword = flag;

                    // Trigger rebuild handle and CreateParams by Text change
                    this.RerenderWithNewStyle();
                }
            }
            else
            {
                // Just update visible flag
                this.showAsPassword = flag;

                // Trigger rebuild handle and CreateParams by Text change
                this.RerenderWithNewStyle();
            }
        }


        /************************************
         * @brief CreateParams
         * 
         * This method is the central point for our control
         * initialization.
         * 
         * Setting the style enables us to use the password-mask
         * instead of a clear text
         * 
         * Setting the exStyle enables us to draw on the whole
         * control area and cover the (otherwise) default white space
         * that remains when native GDI method text-draw overlap with
         * other previously draw Label controls.
         * This method invocation comes with a little performance cost, 
         * but is absolutely acceptable when using a documental layout style 
         * and hiding/showing controls (which is mandatory for a graphic layout as provided
         * by the Photoshop template).
         * 
         * @since 0.2.4
         * **********************************/
        protected override CreateParams CreateParams
        {
            get
            {
                // Pass parameters
                CreateParams cp = base.CreateParams;

                // Case input
                if (this.showAsPassword)
                {
                    // Window styles are read only when the handle is created. A change of
                    // showAsPassword therefore takes effect only after RerenderWithNewStyle
                    // recreates the handle.
                    cp.Style |= 0x0020; // ES_PASSWORD
                }

                // Always set exStyle 
                cp.ExStyle |= 0x00000020;
               
                return cp;
            }
        }

    }

    /******************************
     * @brief BravovikPictureBtn          
     * Initializes a picture button with activity
     *      
     * @since 0.2.8
     ******************************/
    internal class BravovikPictureBtn : PictureBox
    {
        // Image attributes of label container
        System.Drawing.Image regularImage;
        System.Drawing.Image hoverImage;
        System.Drawing.Image clickImage;
        System.Drawing.Image preActiveHoverImage;
        /// <summary>
        /// Same color-role swap as BravovikBtn, applied to images. All images stay null until
        /// SetPictures runs, so mouse events before that clear the picture.
        /// </summary>
        public bool preActive;



        public BravovikPictureBtn()
        {
            // Set button activity status
            this.preActive = false;
            
            // Subscribe mouse events
            this.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.MouseUp += new MouseEventHandler(this.btn_MouseEnter);
        }

        public BravovikPictureBtn(bool isPreActive)
        {
            // Set button activity status
            this.preActive = isPreActive;

            // Subscribe mouse events
            this.MouseEnter += new EventHandler(this.btn_MouseEnter);
            this.MouseLeave += new EventHandler(this.btn_MouseLeave);
            this.MouseDown += new MouseEventHandler(this.btn_MouseDown);
            this.MouseUp += new MouseEventHandler(this.btn_MouseEnter);
        }

        /******************************
         * Bravovik mouseover, Pre-click icon handler
         *      
         * @since 0.2.8
         ******************************/
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            if (this.preActive)
            {
                this.Image = this.preActiveHoverImage;
            }
            else
            {
                this.Image = this.hoverImage;
            }
        }

        /******************************
         * Bravovik mouseover, Default icon handler
         *      
         * @since 0.2.8
         ******************************/
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            if (this.preActive)
            {
                this.Image = this.clickImage;
            }
            else
            {
                this.Image = this.regularImage;
            }
        }

        /******************************
         * Bravovik mouse down icon handler
         *      
         * @since 0.2.8
         ******************************/
        private void btn_MouseDown(object sender, EventArgs e)
        {
            if (this.preActive)
            {
                this.Image = this.regularImage;
            }
            else
            {
                this.Image = this.clickImage;
            }
        }

        /******************************
         * @brief SetPictures()        
         * Sets the icon from UI resources
         *      
         * @since 0.2.8
         ******************************/
        public void SetPictures(Image aRegularImage, Image aHoverImage, Image aClickImage, Image aPreActiveHoverImage)
        {
            // Set image resources (these must have been defined before using resource manager)
            this.regularImage = aRegularImage;
            this.hoverImage = aHoverImage;
            this.clickImage = aClickImage;
            this.preActiveHoverImage = aPreActiveHoverImage;

            // Set regular image
            if (this.preActive)
            {
                // A pre-active button rests on the click image, matching what MouseLeave restores.
                this.Image = this.clickImage;
            }
            else
            {
                this.Image = this.regularImage;
            }
        }

        /******************************
         * @brief SetPreActive()        
         * 
         * @param: aPreActiveFlag          
         * true sets active status, otherwise inactive
         * 
         * @since 0.2.8
         ******************************/
        public void SetPreActive(bool aPreActiveFlag)
        {
            this.preActive = aPreActiveFlag;

            if (this.preActive)
            {
                this.Image = this.clickImage;
            }
            else
            {
                this.Image = this.regularImage;
            }
        }
    }

    /*******************************************************************
     * @brief BravovikPwdBox
     * Customization Class for Underline Header
     * and assigned label text box.
     * 
     * We wrap this code in the usercontrol class, because
     * then we have the underline panel on its given position.
     * We cannot do so when simply using a textbox instance and 
     * its parent write treatment, since the textbox instance is 
     * drawn in a one-dim space.
     * 
     * @since 0.9.0
     * ******************************************************************/
    internal class BravovikPwdBox : UserControl
    {
        // Attributes
        System.Drawing.Point scale;
        BravovikTextBox textBox;
        BravovikOpaqueLabel eyeClicker;

        public BravovikPwdBox()
        {
        }
    }
}
