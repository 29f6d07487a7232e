/*
 * Handles mouse presses and painting for buttons drawn on the current screen held in SharedState.
 * On press, DynamicButton_MouseDown hit-tests the pointer against the screen's shapes and finds
 * the model entry whose Name matches the pressed control. It then either hands the event to
 * TransShapeObject, or runs the entry's script file through Picoc and, in mode 1, sends a serial
 * message. DynamicButton_MouseUp does the same on release. Both handlers invalidate the screen's
 * buttons, which makes DynamicButton_Paint redraw each one from its model entry. The press state
 * lives in isButtonPressed and selectedButton, so MouseDown must run before MouseUp and Paint on
 * the same instance for the pressed look to show.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PicocCLR;
using SC = ElvaVia.SharedState;
    
namespace ElvaVia
{
    /// <summary>
    /// Each instance keeps its own press state. A button's MouseDown, MouseUp and Paint handlers
    /// must all come from the same instance for the pressed look and the release routing to work.
    /// </summary>
    public class ButtonCalledor
    {
        /// <summary>
        /// Set true on every MouseDown and false on MouseUp, or when the matched entry is inactive.
        /// Paint draws the pressed look only while this is true and the painted control is
        /// selectedButton.
        /// </summary>
        private bool isButtonPressed = false;
        /// <summary>
        /// The control that raised the last MouseDown, or null if sender was not a Button or the
        /// matched entry was inactive. MouseUp returns at once while this is null, and Paint
        /// compares controls by reference against it.
        /// </summary>
        public Button selectedButton = null;
        /// <summary>
        /// PressFontColor is the text color push-pull buttons use in their latched look, and
        /// FontColor the one they use when released. Plain buttons at rest take their text color
        /// from their model entry instead.
        /// </summary>
        public Color PressFontColor { get; set; } = Color.Black;
        public Color FontColor { get; set; } = Color.Black;
        /// <summary>
        /// When 1, DynamicButton_MouseUp returns before any hit test, script or serial message.
        /// This is independent of each entry's own PushPull, which is read only by MouseDown and
        /// Paint.
        /// </summary>
        public int PushPull { get; set; } = 0;
        public int PushPullState { get; set; } = 0;

        /// <summary>
        /// Runs when a button control is pressed. It hit-tests the pointer against the current
        /// screen's shapes, then walks the screen's button entries, acting on each whose Name
        /// equals the pressed control's Name. If a hit shape has a lower Order than the button, the
        /// event is forwarded to TransShapeObject; otherwise the entry's script runs and, in mode
        /// 1, a press message goes out. If no entry matched, the event also goes to
        /// TransShapeObject. Exceptions here are not caught, unlike in MouseUp.
        /// </summary>
        public void DynamicButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Flags kept as ints, with 0 meaning not found and 1 found. shapeIndex means something
            // only when isShapeFound is 1.
            int isShapeFound = 0;
            int shapeIndex = 0;
            int isButtonFound = 0;

            selectedButton = sender as Button;
            // Set before the null check, so a non-Button sender leaves this true with
            // selectedButton null. Paint needs both to match, so no control draws pressed in that
            // case.
            isButtonPressed = true;
            if (selectedButton == null)
                return;

            Point buttonLocation = selectedButton.Location;
            Point mouseLocation = e.Location;
            // e.Location is relative to the button's client area and Location is relative to its
            // parent, so their sum is the pointer in the parent's coordinates, the space the shape
            // bounds are compared in. Example: a button at (100, 50) clicked at (5, 7) gives (105,
            // 57).
            int absoluteMouseX = buttonLocation.X + mouseLocation.X;
            int absoluteMouseY = buttonLocation.Y + mouseLocation.Y;

            // Every shape is tested and a later hit overwrites shapeIndex, so where shapes
            // overlap, the one with the highest index is used.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ShapesCount; i++)
            {
                var shape = SC.screens[SC.CurrenvelroLia].Shapes[i];

                // Bounds are inclusive at both ends. A shape with Left 10 and Width 20 covers X
                // from 10 to 29, so X 29 hits and X 30 misses. A shape with zero Width or Height
                // can never be hit.
                if (shape.Left <= absoluteMouseX && shape.Left + shape.Width - 1 >= absoluteMouseX &&
                    shape.Top <= absoluteMouseY && shape.Top + shape.Height - 1 >= absoluteMouseY)
                {
                    isShapeFound = 1;
                    shapeIndex = i;
                }
            }

            // Entries are matched by Name, not by control reference, so entries sharing a name are
            // each processed in turn.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ButtonsCount; i++)
            {
                var buttonInScreen = SC.screens[SC.CurrenvelroLia].Buttons[i];

                if (buttonInScreen.Name == selectedButton.Name)
                {
                    // The Order test happens only when the pointer is over some shape; without a
                    // shape hit, the button always handles the press.
                    if (isShapeFound == 1)
                    {
                        // When the button's Order is higher than the hit shape's Order, the shape
                        // takes the press. The event goes to TransShapeObject and the loop stops,
                        // so no script runs, no serial message is sent and the remaining buttons
                        // are not invalidated. The press counts as found, so the shape gets it once.
                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].Order > SC.screens[SC.CurrenvelroLia].Shapes[shapeIndex].Order)
                        {
                            TransShapeObject transparentTrigger = new TransShapeObject();
                            transparentTrigger.TransShapeObject_MouseDown(sender, e);
                            isButtonFound = 1;
                            break;
                        }
                    }

                    // An entry with ActiveObject 0 ignores the press. The press state is cleared
                    // and the method returns before later buttons are invalidated and before the
                    // TransShapeObject fallback, so the event goes nowhere.
                    if (SC.screens[SC.CurrenvelroLia].Buttons[i].ActiveObject == 0)
                    {
                        selectedButton = null;
                        isButtonPressed = false;
                        return;
                    }

                    // Any ActiveObject other than 0 reaches here. Scripts below run only for 1,
                    // but other values still count as found and still send the serial message.
                    isButtonFound = 1;

                    // Push-pull entries toggle on each press instead of acting on press and
                    // release. Example: with PushPullState 1, a press shows PressCaption in
                    // PressFontColor, runs OnDown and sets the state to 0. The next press shows
                    // Caption in FontColor, runs OnUp and sets the state back to 1. Paint reads
                    // the same state and draws the latched look while it is 0.
                    if (SC.screens[SC.CurrenvelroLia].Buttons[i].PushPull == 1)
                    {
                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].PushPullState != 0)
                        {
                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor = this.PressFontColor;
                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Text = SC.screens[SC.CurrenvelroLia].Buttons[i].PressCaption;

                            // Only the file name from OnDown is kept and appended straight to
                            // ProjectDirectory, so ProjectDirectory must end with a separator.
                            // Example: an OnDown of sub/act1 resolves to ProjectDirectory + act1.
                            // A null or empty OnDown leaves just the directory path, which
                            // File.Exists reports as false, so nothing runs.
                            string absolutePath1 = SC.ProjectDirectory + System.IO.Path.GetFileName(SC.screens[SC.CurrenvelroLia].Buttons[i].OnDown);
                            System.IO.FileInfo fileInfo = new System.IO.FileInfo(absolutePath1);
                            string absoluteFunctionPath1 = SC.ProjectDirectory + System.IO.Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);
                            // File.Exists is tested before fileInfo.Length because Length throws
                            // for a missing file, and the && stops evaluation first. Empty files
                            // are skipped. The script path is passed with a leading space,
                            // together with the screen's Functions file resolved the same way.
                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].ActiveObject == 1 && System.IO.File.Exists(absolutePath1) && fileInfo.Length > 0)
                                Picoc.RunPicoc(" " + absolutePath1, absoluteFunctionPath1);

                            // The state flips whether or not a script ran, so a missing or empty
                            // OnDown file still toggles the look.
                            SC.screens[SC.CurrenvelroLia].Buttons[i].PushPullState = 0;
                        }
                        else
                        {
                            // Caption and FontColor set here match what Paint draws for state 1,
                            // so the look does not jump when the invalidation below repaints the
                            // control.
                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor = this.FontColor;
                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Text = SC.screens[SC.CurrenvelroLia].Buttons[i].Caption;

                            string absolutePath = SC.ProjectDirectory + System.IO.Path.GetFileName(SC.screens[SC.CurrenvelroLia].Buttons[i].OnUp);
                            System.IO.FileInfo fileInfo = new System.IO.FileInfo(absolutePath);
                            string absoluteFunctionPath = SC.ProjectDirectory + System.IO.Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);
                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].ActiveObject == 1 && System.IO.File.Exists(absolutePath) && fileInfo.Length > 0)
                                Picoc.RunPicoc(" " + absolutePath, absoluteFunctionPath);
                            SC.screens[SC.CurrenvelroLia].Buttons[i].PushPullState = 1;
                        }
                    }
                    else
                    {
                        // A plain button runs its OnDown file on every press; its OnUp file runs
                        // from DynamicButton_MouseUp.
                        string absolutePath = SC.ProjectDirectory + System.IO.Path.GetFileName(SC.screens[SC.CurrenvelroLia].Buttons[i].OnDown);
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(absolutePath);
                        // Functions is passed with every script run. Only the script file itself
                        // is checked, so the Functions path is passed even if that file does not
                        // exist.
                        string absoluteFunctionPath = SC.ProjectDirectory + System.IO.Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);
                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].ActiveObject == 1 && System.IO.File.Exists(absolutePath) && fileInfo.Length > 0)
                            Picoc.RunPicoc(" " + absolutePath, absoluteFunctionPath);
                    }

                    // In mode 1, a press message goes to the serial manager. It starts with byte
                    // 101 and type 0x01 (MouseUp uses 0x02), then the entry name encoded as ASCII,
                    // then a newline.
                    if (SC.Mode == 1)
                    {
                        byte sendID = 101;
                        byte messageType = 0x01;
                        string buttonName = SC.screens[SC.CurrenvelroLia].Buttons[i].Name;
                        string terminator = "\n";
                        // The header bytes, the ASCII name and the newline are passed to
                        // utils.CombineBytes in that order. ASCII encoding turns characters
                        // outside its range into question marks.
                        byte[] dataBytes = utils.CombineBytes(new byte[] { sendID, messageType}, System.Text.Encoding.ASCII.GetBytes(buttonName), System.Text.Encoding.ASCII.GetBytes(terminator));
                       
                        SC.serialManager.SendDataBytes(dataBytes);
                    }
                }
                // Runs for every entry, matched or not, so a press repaints all buttons on the
                // screen. The exceptions are when an inactive match returned or a shape took the
                // press and the loop broke early.
                SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Invalidate();
            }

            // Reached when no entry's Name matched the control. The event is passed to a new
            // TransShapeObject with the original sender and arguments.
            if (isButtonFound == 0)
            {
                TransShapeObject transparentTrigger = new TransShapeObject();
                transparentTrigger.TransShapeObject_MouseDown(sender, e);
            }
        }

        /// <summary>
        /// Release counterpart of MouseDown. It clears the press flag and repeats the hit test and
        /// the Order rule, so the release normally goes where the press went. It then runs the
        /// matched entry's OnUp file and, in mode 1, sends a release message. Every exception
        /// inside is caught and discarded, so a failure partway leaves later buttons uninvalidated
        /// and no error reaches the caller.
        /// </summary>
        public void DynamicButton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int isShapeFound = 0;
                int shapeIndex = 0;
                int isButtonFound = 0;
                // Cleared first, so any later repaint shows the normal look even when the method
                // returns early below.
                isButtonPressed = false;

                // selectedButton is not cleared on release; it keeps pointing at the last pressed
                // control until the next MouseDown.
                if (selectedButton == null)
                    return;

                // Checks the class-level PushPull, not the entry's. When it is 1, the release does
                // nothing at all, not even forwarding to TransShapeObject.
                if (this.PushPull == 1)
                    return;

                // Same conversion to parent coordinates as in MouseDown, but e.Location is now the
                // release point, which can differ from the press point.
                Point buttonLocation = selectedButton.Location;
                Point mouseLocation = e.Location;
                int absoluteMouseX = buttonLocation.X + mouseLocation.X;
                int absoluteMouseY = buttonLocation.Y + mouseLocation.Y;

                // Because the hit test uses the release point, moving the pointer between press
                // and release can make the Order rule pick a different target than MouseDown did.
                for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ShapesCount; i++)
                {
                    var shape = SC.screens[SC.CurrenvelroLia].Shapes[i];

                    if (shape.Left <= absoluteMouseX && shape.Left + shape.Width - 1 >= absoluteMouseX &&
                        shape.Top <= absoluteMouseY && shape.Top + shape.Height - 1 >= absoluteMouseY)
                    {
                        isShapeFound = 1;
                        shapeIndex = i;
                    }
                }

                for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ButtonsCount; i++)
                {
                    // Entries are matched against the Name of selectedButton, the control recorded
                    // by MouseDown.
                    if (selectedButton != null && SC.screens[SC.CurrenvelroLia].Buttons[i].Name == selectedButton.Name)
                    {

                        if (isShapeFound == 1)
                        {
                            // The same Order test as in MouseDown, so the release goes to the same
                            // target that received the press, once.
                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Order > SC.screens[SC.CurrenvelroLia].Shapes[shapeIndex].Order)
                            {
                                TransShapeObject transparentTrigger = new TransShapeObject();
                                transparentTrigger.TransShapeObject_MouseUp(sender, e);
                                isButtonFound = 1;
                                break;
                            }
                        }

                        // Marked found before the active check, so an inactive entry still blocks
                        // the TransShapeObject fallback. Its return below also skips the remaining
                        // invalidations.
                        isButtonFound = 1;

                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].ActiveObject == 0)
                            return;

                        string absolutePath = SC.ProjectDirectory + System.IO.Path.GetFileName(SC.screens[SC.CurrenvelroLia].Buttons[i].OnUp);
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(absolutePath);
                        string absoluteFunctionPath = SC.ProjectDirectory + System.IO.Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);
                        // Same resolution and checks as the press path: only ActiveObject 1 with
                        // an existing, non-empty OnUp file runs. The entry's own PushPull is not
                        // checked here, so OnUp also runs on release of a toggle entry unless the
                        // class PushPull is 1.
                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].ActiveObject == 1 && System.IO.File.Exists(absolutePath) && fileInfo.Length > 0)
                            Picoc.RunPicoc(" " + absolutePath, absoluteFunctionPath);
                        else
                            isButtonPressed = false;


                        // Release message with the same layout as the press message but type 0x02,
                        // sent whether or not a script ran.
                        if (SC.Mode == 1)
                        {
                            byte sendID = 101;
                            byte messageType = 0x02;
                            string buttonName = SC.screens[SC.CurrenvelroLia].Buttons[i].Name;
                            string terminator = "\n";
                            byte[] dataBytes = utils.CombineBytes(new byte[] { sendID, messageType }, System.Text.Encoding.ASCII.GetBytes(buttonName), System.Text.Encoding.ASCII.GetBytes(terminator));

                            SC.serialManager.SendDataBytes(dataBytes);
                        }
                    }
                    // As in MouseDown, every entry is invalidated so the released button repaints
                    // without the pressed look.
                    SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Invalidate();
                }

                // No entry matched selectedButton's Name, so the release is forwarded to a new
                // TransShapeObject.
                if (isButtonFound == 0)
                {
                    TransShapeObject transparentTrigger = new TransShapeObject();
                    transparentTrigger.TransShapeObject_MouseUp(sender, e);
                }
            }
            catch(Exception)
            {
            }

        }

        /// <summary>
        /// Draws a button control from its model entry, looked up by Name on the current screen.
        /// Fill colors, caption and text color depend on two inputs: whether this control is the
        /// one being held (isButtonPressed and selectedButton), and, for push-pull entries, the
        /// latched PushPullState. Each branch also copies Location, Size and Visible from the entry
        /// onto the control, so the model decides placement. A drawing error in one entry, such as
        /// a color value Convert.ToInt32 cannot convert, is caught and leaves that paint
        /// incomplete.
        /// </summary>
        public void DynamicButton_Paint(object sender, PaintEventArgs e)
        {
            Button button = sender as Button;

            if (button != null)
            {
                for (int j = 0; j < SC.screens[SC.CurrenvelroLia].ButtonsCount; j++)
                {
                    // ClientRectangle starts at (0, 0) in the control's own coordinates, so fills
                    // and borders are relative to the button, not the screen.
                    Rectangle rect = button.ClientRectangle;

                    // The pressed look needs both the flag and reference equality with
                    // selectedButton, so only the control that took the last MouseDown draws
                    // pressed while it is held.
                    if (isButtonPressed && button == selectedButton)
                    {
                        for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ButtonsCount; i++)
                        {

                            // Every entry with this Name is drawn onto the same Graphics, so a
                            // later duplicate paints over an earlier one.
                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Name == button.Name)
                            {
                                // Held plain button: filled with PressColor (and PressColorTo for
                                // gradients), but captioned with Caption in the control's current
                                // ForeColor.
                                if (SC.screens[SC.CurrenvelroLia].Buttons[i].PushPull == 0)
                                {
                                    // The try covers one entry's drawing. A bad color value, or a
                                    // zero-width or zero-height rectangle that LinearGradientBrush
                                    // rejects, stops only this entry.
                                    try
                                    {
                                        // Gradient selects the fill. 0 is solid, with the same
                                        // color at both ends; 2 blends from the first color to the
                                        // second at 90 degrees, top to bottom; 1 blends at 0
                                        // degrees, left to right. Any other value draws no fill
                                        // here.
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 0)
                                        {
                                            // Color.FromArgb(Convert.ToInt32(v)) reads the stored
                                            // value as a packed ARGB integer, and the outer
                                            // FromArgb(255, …) forces full opacity. Example:
                                            // 0x000000FF gives opaque blue even though its alpha
                                            // byte is 0.
                                            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), 90f))
                                            {
                                                e.Graphics.FillRectangle(brush, rect);
                                            }
                                        }
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 2)
                                        {
                                            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColorTo))), 90f))
                                            {
                                                e.Graphics.FillRectangle(brush, rect);
                                            }
                                        }
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 1)
                                        {
                                            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColorTo))), 0f))
                                            {
                                                e.Graphics.FillRectangle(brush, rect);
                                            }
                                        }
                                        // A border is drawn only for a positive PenWidth, in
                                        // PenColor, also forced opaque.
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth > 0)
                                        {
                                            using (Pen pen = new Pen(Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PenColor))), SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth))
                                            {
                                                // Width and height are reduced by one because
                                                // DrawRectangle covers Width + 1 pixels; without
                                                // this the right and bottom edges would fall outside
                                                // the client area. Example: a 100 by 40 button gets
                                                // an outline from (0, 0) to (99, 39).
                                                e.Graphics.DrawRectangle(pen, new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                                            }
                                        }

                                        // Text is centered both ways in the client rectangle,
                                        // after the border, using the control's own Font and the
                                        // ForeColor that MouseDown left on it.
                                        TextRenderer.DrawText(e.Graphics, SC.screens[SC.CurrenvelroLia].Buttons[i].Caption, button.Font, rect, button.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                        // Placement is reapplied on every paint, so a change to
                                        // Left, Top, Width, Height or Visible in the model shows
                                        // on the control at its next paint.
                                        SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Location = new Point(
                                                        SC.screens[SC.CurrenvelroLia].Buttons[i].Left,
                                                        SC.screens[SC.CurrenvelroLia].Buttons[i].Top);
                                        SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Size = new Size(
                                                        SC.screens[SC.CurrenvelroLia].Buttons[i].Width,
                                                        SC.screens[SC.CurrenvelroLia].Buttons[i].Height);
                                        // A Visible value other than 1 hides the control. A hidden
                                        // control gets no further Paint events, so it stays hidden
                                        // until something sets btn.Visible back to true.
                                        SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Visible = (SC.screens[SC.CurrenvelroLia].Buttons[i].Visible == 1) ? true : false;
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                                else
                                {
                                    // Held push-pull button: state 0 is the latched look, drawn
                                    // with PressColor and PressCaption, and any other state draws
                                    // Color and Caption. MouseDown flips the state before this
                                    // paint, so the drawing shows the state the press just
                                    // produced.
                                    if (SC.screens[SC.CurrenvelroLia].Buttons[i].PushPullState == 0)
                                    {
                                        try
                                        {
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 0)
                                            {
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), 90f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 2)
                                            {
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColorTo))), 90f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 1)
                                            {
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColorTo))), 0f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth > 0)
                                            {
                                                using (Pen pen = new Pen(Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PenColor))), SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth))
                                                {
                                                    e.Graphics.DrawRectangle(pen, new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                                                }
                                            }

                                            // PressCaption is drawn in the control's ForeColor,
                                            // which MouseDown set to PressFontColor when it
                                            // latched the button.
                                            TextRenderer.DrawText(e.Graphics, SC.screens[SC.CurrenvelroLia].Buttons[i].PressCaption, button.Font, rect, button.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Location = new Point(
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Left,
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Top);
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Size = new Size(
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Width,
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Height);
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Visible = (SC.screens[SC.CurrenvelroLia].Buttons[i].Visible == 1) ? true : false;
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 0)
                                            {
                                                // Held push-pull button that was just released from
                                                // its latch: normal Color, ColorTo and Caption.
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), 90f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 2)
                                            {
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].ColorTo))), 90f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 1)
                                            {
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].ColorTo))), 0f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth > 0)
                                            {
                                                using (Pen pen = new Pen(Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PenColor))), SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth))
                                                {
                                                    e.Graphics.DrawRectangle(pen, new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                                                }
                                            }

                                            TextRenderer.DrawText(e.Graphics, SC.screens[SC.CurrenvelroLia].Buttons[i].Caption, button.Font, rect, button.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Location = new Point(
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Left,
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Top);
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Size = new Size(
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Width,
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Height);
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Visible = (SC.screens[SC.CurrenvelroLia].Buttons[i].Visible == 1) ? true : false;
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Not held: the normal look, or, for a push-pull entry latched at state 0,
                        // the pressed look.
                        for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ButtonsCount; i++)
                        {
                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Name == button.Name)
                            {
                                // Plain button at rest: Color and ColorTo fill, with Caption as
                                // text.
                                if (SC.screens[SC.CurrenvelroLia].Buttons[i].PushPull == 0)
                                {
                                    try
                                    {
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 0)
                                        {
                                            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), 90f))
                                            {
                                                e.Graphics.FillRectangle(brush, rect);
                                            }
                                        }
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 2)
                                        {
                                            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].ColorTo))), 90f))
                                            {
                                                e.Graphics.FillRectangle(brush, rect);
                                            }
                                        }
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 1)
                                        {
                                            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].ColorTo))), 0f))
                                            {
                                                e.Graphics.FillRectangle(brush, rect);
                                            }
                                        }
                                        // The font, sized from FontHandle as the point size, is
                                        // assigned only when it differs: Mono repaints the button
                                        // on every Font assignment. Setting ForeColor
                                        // from the model here means the normal look always uses
                                        // the button's own FontColor, not the class FontColor.
                                        Font paintFont = new Font("Roboto", SC.screens[SC.CurrenvelroLia].Buttons[i].FontHandle, FontStyle.Regular);
                                        if (!SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font.Equals(paintFont)) SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font = paintFont;
                                        SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor = Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].FontColor)));
                                        // Text uses the font and color just assigned. It is drawn
                                        // before the border, so a wide border is painted over any
                                        // text that reaches the edges.
                                        TextRenderer.DrawText(e.Graphics, SC.screens[SC.CurrenvelroLia].Buttons[i].Caption, SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font, rect, SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);;
                                        if (SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth > 0)
                                        {
                                            using (Pen pen = new Pen(Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PenColor))), SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth))
                                            {
                                                e.Graphics.DrawRectangle(pen, new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                                            }
                                        }
                                        SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Location = new Point(
                                                        SC.screens[SC.CurrenvelroLia].Buttons[i].Left,
                                                        SC.screens[SC.CurrenvelroLia].Buttons[i].Top);
                                        SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Size = new Size(
                                                        SC.screens[SC.CurrenvelroLia].Buttons[i].Width,
                                                        SC.screens[SC.CurrenvelroLia].Buttons[i].Height);
                                        SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Visible = (SC.screens[SC.CurrenvelroLia].Buttons[i].Visible == 1) ? true : false;
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                                else
                                {
                                    // Latched push-pull button at rest: state 0 keeps PressColor
                                    // and PressCaption after release, so the button stays visibly
                                    // on until the next press flips it.
                                    if (SC.screens[SC.CurrenvelroLia].Buttons[i].PushPullState == 0)
                                    {
                                        try
                                        {
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 0)
                                            {
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), 90f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 2)
                                            {
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColorTo))), 90f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 1)
                                            {
                                                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColor))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PressColorTo))), 0f))
                                                {
                                                    e.Graphics.FillRectangle(brush, rect);
                                                }
                                            }
                                            Font paintFont = new Font("Roboto", SC.screens[SC.CurrenvelroLia].Buttons[i].FontHandle, FontStyle.Regular);
                                            if (!SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font.Equals(paintFont)) SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font = paintFont;
                                            // Latched text uses the class PressFontColor, not a
                                            // color stored on the entry, so all latched buttons
                                            // handled by this instance share one text color.
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor = this.PressFontColor;
                                            TextRenderer.DrawText(e.Graphics, SC.screens[SC.CurrenvelroLia].Buttons[i].PressCaption, SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font, rect, SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth > 0)
                                            {
                                                using (Pen pen = new Pen(Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PenColor))), SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth))
                                                {
                                                    e.Graphics.DrawRectangle(pen, new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
                                                }
                                            }
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Location = new Point(
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Left,
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Top);
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Size = new Size(
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Width,
                                                            SC.screens[SC.CurrenvelroLia].Buttons[i].Height);
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Visible = (SC.screens[SC.CurrenvelroLia].Buttons[i].Visible == 1) ? true : false;
                                        }
                                        catch (Exception) 
                                        { 
                                        }
                                    }
                                    else {
                                        try
                                        {
                                            // Released push-pull button at rest: Color fill, with
                                            // Caption in the class FontColor.
                                            if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 0)
											{
												using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), 90f))
												{
													e.Graphics.FillRectangle(brush, rect);
												}
											}
											if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 2)
											{
												using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].ColorTo))), 90f))
												{
													e.Graphics.FillRectangle(brush, rect);
												}
											}
											if (SC.screens[SC.CurrenvelroLia].Buttons[i].Gradient == 1)
											{
												using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].Color))), Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].ColorTo))), 0f))
												{
													e.Graphics.FillRectangle(brush, rect);
												}
											}
										    Font paintFont = new Font("Roboto", SC.screens[SC.CurrenvelroLia].Buttons[i].FontHandle, FontStyle.Regular);
										    if (!SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font.Equals(paintFont)) SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font = paintFont;
                                            // This is the class FontColor, not the entry's
                                            // FontColor used for plain buttons, so a toggle and a
                                            // plain button at rest can show different text colors.
                                            SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor = this.FontColor;
											TextRenderer.DrawText(e.Graphics, SC.screens[SC.CurrenvelroLia].Buttons[i].Caption, SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Font, rect, SC.screens[SC.CurrenvelroLia].Buttons[i].btn.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);;
											if (SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth > 0)
											{
												using (Pen pen = new Pen(Color.FromArgb(255, Color.FromArgb(Convert.ToInt32(SC.screens[SC.CurrenvelroLia].Buttons[i].PenColor))), SC.screens[SC.CurrenvelroLia].Buttons[i].PenWidth))
												{
													e.Graphics.DrawRectangle(pen, new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
												}
											}
											SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Location = new Point(
															SC.screens[SC.CurrenvelroLia].Buttons[i].Left,
															SC.screens[SC.CurrenvelroLia].Buttons[i].Top);
											SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Size = new Size(
															SC.screens[SC.CurrenvelroLia].Buttons[i].Width,
															SC.screens[SC.CurrenvelroLia].Buttons[i].Height);
											SC.screens[SC.CurrenvelroLia].Buttons[i].btn.Visible = (SC.screens[SC.CurrenvelroLia].Buttons[i].Visible == 1) ? true : false;
                                        }
                                        catch (Exception) { 
                                        }
                                    }
                                }
                            }
                        }
                    }

                    
                }
            }
        }
    }
}
