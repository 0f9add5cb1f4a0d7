using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls
{
    /// <summary>
    /// Transparent single-line rich text box that switches to password display the first time it
    /// gets focus.
    /// </summary>
    class BravovikTransparentBgRichTextBox : RichTextBox
    {
        public bool isPassword = false;
        /// <summary>
        /// Becomes true on the first focus of a password box and is never reset, so the text is
        /// cleared only once.
        /// </summary>
        private bool showAsPassword = false;

        /// <summary>
        /// Setting ReadOnly turns on password mode instead of making the box read-only. The getter
        /// always reports false.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Custom Properties")]
        [Description("Passwordmode active")]
        [DisplayName("Password")]
        public new bool ReadOnly {
            get { return false; }
            set { this.isPassword = value; }
        }

        public BravovikTransparentBgRichTextBox() : base()
        {
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false); // Deaktiviert Doublebuffering --> muss abgeschaltet werden, damit es Transparent ist!
            TextChanged += new EventHandler(this.textBox_password_TextChanged);
            Multiline = false;
            Enter += new EventHandler(this.textBox_password_Enter);
        }

        private void textBox_password_TextChanged(object sender, EventArgs e)
        {
            // Force recalc of syles to Prevent opaque Text| Neuberechnung der visuellen Eigenschaften wird forciert damit der text nach anklicken nicht mehr durchsichtig ist
            UpdateStyles();
        }

        private void textBox_password_Enter(object sender, EventArgs e)
        {
            // Suppress password when entering the textbox
            if (isPassword && !showAsPassword) {
                Text = "";
                showAsPassword = true;
                RecreateHandle();
                UpdateStyles();
                Invalidate(); // Neuzeichnen des Systems erzwingen
            }
        }

        override protected CreateParams CreateParams
        {
            get {
                // setzt den Passwortstil des Textfelds, damit das passwort richtig ersetzt wird
                CreateParams cp = base.CreateParams;
                // The password style bit is added only after the first focus, so any text shown
                // before then appears in plain form.
                if (showAsPassword) {
                    cp.Style |= 0x20;
                }
                // Turn on WS_EX_TRANSPARENT
                cp.ExStyle |= 0x20;
                return cp;
            }
        }
    }
}
