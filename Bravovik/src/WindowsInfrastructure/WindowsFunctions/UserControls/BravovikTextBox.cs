using System;
using System.Windows.Forms;

namespace Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls
{
    /// <summary>
    /// Single-line rich text box that shows a placeholder while it is empty and unfocused, and is
    /// drawn over its parent's background.
    /// </summary>
    class BravovikTextBox : RichTextBox
    {
        public bool isPassword = false; // gibt an, ob es sich um ein passwortfeld handelt
        /// <summary>
        /// Starts true, so whatever Text holds at the first focus is taken as the placeholder and
        /// cleared.
        /// </summary>
        private bool showPlaceholder = true; // gibt an, ob der platzhalter angezeigt wird 
        private string placeholder = ""; // platzhalter text

        public BravovikTextBox() : base()
        {
            // Opaque stops the control from painting its own background, so the transparent
            // extended style set in CreateParams lets the parent show through.
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false); // Deaktiviert Doublebuffering --> kein flackern beim neuzeichnen / setzen des  BackColors auf Transparent nötig
            Multiline = false;
            TextChanged += new EventHandler(this.TextBox_TextChanged);
            Enter += new EventHandler(this.TextBox_Enter);
            Leave += new EventHandler(this.TextBox_Leave);
            KeyDown += new KeyEventHandler(this.TextBox_KeyDown);
        }

        /// <summary> Soll die Transparenz des Labels wiederherstellen, nachdem der Text Geändert wurde. Das muss passieren, damit keine wiederholtung nötig ist.</summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Force recalc of syles to prevent text font becomeing opaque | Forciert neuberechnung des Neuzeichnens um zu verhindern dass der Text nicht mehr transparent ist 
            UpdateStyles();
        }

        /// <summary> Löscht den Platzhalter wenn der placeholder gerade aktiv ist </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            // While the placeholder is shown, the current text becomes the new placeholder before
            // it is cleared. Clearing it raises TextChanged, which calls UpdateStyles again.
            if (showPlaceholder) {
                // Platzhalter löschen
                placeholder = this.Text;
                this.Text = "";
                showPlaceholder = false;
                RerenderWithNewStyle();
            }
        }

        /// <summary> Setzt den Platzhalter wenn das InputFeld leer ist und der Nutzer den Fokus von der Box nimmt </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            // Only an exactly empty box gets the placeholder back. Whitespace-only text counts as
            // content and stays.
            if (this.Text == "") {
                // Place Placeholder | Platzhalter eintragen
                this.Text = placeholder;
                showPlaceholder = true;
                RerenderWithNewStyle();
            }
        }

        /// <summary> implementiert den Shortcut STRG V (einfügen) auf KeyDown anstatt auf KeyPress, weil Keypress nicht durch drücken der Pfeiltasten triggerbar ist, was in diesem Fall notwendig ist </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V inserts only the clipboard's text format at the caret, replacing the
            // selection. Handled stops the key from being processed further.
            if (e.Control && e.KeyCode == Keys.V) {
                // das hier ist eine Methode um die Zwischenablage einzufügen (copy paste), KeyDown ist nötig, weil die methode dafür im Keypress event nicht funktioniert
                this.SelectedText = (string)Clipboard.GetData("Text");
                e.Handled = true;
            }
        }

        /// <summary> löscht den platzhalter und trägt den wert ein </summary>
        public void PrefillValue(string aValue, string aPlaceholder)
        {
            // A null value shows the placeholder itself. A value equal to the placeholder is
            // treated as the placeholder, so the next focus clears it. In that branch the stored
            // placeholder field is left as it was.
            if (aValue == null) {
                this.Text = aPlaceholder;
                placeholder = aPlaceholder;
                showPlaceholder = true;
            }
            else {
                this.Text = aValue;
                if (aValue == aPlaceholder) {
                    showPlaceholder = true;
                }
                else {
                    showPlaceholder = false;
                    placeholder = aPlaceholder;
                }
            }
            RerenderWithNewStyle();
        }

        /// <summary> Diese Methode muss man nach jedem ändern der Eigenschaften eines InputFeldes callen, um wieder richtig neuzeichnen zu können und um die Transparenz richtig zu berechnen </summary>
        public void RerenderWithNewStyle()
        {
            // UpdateStyles reapplies CreateParams, including the transparent extended style, and
            // Invalidate then forces a repaint.
            UpdateStyles();
            Invalidate();
        }

        /// <summary>
        /// Read whenever the handle is created or UpdateStyles runs, so the style bit is applied on
        /// every rebuild.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get {
                CreateParams cp = base.CreateParams;
                // Turn on WS_EX_TRANSPARENT
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }
    }
}
