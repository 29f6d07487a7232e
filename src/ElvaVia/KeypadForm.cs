/*
 * Modal on-screen keyboard that edits one string passed through SharedState.KeypadAlpha. The
 * constructor builds a text box, a grid of character keys, and a bottom row with case toggle,
 * space, backspace, clear and enter. Load copies KeypadAlpha into the box, so the caller must set
 * it before showing the form. Enter writes the box back to KeypadAlpha and closes the form;
 * closing any other way leaves KeypadAlpha as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaVia
{
    public class KeypadForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup, which the constructor runs first. The constructor then replaces the
        /// title, overrides the 830x510 client size with an 800x480 outer size, and adds the
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KeypadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 510);
            this.Name = "KeypadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KeypadAlpaNumericHorizontal";
            this.Load += new System.EventHandler(this.KeypadForm_Load);
            this.ResumeLayout(false);
        }


        private TextBox displayTextBox;
        /// <summary>
        /// Holds the button for each letter key at its character index; the digit and punctuation
        /// slots stay null.
        /// </summary>
        private Button[] letterButtons;
        /// <summary>
        /// Starts true to match the uppercase captions that CreateKeypad creates.
        /// </summary>
        private bool isUpperCase = true; // Track letter case state

        public KeypadForm()
        {
            InitializeComponent();


            // Form settings
            this.Text = "Alphanumeric Keypad";
            this.Size = new Size(800, 480);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            this.BackColor = Color.Black;

            // Initialize display TextBox
            displayTextBox = new TextBox
            {
                Location = new Point(10, 10),
                Size = new Size(745, 30),
                Font = new Font("Arial", 14),
                ForeColor = Color.White,
                BackColor = Color.Black
            };
            Controls.Add(displayTextBox);

            // Create keypad buttons
            CreateKeypad();
        }

        private void CreateKeypad()
        {
            // Define characters for buttons
            string[] characters = new string[]
            {
                "1", "2", "3", "4", "5", "6", "7", "8", "9", "0",
                "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P",
                "A", "S", "D", "F", "G", "H", "J", "K", "L",
                "Z", "X", "C", "V", "B", "N", "M","-",
                ".", ",", ";"
            };

            // Keys flow ten per row: index i goes to column i % 10 and row i / 10, with a pitch of
            // 75 pixels across and 55 down. The 40 keys fill four rows. The third list line has
            // nine letters, so Z (index 29) ends row 2 at x = 10 + 9*75 = 685, y = 50 + 2*55 =
            // 160.
            int buttonWidth = 70;
            int buttonHeight = 50;
            int startX = 10;
            int startY = 50;
            int spacing = 5;

            letterButtons = new Button[characters.Length];

            // Add character buttons
            for (int i = 0; i < characters.Length; i++)
            {
                Button button = new Button
                {
                    Text = characters[i],
                    Size = new Size(buttonWidth, buttonHeight),
                    Location = new Point(startX + (i % 10) * (buttonWidth + spacing), startY + (i / 10) * (buttonHeight + spacing)),
                    Font = new Font("Arial", 12, FontStyle.Bold),
                    ForeColor = Color.White,
                    BackColor = Color.Gray
                };
                button.Click += KeyButton_Click;
                // Only keys whose first character is a letter are recorded, so the case toggle
                // leaves digits and punctuation alone.
                if (char.IsLetter(characters[i][0])) // Identify letter buttons
                {
                    letterButtons[i] = button;
                }
                Controls.Add(button);
            }

            // Function buttons
            int bottomRowY = startY + 5 * (buttonHeight + spacing) + 10; // Below keypad
            // The function row sits at y = 50 + 5*55 + 10 = 335. From left to right: toggle at x
            // 10 (110 wide), space at 125 (290 wide), backspace at 420, clear at 535 and enter at
            // 650; each x is the previous x plus that key's width plus 5.
            int functionButtonWidth = 110;
            int spaceButtonWidth = 290;

            // Toggle Case Button (Aa/aA)
            Button toggleCaseButton = new Button
            {
                Text = "Aa",
                Size = new Size(functionButtonWidth, buttonHeight),
                Location = new Point(startX, bottomRowY),
                Font = new Font("Arial", 12, FontStyle.Bold),
                BackColor = Color.DarkBlue,
                ForeColor = Color.White
            };
            toggleCaseButton.Click += ToggleCaseButton_Click;
            Controls.Add(toggleCaseButton);

            // Space Button
            Button spaceButton = new Button
            {
                Text = "Space",
                Size = new Size(spaceButtonWidth, buttonHeight),
                Location = new Point(startX + functionButtonWidth + spacing, bottomRowY),
                Font = new Font("Arial", 12, FontStyle.Bold),
                BackColor = Color.DarkGreen,
                ForeColor = Color.White
            };
            spaceButton.Click += (sender, e) => displayTextBox.Text += " ";
            Controls.Add(spaceButton);

            // Backspace Button
            Button backspaceButton = new Button
            {
                Text = "←",
                Size = new Size(functionButtonWidth, buttonHeight),
                Location = new Point(startX + functionButtonWidth + spacing + spaceButtonWidth + spacing, bottomRowY),
                Font = new Font("Arial", 12, FontStyle.Bold),
                BackColor = Color.DarkOrange,
                ForeColor = Color.White
            };
            backspaceButton.Click += (sender, e) =>
            {
                // The guard keeps Substring from being called with length -1 on an empty box.
                if (displayTextBox.Text.Length > 0)
                {
                    displayTextBox.Text = displayTextBox.Text.Substring(0, displayTextBox.Text.Length - 1);
                }
            };
            Controls.Add(backspaceButton);

            // Clear Button
            Button clearButton = new Button
            {
                Text = "Clear",
                Size = new Size(functionButtonWidth, buttonHeight),
                Location = new Point(startX + 2 * (functionButtonWidth + spacing) + spaceButtonWidth + spacing, bottomRowY),
                Font = new Font("Arial", 12, FontStyle.Bold),
                BackColor = Color.DarkRed,
                ForeColor = Color.White
            };
            clearButton.Click += (sender, e) => displayTextBox.Text = string.Empty;
            Controls.Add(clearButton);

            // Enter Button (to save text)
            Button enterButton = new Button
            {
                Text = "Enter",
                Size = new Size(functionButtonWidth, buttonHeight),
                Location = new Point(startX + 3 * (functionButtonWidth + spacing) + spaceButtonWidth + spacing, bottomRowY),
                Font = new Font("Arial", 12, FontStyle.Bold),
                BackColor = Color.DarkGoldenrod,
                ForeColor = Color.White
            };
            enterButton.Click += (sender, e) => OnEnterButtonClicked();
            Controls.Add(enterButton);
        }


        /// <summary>
        /// Appends the key's current caption, so letters arrive in whatever case the toggle last
        /// set.
        /// </summary>
        private void KeyButton_Click(object sender, EventArgs e)
        {
            // Append clicked button's text to the display box
            Button button = sender as Button;
            if (button != null)
            {
                displayTextBox.Text += button.Text;
            }
        }

        /// <summary>
        /// Only the letter captions change; the toggle key itself keeps showing "Aa".
        /// </summary>
        private void ToggleCaseButton_Click(object sender, EventArgs e)
        {
            // Toggle between uppercase and lowercase
            isUpperCase = !isUpperCase;

            // Update letter button texts
            foreach (var button in letterButtons)
            {
                if (button != null)
                {
                    button.Text = isUpperCase ? button.Text.ToUpper() : button.Text.ToLower();
                }
            }
        }
        /// <summary>
        /// The only path that writes the edited text back to KeypadAlpha.
        /// </summary>
        private void OnEnterButtonClicked()
        {
            // Save the entered text and close the form
            SharedState.KeypadAlpha = displayTextBox.Text;
            Close(); // Close the form
        }

        /// <summary>
        /// Load runs when the form is shown, after the constructor, so it sees the value the caller
        /// put in KeypadAlpha.
        /// </summary>
        private void KeypadForm_Load(object sender, EventArgs e)
        {
            displayTextBox.Text = SharedState.KeypadAlpha;
        }

    }
}
