/*
 * Numeric keypad dialog that edits the value held in SharedState.KeypadAlpha. On Load it copies
 * the current value into its text box. The digit, comma and minus buttons append to the text box,
 * Clear empties it, and Enter writes it back and closes the form. Closing the form any other way
 * leaves KeypadAlpha unchanged. The text box can also be typed into directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaVia
{
    public partial class NumericKeypadForm : Form
    {
        private TextBox displayTextBox;

        public NumericKeypadForm()
        {
            // The designer code runs first, so the caption and 400x480 size set below replace its
            // values.
            InitializeComponent();
            this.Text = "Numeric Keypad";
            this.Size = new Size(400, 480);  
            this.FormBorderStyle = FormBorderStyle.FixedDialog;  
            this.MaximizeBox = false;  
            this.BackColor = Color.Black;  

            displayTextBox = new TextBox
            {
                Location = new Point(10, 10),
                Size = new Size(360, 30),
                Font = new Font("Arial", 14),
                ForeColor = Color.White,
                BackColor = Color.Black
            };
            this.Controls.Add(displayTextBox);

            CreateKeypad();
        }

        private void CreateKeypad()
        {
            // Twelve keys laid out row by row in three columns: 7 8 9 / 4 5 6 / 1 2 3 / , 0 -.
            string[] buttonTexts = { "7", "8", "9", "4", "5", "6", "1", "2", "3", ",", "0", "-" };
            int buttonWidth = 80;
            int buttonHeight = 60;
            int startX = 50;
            int startY = 50;
            int spacing = 10;

            for (int i = 0; i < buttonTexts.Length; i++)
            {
                // Column is i % 3 and row is i / 3, with a 90-pixel horizontal and a 70-pixel
                // vertical pitch. For example, "0" (i = 10) lands in column 1, row 3, at x = 140,
                // y = 260.
                Button btn = new Button
                {
                    Text = buttonTexts[i],
                    Size = new Size(buttonWidth, buttonHeight),
                    Location = new Point(startX + (i % 3) * (buttonWidth + spacing), startY + (i / 3) * (buttonHeight + spacing)),
                    Font = new Font("Arial", 14, FontStyle.Bold),
                    ForeColor = Color.White,
                    BackColor = Color.Gray
                };
                btn.Click += KeyButton_Click;
                this.Controls.Add(btn);
            }

          
            // Clear sits on a fifth row below the twelve keys, at y = 50 + 4 x 70 = 330, under the
            // first column.
            Button clearButton = new Button
            {
                Text = "Clear",
                Size = new Size(buttonWidth, buttonHeight),
                Location = new Point(startX, startY + (4 * (buttonHeight + spacing))),
                Font = new Font("Arial", 12, FontStyle.Bold),
                BackColor = Color.DarkRed,
                ForeColor = Color.White
            };
            clearButton.Click += (sender, e) => displayTextBox.Text = string.Empty;
            this.Controls.Add(clearButton);

          
            // Enter is two keys plus one gap wide (170 pixels) and starts at x = 140, so its right
            // edge at 310 lines up with the third column.
            Button enterButton = new Button
            {
                Text = "Enter",
                Size = new Size(buttonWidth * 2 + spacing, buttonHeight),
                Location = new Point(startX + buttonWidth + spacing, startY + (4 * (buttonHeight + spacing))),
                Font = new Font("Arial", 12, FontStyle.Bold),
                BackColor = Color.DarkGoldenrod,
                ForeColor = Color.White
            };
            enterButton.Click += (sender, e) => OnEnterButtonClicked();
            this.Controls.Add(enterButton);

        }

        private void KeyButton_Click(object sender, EventArgs e)
        {
            Button clickedButton = sender as Button;
            if (clickedButton != null)
            {
                // Appends the key's caption as it is, so the text can contain several commas or
                // minus signs anywhere.
                displayTextBox.Text += clickedButton.Text;
            }
        }
        private void OnEnterButtonClicked()
        {
            // The value is stored before Close, so it is already set when the form finishes
            // closing.
            SharedState.KeypadAlpha = displayTextBox.Text;
            this.Close();
        }
        private void NumericKeypadForm_Load(object sender, EventArgs e)
        {
            // The text box is filled on Load, so each time the form is shown it starts from the
            // current shared value.
            displayTextBox.Text = SharedState.KeypadAlpha;
        }
    }
}
