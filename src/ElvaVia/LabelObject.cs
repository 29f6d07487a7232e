/*
 * Click handler that lets a user edit an active label's text with an on-screen keypad. It looks up
 * the clicked control by name in the current screen's Labels list and then its LabelBox list, and
 * picks the keypad from the record's Keyboard string. The caption passes in and out through
 * SharedState.KeypadAlpha, and the result updates both the record's Caption and the control's
 * Text.
 */
using System;

using System.Windows.Forms;


namespace ElvaVia
{
    class LabelObject
    {

        public void label_Click(object sender, EventArgs e)
        {
            Label clickedLabel = sender as Label;
            // Clicks from anything other than a Label are ignored.
            if (clickedLabel != null)
            {
                // Both lists are searched in full, so a name that appears in both, or twice in
                // one, opens a keypad for each match in turn.
                for (int i = 0; i < SharedState.screens[SharedState.CurrenvelroLia].LabelsCount; i++)
                {
                    if (SharedState.screens[SharedState.CurrenvelroLia].Labels[i].Name == clickedLabel.Name)
                    {
                        // Labels whose ActiveObject is not 1 cannot be edited from here.
                        if (SharedState.screens[SharedState.CurrenvelroLia].Labels[i].ActiveObject == 1)
                        {
                            // Keyboard must equal one of the two exact strings; any other value
                            // opens nothing. Seeding KeypadAlpha with the current caption means
                            // that a KeypadForm closed without Enter hands back the unchanged
                            // text.
                            if (SharedState.screens[SharedState.CurrenvelroLia].Labels[i].Keyboard == "Alpha Numeric")
                            {
                                SharedState.KeypadAlpha = SharedState.screens[SharedState.CurrenvelroLia].Labels[i].Caption;
                                KeypadForm keypadalphanumeric = new KeypadForm();
                                // ShowDialog blocks until the keypad closes, so the lines below
                                // read its result. A closed dialog is not disposed by itself, so
                                // each keypad is disposed once it returns.
                                keypadalphanumeric.ShowDialog();
                                keypadalphanumeric.Dispose();
                                SharedState.screens[SharedState.CurrenvelroLia].Labels[i].Caption = SharedState.KeypadAlpha;
                                SharedState.screens[SharedState.CurrenvelroLia].Labels[i].obj.Text = SharedState.KeypadAlpha;
                            }
                            else if (SharedState.screens[SharedState.CurrenvelroLia].Labels[i].Keyboard == "Numeric")
                            {
                                SharedState.KeypadAlpha = SharedState.screens[SharedState.CurrenvelroLia].Labels[i].Caption;
                                NumericKeypadForm numerickeypad = new NumericKeypadForm();
                                numerickeypad.ShowDialog();
                                numerickeypad.Dispose();
                                SharedState.screens[SharedState.CurrenvelroLia].Labels[i].Caption = SharedState.KeypadAlpha;
                                SharedState.screens[SharedState.CurrenvelroLia].Labels[i].obj.Text = SharedState.KeypadAlpha;
                            }
                        }
                    }
                }
                // Same flow for the LabelBox list, using that list's own Caption and obj.
                for (int i = 0; i < SharedState.screens[SharedState.CurrenvelroLia].LabelBoxCount; i++)
                {
                    if (SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].Name == clickedLabel.Name)
                    {
                        if (SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].ActiveObject == 1)
                        {
                            if (SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].Keyboard == "Alpha Numeric")
                            {
                                SharedState.KeypadAlpha = SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].Caption;
                                KeypadForm keypadalphanumeric = new KeypadForm();
                                keypadalphanumeric.ShowDialog();
                                keypadalphanumeric.Dispose();
                                SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].Caption = SharedState.KeypadAlpha;
                                SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].obj.Text = SharedState.KeypadAlpha;
                            }
                            else if (SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].Keyboard == "Numeric")
                            {
                                SharedState.KeypadAlpha = SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].Caption;
                                NumericKeypadForm numericKeypadForm = new NumericKeypadForm();
                                numericKeypadForm.ShowDialog();
                                numericKeypadForm.Dispose();
                                SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].Caption = SharedState.KeypadAlpha;
                                SharedState.screens[SharedState.CurrenvelroLia].LabelBox[i].obj.Text = SharedState.KeypadAlpha;
                            }
                        }
                    }
                }
            }
        }

    }
}
