/*
 * Turns mouse presses and releases into actions on the shape areas of the current screen. Both
 * handlers work the same way. They convert the event point into the coordinates of the sender's
 * parent and test it against every shape rectangle in SC.screens[SC.CurrenvelroLia]. For each hit,
 * they run that shape's script through Picoc and, when SC.Mode is 1, send a serial notice naming
 * the shape. MouseDown uses the OnDown script and code byte 0x01, and MouseUp uses OnUp and 0x02.
 * They keep no state of their own; everything comes from SharedState.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using SC = ElvaVia.SharedState;

namespace ElvaVia
{
   internal class TransShapeObject
    {
        public void TransShapeObject_MouseDown(object sender, MouseEventArgs e)
        {
            int x, y;


            PictureBox pictureBox = sender as PictureBox;
            Button b = sender as Button;
            Label l = sender as Label;

            // Mouse coordinates are relative to the control that was clicked, so adding its
            // Location moves them into its parent's space, where shape Left and Top are compared.
            // Any other sender passes e.Location unchanged.
            if (pictureBox != null)
            {
                x = pictureBox.Location.X + e.Location.X;
                y = pictureBox.Location.Y + e.Location.Y;
            }
            else
            {
                if (b != null)
                {
                    x = b.Location.X + e.Location.X;
                    y = b.Location.Y + e.Location.Y;
                }
                else
                {
                    if (l != null)
                    {
                        x = l.Location.X + e.Location.X;
                        y = l.Location.Y + e.Location.Y;
                    }
                    else
                    {
                        x = e.Location.X;
                        y = e.Location.Y;
                    }
                }



            }

            // Every shape that contains the point is handled in index order, so overlapping shapes
            // all fire.
            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ShapesCount; i++)
            {
                // Edges are inclusive: Left 10 with Width 20 accepts x from 10 to 29, and the same
                // holds vertically.
                if (SC.screens[SC.CurrenvelroLia].Shapes[i].Left <= x &&
                  SC.screens[SC.CurrenvelroLia].Shapes[i].Left + SC.screens[SC.CurrenvelroLia].Shapes[i].Width - 1 >= x &&
                  SC.screens[SC.CurrenvelroLia].Shapes[i].Top <= y &&
                  SC.screens[SC.CurrenvelroLia].Shapes[i].Top + SC.screens[SC.CurrenvelroLia].Shapes[i].Height - 1 >= y)
                {
                    // Only the file name of OnDown is kept and looked up in ProjectDirectory. The
                    // screen's functions file is passed alongside it to Picoc.
                    string OnDownFileName = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Shapes[i].OnDown);
                    FileInfo info = new FileInfo(OnDownFileName);
                    string FunctionsFileName = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);

                    // && short-circuits, so info.Length is read only after File.Exists confirms
                    // the file. Inactive shapes and empty scripts run nothing.
                    if (SC.screens[SC.CurrenvelroLia].Shapes[i].Active == 1 && File.Exists(OnDownFileName) && info.Length > 0)
                        Picoc.RunPicoc(" " + OnDownFileName, FunctionsFileName);

                    // The serial notice depends only on Mode, so it is sent even when the script
                    // was skipped.
                    if (SC.Mode == 1)
                    {
                        // Çalıştırılan shape objesini PLC ye bildiriyoruz
                        byte[] new_shape = { 0x65, 0x01 };
                        string name = SC.screens[SC.CurrenvelroLia].Shapes[i].Name;

                        string gelecek_satır = "\n";
                        // The frame is the two code bytes, then the shape name in ASCII
                        // (characters outside ASCII become '?'), then a newline. A shape named
                        // "S1" gives 0x65 0x01 'S' '1' 0x0A, five bytes.
                        byte[] transMessage = utils.CombineBytes(new_shape, Encoding.ASCII.GetBytes(name), Encoding.ASCII.GetBytes(gelecek_satır));
                        SC.serialManager.SendDataBytes(transMessage);
                    }

                }

            }
        }
        /// <summary>
        /// Mirrors the MouseDown handler, but runs the OnUp script and sends 0x02 as the second
        /// code byte.
        /// </summary>
        public void TransShapeObject_MouseUp(object sender, MouseEventArgs e)
        {
            int x, y;


            PictureBox pictureBox = sender as PictureBox;
            Button b = sender as Button;
            Label l = sender as Label;

            if (pictureBox != null)
            {
                x = pictureBox.Location.X + e.Location.X;
                y = pictureBox.Location.Y + e.Location.Y;
            }
            else
            {
                if (b != null)
                {
                    x = b.Location.X + e.Location.X;
                    y = b.Location.Y + e.Location.Y;
                }
                else
                {
                    if (l != null)
                    {
                        x = l.Location.X + e.Location.X;
                        y = l.Location.Y + e.Location.Y;
                    }
                    else
                    {
                        x = e.Location.X;
                        y = e.Location.Y;
                    }
                }



            }

            for (int i = 0; i < SC.screens[SC.CurrenvelroLia].ShapesCount; i++)
            {
                if (SC.screens[SC.CurrenvelroLia].Shapes[i].Left <= x &&
                  SC.screens[SC.CurrenvelroLia].Shapes[i].Left + SC.screens[SC.CurrenvelroLia].Shapes[i].Width - 1 >= x &&
                  SC.screens[SC.CurrenvelroLia].Shapes[i].Top <= y &&
                  SC.screens[SC.CurrenvelroLia].Shapes[i].Top + SC.screens[SC.CurrenvelroLia].Shapes[i].Height - 1 >= y)
                {
                    string OnUpFileName = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Shapes[i].OnUp);
                    FileInfo info = new FileInfo(OnUpFileName);
                    string FunctionsFileName = SC.ProjectDirectory + Path.GetFileName(SC.screens[SC.CurrenvelroLia].Functions);

                    if (SC.screens[SC.CurrenvelroLia].Shapes[i].Active ==1 && File.Exists(OnUpFileName) && info.Length > 0) 
                        Picoc.RunPicoc(" " + OnUpFileName, FunctionsFileName);

                    if (SC.Mode == 1)
                    {
                        // Çalıştırılan shape objesini PLC ye bildiriyoruz
                        byte[] new_shape = { 0x65, 0x02 };
                        string name = SC.screens[SC.CurrenvelroLia].Shapes[i].Name;

                        string gelecek_satır = "\n";
                        byte[] transMessage = utils.CombineBytes(new_shape, Encoding.ASCII.GetBytes(name), Encoding.ASCII.GetBytes(gelecek_satır));
                        SC.serialManager.SendDataBytes(transMessage);
                    }

                }

            }
        }
    }
}
