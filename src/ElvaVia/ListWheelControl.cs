/*
 * Shows a scrolling picker of three stacked labels: the item before the current index, the current
 * item (larger, bold, red) and the item after it. The mouse wheel (only while Active is nonzero)
 * or a click on the top or bottom label moves the index by one within the list's bounds. Each move
 * calls DisplayItems to redraw, and DisplayItems also copies the middle text into labelMiddleText.
 * UpdateLabelPositions recomputes the layout when the control is resized and when the font
 * changes. The labels must exist before any item is shown, because DisplayItems writes their text
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaVia
{
    public class ListWheelControl : UserControl
    {
        private List<string> items;
        private Label labelTop;
        private Label labelMiddle;
        private Label labelBottom;
        private Font listWheelFont;

        /// <summary>
        /// Index into items of the entry shown in the middle label; every path that changes it
        /// keeps it within 0..Count-1.
        /// </summary>
        private int currentIndex = 0;
        /// <summary>
        /// Zero makes the mouse wheel do nothing; clicks on the top and bottom labels still scroll.
        /// </summary>
        public int _Active=0;
        /// <summary>
        /// Updated only when DisplayItems shows a non-empty list, so an empty or null list leaves
        /// the last value (initially "1") in place.
        /// </summary>
        public string _labelMiddleText="1";
        /// <summary>
        /// Applied to the control in InitializeLabels and in each DisplayItems call that shows a
        /// non-empty list, not when it is assigned.
        /// </summary>
        private Color _backColor = Color.White;

        /// <summary>
        /// The font is created first because InitializeLabels sizes the labels from it, and the
        /// labels must exist before DisplayItems writes their text.
        /// </summary>
        public ListWheelControl()
        {
            listWheelFont = new Font("Arial", 16);
            InitializeLabels();
            items = new List<string>();
            DisplayItems();
        }

        public List<string> Items
        {
            get { return items; }
            // Assigning null is allowed: DisplayItems then blanks all three labels. The index is
            // reset so that a shorter list cannot leave it past the end.
            set
            {
                items = value;
                currentIndex = 0;
                DisplayItems();
            }
        }

        public Font ListWheelFont
        {
            get { return listWheelFont; }
            // A null font is stored, but UpdateLabelFonts then skips it, so the labels keep their
            // previous fonts.
            set
            {
                listWheelFont = value;
                UpdateLabelFonts();
            }
        }

        public int Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                
            }
        }
        public string labelMiddleText
        {
            get { return _labelMiddleText; }
            set
            {
                _labelMiddleText = value;
            }
        }
        public Color backColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
            }
        }
        /// <summary>
        /// The top and bottom labels share the base font, while the middle label gets its own bold
        /// font 4 points larger. All three are 100 pixels wide and are centred horizontally by
        /// UpdateLabelPositions.
        /// </summary>
        private void InitializeLabels()
        {
            labelTop = new Label
            {
                TextAlign = ContentAlignment.MiddleCenter,
                Font = listWheelFont,
                ForeColor = Color.Gray,
                AutoSize = false,
                Width = 100,
                Height = listWheelFont.Height
            };
            labelTop.Click += LabelTop_Click;

            labelMiddle = new Label
            {
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(listWheelFont.FontFamily, listWheelFont.Size + 4, FontStyle.Bold),
                ForeColor = Color.Red,
                AutoSize = false,
                Width = 100,
                Height = listWheelFont.Height
            };
            // The middle label's font is larger and bold, so its height comes from that font.
            labelMiddle.Height = labelMiddle.Font.Height;

            labelBottom = new Label
            {
                TextAlign = ContentAlignment.MiddleCenter,
                Font = listWheelFont,
                ForeColor = Color.Gray,
                AutoSize = false,
                Width = 100,
                Height = listWheelFont.Height
            };
            labelBottom.Click += LabelBottom_Click;

            Controls.Add(labelTop);
            Controls.Add(labelMiddle);
            Controls.Add(labelBottom);

            this.BackColor = backColor;
            this.Resize += ListWheelControl_Resize;

            // The handler checks Active on each wheel event, so the wheel can be turned on and off
            // without resubscribing.
            this.MouseWheel += ListWheelControl_MouseWheel;

            UpdateLabelPositions();
        }
        private void ListWheelControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Active == 0) return;
            // A positive Delta moves to the previous item and a negative one to the next. A zero
            // Delta changes nothing.
            if (e.Delta > 0)
            {
                ScrollUp();
            }
            else if (e.Delta < 0)
            {
                ScrollDown();
            }
        }
        private void UpdateLabelFonts()
        {
            if (listWheelFont != null)
            {
                labelTop.Font = listWheelFont;
                // Each height gets one extra pixel over the font height. This differs from the
                // first layout in InitializeLabels, which uses the font height exactly.
                labelTop.Height = listWheelFont.Height + 1;

                // A new bold font 4 points larger is built on each change, so the middle label
                // keeps its emphasis at any base size.
                labelMiddle.Font = new Font(listWheelFont.FontFamily, listWheelFont.Size + 4, FontStyle.Bold);
                labelMiddle.Height = labelMiddle.Font.Height + 1;

                labelBottom.Font = listWheelFont;
                labelBottom.Height = listWheelFont.Height + 1;

                UpdateLabelPositions();
            }
        }

        /// <summary>
        /// Positions past either end of the list show an empty string. For example, with items
        /// {"A","B","C"}, index 0 shows "", "A", "B" and index 2 shows "B", "C", "".
        /// </summary>
        private void DisplayItems()
        {
            if (items == null || items.Count == 0)
            {
                labelTop.Text = "";
                labelMiddle.Text = "";
                labelBottom.Text = "";
            }
            else
            {
                labelTop.Text = currentIndex > 0 ? items[currentIndex - 1] : "";
                labelMiddle.Text = items[currentIndex];
                labelBottom.Text = currentIndex < items.Count - 1 ? items[currentIndex + 1] : "";
                labelMiddleText = labelMiddle.Text;
                this.BackColor = backColor;
            }
        }

        private void ScrollUp()
        {
            if (currentIndex > 0)
            {
                currentIndex--;
                DisplayItems();
            }
        }

        private void ScrollDown()
        {
            // Unlike ScrollUp, this must test for null, because it reads items.Count.
            if (items != null && currentIndex < items.Count - 1)
            {
                currentIndex++;
                DisplayItems();
            }
        }
        /// <summary>
        /// Shows the first item again. With an empty or null list this just blanks the labels.
        /// </summary>
        public void Reset()
        {
            currentIndex = 0;
            DisplayItems();
        }
        /// <summary>
        /// Selects the first item exactly equal to str; a later duplicate is never chosen. If
        /// nothing matches, currentIndex is unchanged, but the labels are still redrawn.
        /// </summary>
        public void ManuelSet(string str)
        {
            int i=0;
            // A null list (see Items) has nothing to select.
            if (items == null)
                return;

            foreach (string item in items)
            {
                if (str == item)
                {
                    currentIndex = i;
                    break;
                }
                i++;
            }
            
            DisplayItems();
        }
        private void LabelTop_Click(object sender, EventArgs e)
        {
            ScrollUp();
        }

        private void LabelBottom_Click(object sender, EventArgs e)
        {
            ScrollDown();
        }

        /// <summary>
        /// Centres the three labels as one block, with two equal gaps between them, inside the
        /// control's current height and width.
        /// </summary>
        private void UpdateLabelPositions()
        {
            int controlHeight = this.Height;
            int totalLabelHeight = labelTop.Height + labelMiddle.Height + labelBottom.Height;
            // The gap is a quarter of the free height, with a floor of 5 pixels. For example,
            // height 150 with labels 25+33+25=83 gives (150-83)/4 = 16.
            int spacing = (controlHeight - totalLabelHeight) / 4;
            if (spacing < 5) { spacing = 5; }

            // With the numbers above, top = (150-(83+32))/2 = 17, so the labels start at 17, 58
            // and 107 and the block ends at 132. On a control shorter than the labels the result
            // goes negative and the labels are clipped.
            int topPosition = (controlHeight - (totalLabelHeight + (spacing * 2))) / 2;

            labelTop.Top = topPosition;
            labelMiddle.Top = labelTop.Bottom + spacing;
            labelBottom.Top = labelMiddle.Bottom + spacing;
            labelTop.Left = (this.Width - labelTop.Width) / 2;
            labelMiddle.Left = (this.Width - labelMiddle.Width) / 2;
            labelBottom.Left = (this.Width - labelBottom.Width) / 2;
        }

        private void ListWheelControl_Resize(object sender, EventArgs e)
        {
            UpdateLabelPositions();
        }
    }



}
